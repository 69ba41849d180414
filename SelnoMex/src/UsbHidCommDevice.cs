/*
 * CommDevice over an adapter that shows itself as a HID device named "HotWire" (HidSharp). Each
 * Packet frame travels in one HID report: report ID 0, then the frame, then zero padding up to
 * the report length the device declares. A read that times out, or a frame with a bad checksum,
 * throws CommException.
 */
using System;
using System.Collections;
using HidSharp;

namespace SelnoMex
{
	public class UsbHidCommDevice : CommDevice
	{
		private const string ProductName = "HotWire";
		// Milliseconds a read waits for a reply report.
		private const int ReadTimeout = 500;

		private HidDevice _device;
		private HidStream _stream;

		private UsbHidCommDevice(HidDevice device)
		{
			_device = device;
			Open();
		}

		/// <summary>
		/// The attached HID devices whose product name is "HotWire", each opened. A device that
		/// can't be asked its name or opened is left out; with none attached the array is empty.
		/// </summary>
		public static CommDevice[] GetHIDDevices()
		{
			ArrayList found = new ArrayList();
			try
			{
				foreach (HidDevice device in DeviceList.Local.GetHidDevices())
				{
					try
					{
						if (device.GetProductName() == ProductName)
						{
							found.Add(new UsbHidCommDevice(device));
						}
					}
					catch (Exception)
					{
						// Not one of ours, or held by another program: left out.
					}
				}
			}
			catch (Exception)
			{
				// The HID device list can't be read here: no HID devices.
			}
			return (CommDevice[])found.ToArray(typeof(CommDevice));
		}

		protected override void WritePacket(Packet p)
		{
			byte[] report = new byte[_device.GetMaxOutputReportLength()];
			Array.Copy(p.GetFrame(), 0, report, 1, Packet.FrameLength);
			_stream.Write(report);
		}

		protected override Packet ReadPacket()
		{
			byte[] report = new byte[_device.GetMaxInputReportLength()];
			try
			{
				_stream.Read(report);
			}
			catch (TimeoutException)
			{
				throw new CommException("Timed out waiting for a packet from HID adapter.");
			}
			return Packet.FromFrame(report, 1);
		}

		/// <summary>
		/// Drops input reports already waiting, so the next read gets the reply to the next
		/// request.
		/// </summary>
		public override void Flush()
		{
			byte[] report = new byte[_device.GetMaxInputReportLength()];
			_stream.ReadTimeout = 1;
			try
			{
				while (true)
				{
					_stream.Read(report);
				}
			}
			catch (TimeoutException)
			{
				// Nothing more waiting.
			}
			finally
			{
				_stream.ReadTimeout = ReadTimeout;
			}
		}

		public override void Close()
		{
			_stream.Close();
		}

		public override void Open()
		{
			_stream = _device.Open();
			_stream.ReadTimeout = ReadTimeout;
		}

		public override string GetName()
		{
			return _device.GetProductName();
		}

		/// <summary>
		/// True while the device is still attached.
		/// </summary>
		protected override bool AbsIsValid()
		{
			foreach (HidDevice device in DeviceList.Local.GetHidDevices())
			{
				if (device.DevicePath == _device.DevicePath)
				{
					return true;
				}
			}
			return false;
		}
	}
}
