/*
 * One record of an Intel HEX text, the form in which the database holds firmware for the adapter
 * and the controllers. CreateHexRecords parses the whole text, checking each record's checksum,
 * and folds extended address records (types 02 and 04) into the Address of the data records that
 * follow. xor scrambles a data record before it is sent, chaining its key from one record to the
 * next, and GeneratePackets splits a record into 8-byte packets addressed by where the bytes go.
 */
using System;
using System.Collections;
using System.Globalization;

namespace SelnoMex
{
	public class HexRecord
	{
		private byte _type;
		// Full address of the first data byte, with any extended address before it applied.
		private int _address;
		private byte[] _data;

		private HexRecord(byte type, int address, byte[] data)
		{
			_type = type;
			_address = address;
			_data = data;
		}

		/// <summary>
		/// Record type: 0 data, 1 end of file, 2 extended segment address, 4 extended linear
		/// address (others are kept as they are).
		/// </summary>
		public byte Type
		{
			get { return _type; }
		}

		public byte[] Data
		{
			get { return _data; }
		}

		/// <summary>
		/// Parses every non-blank line as a record ":LLAAAATT[DD...]CC". A line that does not
		/// start with ':', is not hex, has a length that does not match LL, or whose bytes do not
		/// add up to zero with the checksum throws FormatException naming the line.
		/// </summary>
		public static HexRecord[] CreateHexRecords(string text)
		{
			ArrayList records = new ArrayList();
			int baseAddress = 0;
			string[] lines = text.Split('\n');

			for (int n = 0; n < lines.Length; n++)
			{
				string line = lines[n].Trim();
				if (line.Length == 0)
				{
					continue;
				}
				if (line[0] != ':' || line.Length % 2 != 1)
				{
					throw new FormatException("Hex line " + (n + 1) + " is not a record.");
				}

				byte[] bytes = new byte[(line.Length - 1) / 2];
				int sum = 0;
				for (int i = 0; i < bytes.Length; i++)
				{
					bytes[i] = byte.Parse(line.Substring(1 + 2 * i, 2), NumberStyles.HexNumber);
					sum += bytes[i];
				}
				if (bytes.Length < 5 || bytes.Length != bytes[0] + 5)
				{
					throw new FormatException("Hex line " + (n + 1) + " has the wrong length.");
				}
				if ((sum & 0xFF) != 0)
				{
					throw new FormatException("Hex line " + (n + 1) + " has a bad checksum.");
				}

				byte type = bytes[3];
				byte[] data = new byte[bytes[0]];
				Array.Copy(bytes, 4, data, 0, data.Length);

				if (type == 2)
				{
					baseAddress = ((data[0] << 8) | data[1]) << 4;
				}
				else if (type == 4)
				{
					baseAddress = ((data[0] << 8) | data[1]) << 16;
				}

				records.Add(new HexRecord(type, baseAddress + ((bytes[1] << 8) | bytes[2]), data));
			}

			return (HexRecord[])records.ToArray(typeof(HexRecord));
		}

		/// <summary>
		/// XORs each data byte with the key, adding step to the key after every byte, and returns
		/// the key the next record continues with.
		/// </summary>
		public byte xor(byte key, int step)
		{
			for (int i = 0; i < _data.Length; i++)
			{
				_data[i] ^= key;
				key = (byte)(key + step);
			}
			return key;
		}

		/// <summary>
		/// A data record gives one packet of the given type per 8 bytes, DestAddr being the flash
		/// address of the packet's first byte; a short last piece is padded with 0xFF, the value
		/// of erased flash. Other record types carry nothing to program and give no packets.
		/// </summary>
		public Packet[] GeneratePackets(PacketTypes type)
		{
			if (_type != 0)
			{
				return new Packet[0];
			}

			Packet[] packets = new Packet[(_data.Length + Packet.BodyLength - 1) / Packet.BodyLength];
			for (int i = 0; i < packets.Length; i++)
			{
				int offset = i * Packet.BodyLength;
				byte[] body = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
				Array.Copy(_data, offset, body, 0, Math.Min(Packet.BodyLength, _data.Length - offset));

				packets[i] = new Packet(type);
				packets[i].DestAddr = _address + offset;
				packets[i].SetBody(body, 0, Packet.BodyLength);
				packets[i].SetChecksum();
			}
			return packets;
		}
	}
}
