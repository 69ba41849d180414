/*
 * One request or reply between the program and the adapter or controller. On the wire a packet is
 * a fixed frame of FrameLength bytes: the type code, DestAddr as four bytes with the most
 * significant first, the 8-byte body, and a checksum byte chosen so that all bytes of the frame
 * add up to zero (mod 256). SetChecksum computes the checksum from the fields as they are now, so
 * a field changed afterwards goes out with a stale checksum; FromFrame rejects such a frame with a
 * CommException. Both USB transports carry this same frame.
 */
using System;

namespace SelnoMex
{
	public class Packet
	{
		public const int BodyLength = 8;
		public const int FrameLength = 1 + 4 + BodyLength + 1;

		private PacketTypes _type;
		private byte[] _body = new byte[BodyLength];
		private int _destAddr;
		private byte _checksum;

		/// <summary>
		/// A new packet has DestAddr 0, a zero body and a checksum that matches them, so requests
		/// that set nothing else can be written as they are.
		/// </summary>
		public Packet(PacketTypes type)
		{
			_type = type;
			SetChecksum();
		}

		public PacketTypes PacketType
		{
			get { return _type; }
		}

		public byte[] Body
		{
			get { return _body; }
		}

		public int DestAddr
		{
			get { return _destAddr; }
			set { _destAddr = value; }
		}

		/// <summary>
		/// Copies count bytes of src from offset into the start of the body; body bytes past count
		/// keep their values.
		/// </summary>
		public void SetBody(byte[] src, int offset, int count)
		{
			Array.Copy(src, offset, _body, 0, count);
		}

		public void SetChecksum()
		{
			_checksum = ComputeChecksum(GetFrame());
		}

		/// <summary>
		/// The frame as written to the device, carrying the checksum last set.
		/// </summary>
		public byte[] GetFrame()
		{
			byte[] frame = new byte[FrameLength];
			frame[0] = (byte)_type;
			frame[1] = (byte)(_destAddr >> 24);
			frame[2] = (byte)(_destAddr >> 16);
			frame[3] = (byte)(_destAddr >> 8);
			frame[4] = (byte)_destAddr;
			Array.Copy(_body, 0, frame, 5, BodyLength);
			frame[FrameLength - 1] = _checksum;
			return frame;
		}

		/// <summary>
		/// Rebuilds a packet from the FrameLength bytes at offset; a checksum that does not match
		/// the other bytes throws CommException.
		/// </summary>
		public static Packet FromFrame(byte[] frame, int offset)
		{
			byte[] f = new byte[FrameLength];
			Array.Copy(frame, offset, f, 0, FrameLength);
			if (ComputeChecksum(f) != f[FrameLength - 1])
			{
				throw new CommException("Packet checksum does not match.");
			}

			Packet p = new Packet((PacketTypes)f[0]);
			p._destAddr = (f[1] << 24) | (f[2] << 16) | (f[3] << 8) | f[4];
			Array.Copy(f, 5, p._body, 0, BodyLength);
			p._checksum = f[FrameLength - 1];
			return p;
		}

		// Two's complement of the sum of every byte before the checksum byte.
		private static byte ComputeChecksum(byte[] frame)
		{
			int sum = 0;
			for (int i = 0; i < FrameLength - 1; i++)
			{
				sum += frame[i];
			}
			return (byte)(-sum);
		}
	}
}
