/*
 * Gives one abstract request/response API over attached controllers, whatever the USB transport.
 * GetDevices gathers USBExpress and HID devices into one array. Each public operation builds a
 * Packet, often setting DestAddr and calling SetChecksum, and either writes it alone or goes
 * through WritePacketWithResponse. That method retries WritePacket/ReadPacket pairs, which
 * subclasses implement. Every operation holds the shared _lock, so one thread's request and reply
 * cannot interleave with another's. Some operations call others while holding it, which works
 * because Monitor locks are re-entrant on the same thread.
 */
using System;
using USBExpress;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

namespace SelnoMex
{
	/// <summary>
	/// Subclasses supply the transport through the abstract members at the end of the class;
	/// everything else here is protocol logic shared by both transports.
	/// </summary>
	public abstract class CommDevice
	{
		
		#region static methods

		/// <summary>
		/// The result lists all USBExpress devices first, each wrapped in a UsbCommDevice, then the
		/// HID devices as returned; with 2 USBExpress and 1 HID device the array has length 3 and
		/// the HID device sits at index 2.
		/// </summary>
		public static CommDevice[] GetDevices()
		{
		    USBExpress.UsbDevice[] foundDevicesUSBExpress = USBExpress.UsbDevice.GetAllDevices();

			CommDevice[] foundDevicesHID = UsbHidCommDevice.GetHIDDevices();

			// A null result from either enumeration is treated as zero devices, so the method
			// returns an empty array rather than null.
			int usbExpressDeviceCount = (foundDevicesUSBExpress == null) ?  0 : foundDevicesUSBExpress.Length;
			Debug.WriteLine(usbExpressDeviceCount.ToString(), "USBExpress Devices Found");
			int HIDDeviceCount = (foundDevicesHID == null) ?  0 : foundDevicesHID.Length;
			Debug.WriteLine(HIDDeviceCount.ToString(), "HID Devices Found");

			CommDevice[] returnDevices = new CommDevice[usbExpressDeviceCount + HIDDeviceCount] ;
			for (int i = 0; i < usbExpressDeviceCount; i++)
			{
			    returnDevices[i] = new UsbCommDevice(foundDevicesUSBExpress[i]);
			}
			for (int i = 0; i < HIDDeviceCount; i++)
			{
				// HID entries are offset by the USBExpress count so they fill the slots after the
				// wrapped devices.
				returnDevices[i + usbExpressDeviceCount]	= foundDevicesHID[i];
			}
			return returnDevices;
		}

        #endregion

		/// Sends a packet to second device comm.  If timeout, it will resend
		/// up to numTries times.  Returns the response.
        protected Packet WritePacketWithResponse(Packet p, int numTries)
		{
			// Each attempt is a full write-then-read pair: a failed read resends the request
			// rather than only reading again. If numTries is zero or less, no I/O happens and the
			// request packet itself is returned.
			for (int i = 0; i < numTries; i++)
			{
			    try 
				{
					WritePacket(p);
				}
                catch (Exception)
				{
					// Any exception counts as a failure; between attempts the thread sleeps 250
					// ms, and only the last failure becomes a CommException, which drops the
					// original exception.
					if (i < numTries - 1)
					{
					    System.Threading.Thread.Sleep(250);
					    continue;
					}
					else
					{
						throw new CommException("Unable to write packet to controller.");
					}
				}

				try
				{
					p = ReadPacket();
				}
				catch (Exception)
				{
					if (i < numTries -1)
					{
					   System.Threading.Thread.Sleep(250);
					   continue;
					}
					else
					{
						throw new CommException("Did not receive a response from controller.");
					}
				}

				// Reached only when both write and read succeeded, so p now holds the reply.
				break;
			}

			return p;
		}


        #region dragonslv specific

        public int USBGetVersion()
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.USB_GET_VERSION);
                p = WritePacketWithResponse(p, 2);

                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                string version = encoding.GetString(p.Body);

                // The reply is ASCII; characters 3 to 6 are parsed as a decimal number and offset
                // by the family prefix, e.g. "T2x0105" gives 105 + 2000 = 2105. An unparsable
                // number or an unknown prefix yields -1.
                if (version.StartsWith("T2"))
                {
                    version = version.Substring(3, 4);
                    try
                    {
                        return 2000 + System.Int32.Parse(version, System.Globalization.NumberStyles.Integer);
                    }
                    catch (Exception)
                    {
                        return -1;
                    }
                }
                else if (version.StartsWith("T3"))
                {
                    version = version.Substring(3, 4);
                    try
                    {
                        return 3000 + System.Int32.Parse(version, System.Globalization.NumberStyles.Integer);
                    }
                    catch (Exception)
                    {
                        return -1;
                    }
                }

                return -1;
            }
		}

		public string GetSerialNumber()
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.GET_SERIAL_NUMBER);
                p = WritePacketWithResponse(p, 2);

                string digits;
                try
                {
                    // Each of the first four bytes is written in decimal and the joined text is
                    // then parsed as hex: bytes 1,2,3,4 give "1234", read as 0x1234 = 4660. A
                    // short body or a parse or overflow error returns "Unavailable".
                    digits = p.Body[0].ToString() + p.Body[1].ToString() + p.Body[2].ToString() + p.Body[3].ToString();
                    return Int32.Parse(digits, System.Globalization.NumberStyles.HexNumber).ToString();
                }
                catch (Exception)
                {
                    return "Unavailable";
                }
            }
		}

		public string GetDateStamp()
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.GET_DATESTAMP);
                p = WritePacketWithResponse(p, 2);

                // The first two body bytes form a big-endian day count since 1970-01-01; bytes
                // 0x01,0x02 give 258 days.
                int days = ((int)p.Body[0]) << 8;
                days += p.Body[1];

                DateTime date = new DateTime(1970, 1, 1);
                date = date.AddDays(days);
                // The '/' in this format is the current culture's date separator, so the output
                // can differ between machines.
                return date.ToString("MM/dd/yyyy");
            }
		}

		public string GetOnTime()
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.GET_ONTIME);
                p = WritePacketWithResponse(p, 2);

                // The first three bytes form a little-endian 24-bit counter, and each unit is two
                // seconds: bytes 0x2C,0x01,0x00 give 300 units, 600 s, 10 minutes, formatted
                // "00:10:00".
                Int64 seconds = (((Int64)p.Body[2]) << 16) + (p.Body[1] << 8) + p.Body[0];
                seconds *= 2;
                Int64 minutes = seconds / 60;
                seconds = seconds % 60;

                // Minutes above 59 are normalised by TimeSpan into hours and days, so long run
                // times print as "d.hh:mm:ss".
                TimeSpan ts = new TimeSpan(0, (int)minutes, (int)seconds);
                return ts.ToString();
            }
		}

		public void USBEraseFlash()
		{
            Packet p, response;
            lock (this._lock)
            {
                p = new Packet(PacketTypes.USB_ERASE);
                response = WritePacketWithResponse(p, 5);

                // Any reply type other than PING_RESP is treated as the adapter refusing the
                // erase.
                if (response.PacketType != PacketTypes.PING_RESP)
                {
                    throw new CommException("Incorrect response received from USB Adapter Erase");
                }
            }
		}
		
		public void USBInstallFlash()
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.USB_INSTALL_REQUEST);
                // Written without reading a reply, so success is not confirmed here.
                WritePacket(p);
            }
		}

		public void USBUploadHexRecords(HexRecord[] records)
		{
            lock (this._lock)
            {
                for (int i = 0; i < records.Length; i++)
                {
                    // Each hex record is split into one or more packets; every packet must be
                    // acknowledged with PING_RESP, and the first bad reply aborts the whole upload
                    // with later records unsent.
                    Packet[] packets = records[i].GeneratePackets(PacketTypes.USB_PROGRAM_FLASH);

                    foreach (Packet p in packets)
                    {
                        Packet response = WritePacketWithResponse(p, 5);
                        if (response.PacketType != PacketTypes.PING_RESP)
                        {
                            throw new CommException("Incorrect response received from USB Adapter Write");
                        }

                        if (i == records.Length - 1)
                        {
                            Debug.WriteLine("Last Update Packets Sent");
                        }
                    }
                }
            }
		}

		//bootload commands
		
		public string GetDragonSLVersion()
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.GET_DRAGONSL_VER);
                p = WritePacketWithResponse(p, 2);

                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                // NUL padding in the fixed-size body is stripped so the text can be compared or
                // shown directly.
                return encoding.GetString(p.Body).Replace("\0", "");
            }
		}

		public string GetBootloaderVersion()
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.GET_VERSION);
                p = WritePacketWithResponse(p, 5);

                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                return encoding.GetString(p.Body).Replace("\0", "");
            }
		}

		public void EraseFlash()
		{
            lock (this._lock)
            {
                // The nested call takes _lock again on the same thread, which is allowed.
                string version = GetBootloaderVersion();
                // Only the exact string "V2.41D" selects the alternate erase packet; that path
                // waits a fixed second instead of reading a reply.
                if (version.Equals("V2.41D"))
                {
                    Packet p = new Packet(PacketTypes.BOB_ERASE_FLASH);
                    WritePacket(p);
                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    Packet p = new Packet(PacketTypes.ERASE_FLASH);
                    WritePacket(p);
                    try
                    {
                        // The reply content is ignored and a CommException from the read is
                        // swallowed, so this erase reports nothing even if the controller stays
                        // silent; other exception types still propagate.
                        p = ReadPacket();
                    }
                    catch (CommException)
                    {
                    }
                }
            }
		}
		
		public void RebootHoldDataLow()
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.REBOOT_HOLD_DATALOW);
                WritePacket(p);
            }
		}
		
		public byte[] GetProgramValues(int address)
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.GET_PROG_VALUES);
                // The target address goes in DestAddr; SetChecksum is called only after every
                // field is set, the same order used by all requests in this class.
                p.DestAddr = address;
                p.SetChecksum();

                p = WritePacketWithResponse(p, 5);
                return p.Body;
            }
		}

		public byte[] GetThrottleValues(int address)
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.GET_THROTTLE_VALUES);
                p.DestAddr = address;
                p.SetChecksum();

                p = WritePacketWithResponse(p, 5);
                return p.Body;
            }
		}
		
		public void SetProgramValues(int address, byte[] values, int offset)
		{
            lock (this._lock)
            {
                Packet p, response;
                p = new Packet(PacketTypes.FLASH_PROG_VALUES);
                p.DestAddr = address;
                // The body is values from offset to the end, so offset must lie between 0 and
                // values.Length.
                p.SetBody(values, offset, values.Length - offset);
                p.SetChecksum();

                response = WritePacketWithResponse(p, 5);

                // Reads the values back under the same lock straight after the write.
                byte[] returnValues = GetProgramValues(address);
            }
		}
		
		public void SetThrottleValues(int address, byte[] values, int offset)
		{
            lock (this._lock)
            {
                Packet p, response;
                p = new Packet(PacketTypes.FLASH_THROTTLE_VALUES);
                p.DestAddr = address;
                p.SetBody(values, offset, values.Length - offset);
                p.SetChecksum();

                response = WritePacketWithResponse(p, 5);

                byte[] returnValues = GetThrottleValues(address);
            }
		}
		
		public void EraseProgramValues()
		{
            lock (this._lock)
            {
                Packet p, response;
                p = new Packet(PacketTypes.CMD_ERASE_PROG_VALUES);
                // Any reply counts as success; the reply type is not checked.
                response = WritePacketWithResponse(p, 5);
            }
		}

		public void EraseThrottleValues()
		{
            lock (this._lock)
            {
                Packet p, response;
                p = new Packet(PacketTypes.CMD_ERASE_THROTTLE_VALUES);
                response = WritePacketWithResponse(p, 5);
            }
		}

		public void SetLEDDisplay(int address, byte[] values, int offset)
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.SET_LED_DISPLAY);
                p.DestAddr = address;
                p.SetBody(values, offset, values.Length - offset);
                p.SetChecksum();

                // Fire-and-forget: no reply is read and a write failure propagates to the caller.
                WritePacket(p);
                System.Console.WriteLine("Setting LEDs");
            }
		}
		
		public byte[] TestServo(int address)
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.TEST_SERVO_CMD);
                p.DestAddr = address;
                p.SetChecksum();

                // Only one attempt, so a lost reply throws CommException at once instead of
                // retrying.
                p = WritePacketWithResponse(p, 1);

                return p.Body;
            }
		}

		public void SendPacketToServo(byte[] values)
		{
            lock (this._lock)
            {
                try
                {
                    Packet p;
                    p = new Packet(PacketTypes.TEST_SERVO_CMD);
                    // Servo traffic always targets address 0; a CommException is printed and
                    // swallowed so a stream of servo updates keeps going.
                    p.DestAddr = 0;
                    int offset = 0;
                    p.SetBody(values, offset, values.Length - offset);
                    p.SetChecksum();
                    WritePacket(p);
                }
                catch (CommException e)
                {
                    System.Console.Out.WriteLine(e);
                }
            }
		}

		public void DisableServoMode()
		{
            lock (this._lock)
            {
                try
                {
                    Packet p;
                    p = new Packet(PacketTypes.DISABLE_SERVO_MODE);
                    p.DestAddr = 0;
                    p.SetChecksum();
                    WritePacket(p);
                }
                catch (CommException e)
                {
                   System.Console.Out.WriteLine(e);
                }
            }
		}

		public byte[] ReadPacketFromServo()
		{
            lock (this._lock)
            {
                // On a failed read the caller gets this 8-byte buffer whose first byte is 0xFF,
                // instead of an exception.
                byte[] error_packet = new byte[Packet.BodyLength];
                error_packet[0] = 0xFF;

                try
                {
                    Packet p;
                    p = new Packet(PacketTypes.READ_PACKET_FROM_SERVO);
                    // Only reads; it expects a reply already triggered by an earlier servo write.
                    p = ReadPacket();
                    return p.Body;
                }
                catch (CommException e)
                {
                    System.Console.Out.WriteLine(e);
                    return error_packet;
                }
            }
		}

		public byte[] TestThrottleValue(int address)
		{
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.GET_THROTTLE_VALUES);
                p.DestAddr = address;
                p.SetChecksum();

                // Sends the same request as GetThrottleValues with the same retry count.
                p = WritePacketWithResponse(p, 5);
                return p.Body;
            }
		}
		
		public void UploadHexRecords(HexRecord[] records)
		{
            lock (this._lock)
            {
                for (int i = 0; i < records.Length; i++)
                {
                    Packet[] packets = records[i].GeneratePackets(PacketTypes.PROGRAM_FLASH);

                    foreach (Packet p in packets)
                    {
                        // Unlike USBUploadHexRecords, reply types are not checked here; only a
                        // failure to get any reply stops the upload.
                        WritePacketWithResponse(p, 5);
                    }
                }
            }
		}

        #endregion

		#region dragonSL logger

		public bool IsConnected(int count)
		{
            lock (this._lock)
            {
                // Tries up to count write/read pings and returns true on the first that completes;
                // any exception just moves on to the next try, and a count of zero or less returns
                // false with no I/O.
                for (int i = 0; i < count; i++)
                {
                    Packet p;
                    p = new Packet(PacketTypes.PING);
                    try
                    {
                        WritePacket(p);
                        p = ReadPacket();
                        return true;
                    }
                    catch (Exception)
                    {
                    }
                }

                return false;
            }
		}

		public bool IsValid()
		{
            lock (this._lock)
            {
                // The subclass check runs under the lock so it cannot overlap an exchange in
                // progress.
                return this.AbsIsValid();
            }
		}

        public int GetLoggerCurrentCalibration()
        {
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.CMD_GET_CURRENT_CALIB);
                p.SetChecksum();

                try
                {
                    // A single attempt; a CommException becomes -1, while any other exception
                    // still propagates.
                    p = WritePacketWithResponse(p, 1);
                }
                catch (CommException e)
                {
                    System.Console.Out.WriteLine(e);
                    return -1;
                }

                // The calibration value travels in the reply's DestAddr field, not in its body.
                return p.DestAddr;
            }
        }

        public void EraseLoggedData()
        {
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.CMD_ERASE_LOG_DATA);
                p.SetChecksum();
                // No reply is read, so the caller cannot tell whether the erase happened.
                WritePacket(p);
            }
        }

        public int GetLoggedDataLength()
        {
            lock (this._lock)
            {
                Packet p;
                p = new Packet(PacketTypes.CMD_GET_LOG_DATA_LEN);
                p.SetChecksum();

                p = WritePacketWithResponse(p, 5);
                // As with calibration, the length comes back in DestAddr.
                return p.DestAddr;
            }
        }

        public byte[] GetLoggedData(int length, MethodInvoker updater, ref int current_step)
        {
            lock (this._lock)
            {
                int data_remaining = length;
                byte[] received_data = new byte[length];

                // Data comes in 8-byte blocks requested by block index (DestAddr = i / 8). For
                // length 20 the loop asks for blocks 0, 1 and 2 and copies 8, 8 and 4 bytes. A
                // length of 0 returns an empty array with no I/O.
                for (int i = 0; i < length; i += Packet.BodyLength)
                {
                    Packet p;
                    p = new Packet(PacketTypes.CMD_GET_LOG_DATA);
                    p.DestAddr = i / Packet.BodyLength;
                    p.SetChecksum();

                    p = WritePacketWithResponse(p, 5);
                    // A reply body shorter than the bytes to copy makes Array.Copy throw, which
                    // aborts the whole download.
                    System.Array.Copy(p.Body, 0, received_data, i, ((length - i) > Packet.BodyLength) ? Packet.BodyLength : (length - i));
                }

                return received_data;
            }
        }

		#endregion
		

		/// <summary>
		/// Shared by every public operation and open to subclasses, so transport code can serialise
		/// on the same object.
		/// </summary>
		protected object _lock = new object();

		/// <summary>
		/// Failures must be signalled by throwing, because the retry and connection checks above
		/// detect failure only through exceptions.
		/// </summary>
		protected abstract void WritePacket(Packet p);
		/// <summary>
		/// A timeout must surface as an exception, not a null return, for the retry loop and the
		/// 0xFF error path to work.
		/// </summary>
		protected abstract Packet ReadPacket();
		public abstract void Flush();
		public abstract void Close();
		public abstract void Open();
		public abstract string GetName();
		protected abstract bool AbsIsValid();
	}

}
