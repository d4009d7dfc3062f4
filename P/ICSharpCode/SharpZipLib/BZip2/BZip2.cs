namespace ICSharpCode.SharpZipLib.BZip2 {
	/// <summary>
	/// This class provides simple Compress and Decompress functions for BZip2 streams.
	/// </summary>
	public sealed class BZip2 {
		public BZip2() {
		}
		
		/// <summary>
		/// Decompress the <paramref name="instream">input</paramref> writing 
		/// uncompressed data to the <paramref name="outstream">output stream</paramref>
		/// </summary>
		/// <param name="instream">
		/// The readable stream containing data to decompress.
		/// </param>
		/// <param name="outstream">
		/// The output stream to receive the decompressed data.
		/// </param>
		public static void Decompress(System.IO.Stream instream, System.IO.Stream outstream)
		{
			System.IO.Stream outData = outstream;
			System.IO.Stream inData  = instream;
	
			BZip2InputStream readStream = new BZip2InputStream(inData);
			
			// Copies one byte at a time until ReadByte returns -1 at end of data. Neither stream
			// is closed here, so the caller still owns both.
			int b = readStream.ReadByte();
			while (b != -1) {
				outData.WriteByte((byte)b);
				b = readStream.ReadByte();
			}
			// Pushes any buffered output through to outstream before returning.
			outData.Flush();
		}
		
		/// <summary>
		/// Compress the <paramref name="instream">input stream</paramref> sending 
		/// result data to <paramref name="outstream">output stream</paramref>
		/// </summary>
		/// <param name="instream">
		/// The readable stream to compress.
		/// </param>
		/// <param name="outstream">
		/// The output stream to receive the compressed data.
		/// </param>
		/// <param name="blockSize">
		/// The block size to use.
		/// </param>
		/// <remarks>Valid block sizes are in the range 1..9, with 1 giving 
		/// the lowest compression and 9 the highest.</remarks>
		public static void Compress(System.IO.Stream instream, System.IO.Stream outstream, int blockSize)
		{
			System.IO.Stream outData = outstream;
			System.IO.Stream inData  = instream;
	
			// An empty input skips the loop, but the writer is still created and closed below.
			int b = inData.ReadByte();			
			BZip2OutputStream writeStream = new BZip2OutputStream(outData, blockSize);
			
			while (b != -1) {
				writeStream.WriteByte((byte)b);
				b = inData.ReadByte();
			}

			// Unlike Decompress, this closes instream. writeStream must be closed so the last
			// block is written.
			inData.Close();
			writeStream.Close();
		}
	 }
}
