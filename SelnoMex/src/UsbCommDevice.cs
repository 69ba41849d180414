/*
 * CommDevice over an adapter driven by the USBXpress driver (USBExpress.UsbDevice). Packets go
 * across as Packet frames; a frame that is not written whole, a read that returns less than a
 * whole frame before the timeout, or a frame with a bad checksum throws CommException.
 */
using System;
using USBExpress;

namespace SelnoMex
{
	public class UsbCommDevice : CommDevice
	{
		// Milliseconds a read waits for a reply frame.
		private const int ReadTimeout = 500;

		private UsbDevice _device;

		/// <summary>
		/// Opens the device at once: callers use the CommDevice straight from GetDevices.
		/// </summary>
		public UsbCommDevice(UsbDevice device)
		{
			_device = device;
			Open();
		}

		protected override void WritePacket(Packet p)
		{
			byte[] frame = p.GetFrame();
			if (_device.Write(frame) != frame.Length)
			{
				throw new CommException("Unable to write packet to USB adapter.");
			}
		}

		protected override Packet ReadPacket()
		{
			byte[] frame = new byte[Packet.FrameLength];
			if (_device.Read(frame, ReadTimeout) != frame.Length)
			{
				throw new CommException("Timed out waiting for a packet from USB adapter.");
			}
			return Packet.FromFrame(frame, 0);
		}

		public override void Flush()
		{
			_device.Flush();
		}

		public override void Close()
		{
			_device.Close();
		}

		public override void Open()
		{
			_device.Open();
		}

		public override string GetName()
		{
			return _device.ProductString;
		}

		protected override bool AbsIsValid()
		{
			return _device.IsValid;
		}
	}
}
