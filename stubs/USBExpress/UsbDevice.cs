/*
 * Stand-in for the SiLabs USBXpress driver wrapper AND for the hardware behind it: one USB adapter
 * with a speed controller attached. It is a device simulator, not the vendor's code.
 *
 * Setting: the environment variable USBEXPRESS_STATE names a plain-text state file (example:
 * example.state beside this file). While that file exists, GetAllDevices returns one adapter whose
 * product string is "USBXpress Device"; otherwise none. Removing the file unplugs it: every write
 * and read then fails and IsValid turns false. The file holds "key = value" lines ('#' starts a
 * comment; a key given on several lines has its values joined): adapter_version and
 * controller_version as text, and serial, ontime, datestamp, settings, throttle and log as hex
 * bytes. Without controller_version only the adapter answers.
 *
 * The state is read from the file the first time a device for it is opened, and is then shared by
 * every device opened on the same file for the rest of the run, so what is written stays in
 * memory (the file is never written). Requests arrive as SelnoMex.Packet frames and are answered
 * from that state, one reply frame per request that CommDevice reads a reply to: data replies keep
 * the request's type, acknowledgements are PING_RESP. Requests that CommDevice writes without
 * reading a reply (USB_INSTALL_REQUEST, BOB_ERASE_FLASH, REBOOT_HOLD_DATALOW, SET_LED_DISPLAY,
 * DISABLE_SERVO_MODE, CMD_ERASE_LOG_DATA, TEST_SERVO_CMD) get none; no servo is attached, so the
 * servo requests are never answered. Uploaded firmware is not kept, but an image's packet for
 * flash address VersionAddress holds the version text (padded with 0xFF) that the adapter or the
 * controller reports from then on, as a device reports the version of the firmware it runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SelnoMex;

namespace USBExpress
{
	public class UsbDevice
	{
		private const string StateVariable = "USBEXPRESS_STATE";

		// States already loaded in this run, by file path.
		private static Dictionary<string, State> states = new Dictionary<string, State>();

		private string _path;
		private State _state;
		private Queue<byte> _pending = new Queue<byte>();

		private UsbDevice(string path)
		{
			_path = path;
		}

		public static UsbDevice[] GetAllDevices()
		{
			string path = Environment.GetEnvironmentVariable(StateVariable);
			if (path == null || !File.Exists(path))
			{
				return new UsbDevice[0];
			}
			return new UsbDevice[] { new UsbDevice(path) };
		}

		public string ProductString
		{
			get { return "USBXpress Device"; }
		}

		/// <summary>
		/// True while the device is open and still plugged in (its state file exists).
		/// </summary>
		public bool IsValid
		{
			get { return _state != null && File.Exists(_path); }
		}

		public void Open()
		{
			if (!states.TryGetValue(_path, out _state))
			{
				_state = new State(_path);
				states[_path] = _state;
			}
		}

		public void Close()
		{
			_state = null;
			_pending.Clear();
		}

		/// <summary>
		/// Drops reply bytes not yet read.
		/// </summary>
		public void Flush()
		{
			_pending.Clear();
		}

		/// <summary>
		/// Takes one request frame and queues the reply, if the request gets one. Returns the number
		/// of bytes written: 0 when the device is closed or unplugged.
		/// </summary>
		public int Write(byte[] buffer)
		{
			if (!IsValid)
			{
				return 0;
			}
			Packet reply = _state.Answer(Packet.FromFrame(buffer, 0));
			if (reply != null)
			{
				reply.SetChecksum();
				foreach (byte b in reply.GetFrame())
				{
					_pending.Enqueue(b);
				}
			}
			return buffer.Length;
		}

		/// <summary>
		/// Moves up to buffer.Length waiting reply bytes into buffer and returns how many. With
		/// nothing waiting, or the device closed or unplugged, the timeout passes at once and 0 is
		/// returned.
		/// </summary>
		public int Read(byte[] buffer, int timeout)
		{
			if (!IsValid)
			{
				return 0;
			}
			int count = 0;
			while (count < buffer.Length && _pending.Count > 0)
			{
				buffer[count++] = _pending.Dequeue();
			}
			return count;
		}

		/// <summary>
		/// The adapter and controller: what the state file holds, then changed by the requests.
		/// </summary>
		private class State
		{
			private string adapterVersion;
			private string controllerVersion;
			private byte[] serial, onTime, dateStamp, settings, throttle, log;
			private const int VersionAddress = 0x20;

			public State(string path)
			{
				Dictionary<string, string> values = new Dictionary<string, string>();
				foreach (string raw in File.ReadAllLines(path))
				{
					string line = raw.Split('#')[0];
					int eq = line.IndexOf('=');
					if (eq < 0)
					{
						continue;
					}
					string key = line.Substring(0, eq).Trim();
					string value = line.Substring(eq + 1).Trim();
					values[key] = values.ContainsKey(key) ? values[key] + " " + value : value;
				}

				adapterVersion = Text(values, "adapter_version");
				controllerVersion = Text(values, "controller_version");
				serial = Bytes(values, "serial");
				onTime = Bytes(values, "ontime");
				dateStamp = Bytes(values, "datestamp");
				settings = Bytes(values, "settings");
				throttle = Bytes(values, "throttle");
				log = Bytes(values, "log");
			}

			private static string Text(Dictionary<string, string> values, string key)
			{
				return values.ContainsKey(key) ? values[key] : "";
			}

			private static byte[] Bytes(Dictionary<string, string> values, string key)
			{
				string[] hex = Text(values, key).Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				byte[] bytes = new byte[hex.Length];
				for (int i = 0; i < hex.Length; i++)
				{
					bytes[i] = Convert.ToByte(hex[i], 16);
				}
				return bytes;
			}

			/// <summary>
			/// The reply to one request, or null for none.
			/// </summary>
			public Packet Answer(Packet request)
			{
				Packet reply = new Packet(request.PacketType);
				int addr = request.DestAddr;

				// The adapter answers on its own.
				switch (request.PacketType)
				{
					case PacketTypes.USB_GET_VERSION:
						return WithBody(reply, TextBody(adapterVersion), 0);
					case PacketTypes.USB_ERASE:
						return new Packet(PacketTypes.PING_RESP);
					case PacketTypes.USB_PROGRAM_FLASH:
						adapterVersion = addr == VersionAddress ? VersionText(request.Body) : adapterVersion;
						return new Packet(PacketTypes.PING_RESP);
				}

				if (controllerVersion.Length == 0)
				{
					return null;
				}

				switch (request.PacketType)
				{
					case PacketTypes.PING:
						return new Packet(PacketTypes.PING_RESP);
					case PacketTypes.GET_VERSION:
						return WithBody(reply, TextBody(controllerVersion), 0);
					case PacketTypes.GET_SERIAL_NUMBER:
						return WithBody(reply, serial, 0);
					case PacketTypes.GET_ONTIME:
						return WithBody(reply, onTime, 0);
					case PacketTypes.GET_DATESTAMP:
						return WithBody(reply, dateStamp, 0);
					case PacketTypes.GET_PROG_VALUES:
						return WithBody(reply, settings, addr * 8);
					case PacketTypes.GET_THROTTLE_VALUES:
						return WithBody(reply, throttle, addr * 8);
					case PacketTypes.FLASH_PROG_VALUES:
						settings = Store(settings, addr * 8, request.Body);
						return new Packet(PacketTypes.PING_RESP);
					case PacketTypes.FLASH_THROTTLE_VALUES:
						throttle = Store(throttle, addr * 8, request.Body);
						return new Packet(PacketTypes.PING_RESP);
					case PacketTypes.CMD_ERASE_PROG_VALUES:
						settings = Erased(settings.Length);
						return new Packet(PacketTypes.PING_RESP);
					case PacketTypes.CMD_ERASE_THROTTLE_VALUES:
						throttle = Erased(throttle.Length);
						return new Packet(PacketTypes.PING_RESP);
					case PacketTypes.ERASE_FLASH:
						return new Packet(PacketTypes.PING_RESP);
					case PacketTypes.PROGRAM_FLASH:
						controllerVersion = addr == VersionAddress ? VersionText(request.Body) : controllerVersion;
						return new Packet(PacketTypes.PING_RESP);
					case PacketTypes.CMD_GET_LOG_DATA_LEN:
						reply.DestAddr = log.Length;
						return reply;
					case PacketTypes.CMD_GET_LOG_DATA:
						return WithBody(reply, log, addr * 8);
					case PacketTypes.CMD_ERASE_LOG_DATA:
						log = new byte[0];
						return null;
				}
				return null;
			}

			// Puts up to 8 bytes of source from offset in the body; past the end of source the
			// body reads 0xFF, as erased flash does.
			private static Packet WithBody(Packet reply, byte[] source, int offset)
			{
				byte[] body = Erased(8);
				if (offset < source.Length)
				{
					Array.Copy(source, offset, body, 0, Math.Min(8, source.Length - offset));
				}
				reply.SetBody(body, 0, 8);
				return reply;
			}

			// Text replies are ASCII padded with NULs, which the program strips.
			private static byte[] TextBody(string text)
			{
				byte[] body = new byte[8];
				Encoding.ASCII.GetBytes(text, 0, text.Length, body, 0);
				return body;
			}

			// The text of a version packet: its bytes up to the 0xFF padding.
			private static string VersionText(byte[] body)
			{
				int length = Array.IndexOf(body, (byte)0xFF);
				return Encoding.ASCII.GetString(body, 0, length < 0 ? body.Length : length);
			}

			// Writes the 8 bytes at offset, growing the image where the block lies past its end.
			private static byte[] Store(byte[] image, int offset, byte[] block)
			{
				if (image.Length < offset + 8)
				{
					byte[] grown = Erased(offset + 8);
					Array.Copy(image, grown, image.Length);
					image = grown;
				}
				Array.Copy(block, 0, image, offset, 8);
				return image;
			}

			private static byte[] Erased(int length)
			{
				byte[] bytes = new byte[length];
				for (int i = 0; i < length; i++)
				{
					bytes[i] = 0xFF;
				}
				return bytes;
			}
		}
	}
}
