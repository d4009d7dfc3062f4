using System;

namespace ICSharpCode.SharpZipLib.Checksums
{
	/// <summary>
	/// Computes an Adler32 checksum.
	/// </summary>
	public sealed class Adler32 : IChecksum
	{
		/// <summary>
		/// largest prime number less than 65536
		/// </summary>
		private static readonly uint BASE = 65521;

		/// <summary>
		/// The checksum itsel
		/// </summary>
		private uint checksum;

		/// <summary>
		/// Returns the Adler32 data checksum computed so far.
		/// </summary>
		public long Value
		{
			get
			{
				return checksum;
			}
		}

		/// <summary>
		/// Creates a new instance of the <code>Adler32</code> class.
		/// The checksum starts off with a value of 1.
		/// </summary>
		public Adler32()
		{
			Reset();
		}

		/// <summary>
		/// Resets the Adler32 checksum to the initial value.
		/// </summary>
		public void Reset()
		{
			checksum = 1;
		}

		/// <summary> 
		/// Updates the checksum with a single byte given as a parameter.
		/// </summary>
		/// <param name="bval">
		/// the data value to add. The low byte of the int is used and the high byte is ignored.
		/// </param>
		public void Update(int bval)
		{

			// s1 is held in the low 16 bits and s2 in the high 16 bits. After Reset, s1 is 1 and
			// s2 is 0.
			uint s1 = checksum & 0xFFFF;
			uint s2 = checksum >> 16;

			// Feeding byte 1 after Reset gives s1 = 2, s2 = 2 and a checksum of 0x00020002.
			s1 = ((s1 + ((uint)bval & 0xFF)) % BASE);
			s2 = (s1 + s2) % BASE;

			checksum = (s2 << 16) + s1;

		}

		/// <summary>
		/// Updates the checksum with the bytes taken from the array.
		/// </summary>
		/// <param name="buffer">
		/// an array of bytes
		/// </param>
		public void Update(byte[] buffer)
		{
			Update( buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Updates the checksum with the bytes taken from the array.
		/// </summary>
		/// <param name="buf">
		/// an array of bytes to update the running checksum value
		/// </param>
		/// <param name="off">
		/// the start of data to use as part of checksum calculation inside the array
		/// </param>
		/// <param name="len">
		/// the number of bytes to use as part of checksum calculation
		/// </param>
		public void Update(byte[] buf, int off, int len)
		{
			if (buf == null) 
			{
				throw new ArgumentNullException("buf");
			}

			if (off < 0 || len < 0 || off + len > buf.Length) 
			{
				throw new ArgumentOutOfRangeException();
			}

			uint s1 = checksum & 0xFFFF;
			uint s2 = checksum >> 16;

			while (len > 0) 
			{
				// We can defer the modulo operation:
				// s1 maximally grows from 65521 to 65521 + 255 * 3800
				// s2 maximally grows by 3800 * median(s1) = 2090079800 < 2^31
				int n = 3800;
				if (n > len) 
				{
					n = len;
				}

				// Bytes are processed in chunks of at most 3800, so each chunk's sums fit in a
				// uint before the modulo.
				len -= n;
				while (--n >= 0) 
				{
					s1 = s1 + (uint)(buf[off++] & 0xFF);
					s2 = s2 + s1;
				}

				s1 %= BASE;
				s2 %= BASE;

			}

			// Because s1 is below 65536, OR gives the same result as the addition used in the
			// single-byte Update.
			checksum = (s2 << 16) | s1;
		}		
	}
}
