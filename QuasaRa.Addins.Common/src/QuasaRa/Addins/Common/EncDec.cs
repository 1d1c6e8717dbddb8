namespace QuasaRa.Addins.Common
{
	using System;
	using System.Security.Cryptography;
	using System.Text;

	/// <summary>
	/// Two-way encryption of short texts such as the saved password: AES with a key made from the
	/// given key text (SHA-256), the IV in front of the cipher text, written as base 64.
	/// </summary>
	public class EncDec
	{
		public static string Encrypt(string plain, string key)
		{
			Aes aes = CreateAes(key);
			try
			{
				byte[] plainBytes = Encoding.UTF8.GetBytes(plain);
				byte[] cipherBytes = aes.CreateEncryptor().TransformFinalBlock(plainBytes, 0, plainBytes.Length);
				byte[] output = new byte[aes.IV.Length + cipherBytes.Length];
				aes.IV.CopyTo(output, 0);
				cipherBytes.CopyTo(output, aes.IV.Length);
				return Convert.ToBase64String(output);
			}
			finally
			{
				aes.Clear();
			}
		}

		/// <summary>
		/// Reverses Encrypt with the same key; an empty text (nothing saved) gives "".
		/// </summary>
		public static string Decrypt(string cipher, string key)
		{
			if (cipher.Length == 0)
			{
				return "";
			}

			byte[] input = Convert.FromBase64String(cipher);
			Aes aes = CreateAes(key);
			try
			{
				byte[] iv = new byte[aes.BlockSize / 8];
				Array.Copy(input, iv, iv.Length);
				aes.IV = iv;
				byte[] plainBytes = aes.CreateDecryptor().TransformFinalBlock(input, iv.Length, input.Length - iv.Length);
				return Encoding.UTF8.GetString(plainBytes);
			}
			finally
			{
				aes.Clear();
			}
		}

		private static Aes CreateAes(string key)
		{
			Aes aes = Aes.Create();
			SHA256 sha = SHA256.Create();
			aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
			sha.Clear();
			return aes;
		}
	}
}
