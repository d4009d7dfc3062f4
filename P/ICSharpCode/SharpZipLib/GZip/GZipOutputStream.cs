using System;
using System.IO;

using ICSharpCode.SharpZipLib.Checksums;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace ICSharpCode.SharpZipLib.GZip {

	/// <summary>
	/// This filter stream is used to compress a stream into a "GZIP" stream.
	/// The "GZIP" format is described in RFC 1952.
	/// </summary>
	public class GZipOutputStream : DeflaterOutputStream
	{
		/// <summary>
		/// CRC-32 value for uncompressed data
		/// </summary>
		protected Crc32 crc = new Crc32();

		/// <summary>
		/// Creates a GzipOutputStream with the default buffer size
		/// </summary>
		/// <param name="baseOutputStream">
		/// The stream to write compressed data to
		/// </param>
		public GZipOutputStream(Stream baseOutputStream) : this(baseOutputStream, 4096) 
		{
		}
		
		/// <summary>
		/// Creates a GZipOButputStream with the specified buffer size
		/// </summary>
		/// <param name="baseOutputStream">
		/// The stream to write compressed data to
		/// </param>
		/// <param name="size">
		/// Size of the buffer to use
		/// </param>
		public GZipOutputStream(Stream baseOutputStream, int size) : base(baseOutputStream, new Deflater(Deflater.DEFAULT_COMPRESSION, true), size) 
		{
			// The header goes to the base stream at construction, before any compressed bytes, so
			// it always comes first.
			WriteHeader();
		}
		
		private void WriteHeader()
		{
			// Ticks / 10000 counts milliseconds since year 1, cut to 32 bits. It is not the
			// Unix-seconds value that RFC 1952 defines for MTIME.
			int mod_time = (int)(DateTime.Now.Ticks / 10000L);  // Ticks give back 100ns intervals 
			// Ten bytes in all: two magic bytes, method, flags, four little-endian time bytes,
			// extra flags and OS.
			byte[] gzipHeader = {
						// magic number
						(byte) (GZipConstants.GZIP_MAGIC >> 8), 
						(byte) GZipConstants.GZIP_MAGIC,
						// compression method
						(byte) ICSharpCode.SharpZipLib.Zip.Compression.Deflater.DEFLATED,
						// flags (text, crc, extra, filename, comment)
						0,
						// modification time
						(byte) mod_time, 
						(byte) (mod_time >> 8), 
						(byte) (mod_time >> 16),
						(byte) (mod_time >> 24),
						// extra flags
						0,
						// operating system: unknown
						(byte) 255
						};
			baseOutputStream.Write(gzipHeader, 0, gzipHeader.Length);
		}
		
		/// <summary>
		/// Writes the given buffer to the compressed output stream. 
		/// </summary>
		/// <param name="buf">
		/// The buffer to Write
		/// </param>
		/// <param name="off">
		/// The offset in the buffer
		/// </param>
		/// <param name="len">
		/// The number of data bytes to write
		/// </param>
		public override void Write(byte[] buf, int off, int len)
		{
			// The CRC covers the uncompressed input, so it has to be updated before the data is
			// handed to the deflater.
			crc.Update(buf, off, len);
			base.Write(buf, off, len);
		}

		/// <summary>
		/// Closes the output stream, Writing the remaining buffered 
		/// data to and to the GZip file The underlying OutputStream will 
		/// be closed as well.
		/// </summary>
		/// <exception cref="IOException">
		/// Thrown if an i/o error occured
		/// </exception>
		public override void Close()
		{
			// Finish writes the trailer while the base stream is still open; closing first would
			// drop the trailer.
			Finish();
			baseOutputStream.Close();
		}

		/// <summary>
		/// Finishes writing compressed data to the output stream
		/// without closing the underlying stream. Use this 
		/// method of GZip is compression is being used with another base
		/// </summary>
		public override void Finish()
		{
			base.Finish();
			// TotalIn is the uncompressed byte count; the footer stores it modulo 2^32, as gzip
			// expects.
			int totalin = def.TotalIn;
			int crcval = (int)(crc.Value & 0xffffffff);

			// The trailer is the CRC-32 and then the input size, each four bytes little-endian. It
			// is written only after base.Finish has flushed all deflate output.
			byte[] gzipFooter = {
						// CRC-32 value 
						(byte) crcval, 
						(byte) (crcval >> 8), 
						(byte) (crcval >> 16),
						(byte) (crcval >> 24),

						// Total in value (mod 2^32)
						(byte) totalin, 
						(byte) (totalin >> 8), 
						(byte) (totalin >> 16),
						(byte) (totalin >> 24)
					    };

			baseOutputStream.Write(gzipFooter, 0, gzipFooter.Length);
		}
	}
}
