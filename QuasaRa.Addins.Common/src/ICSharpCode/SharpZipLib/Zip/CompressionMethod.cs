using System.Security.Cryptography;

using ICSharpCode.SharpZipLib.Checksums;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Enumeration containing compression methods supported by this class.
	/// </summary>
	public enum CompressionMethod
	{
		/// <summary>
		/// Compression method indicating the entry is stored.
		/// In other words, it is uncompressed, but encrypted if needed.
		/// </summary>
		Stored   = 0,
		/// <summary>
		/// Compression method indicating the data is Deflated.
		/// See <see cref="Deflater"/> for compression algorithm descriptions.
		/// </summary>
		Deflated = 8,
		/// <summary>
		/// Compression method 9, Deflated with 64KB window
		/// </summary>
		Deflate64 = 9,
		/// <summary>
		/// The Bzip2 compression algorithm.
		/// </summary>
		BZip2 = 11,
		/// <summary>
		/// WinZip special method for AES encrypted files
		/// </summary>
		WinZipAES = 99
	}
}
