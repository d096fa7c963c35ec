// Stand-in for the maker's licence libraries (LorlaLiaLicence / ClicXoftLicence, not available):
// StringEncryption, the symmetric encryption of stored strings (the SMTP password).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LorlaLiaLicence.Licence
{
	/// <summary>AES encryption of a string with a key derived from a pass phrase.
	/// Result: Base64 of salt (16) + IV (16) + cipher text.</summary>
	public static class StringEncryption
	{
		private const int SaltSize = 16;
		private const int Iterations = 10000;

		public static string Encrypt(string text, string passPhrase)
		{
			byte[] salt = new byte[SaltSize];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
			using (Aes aes = CreateAes(passPhrase, salt))
			{
				aes.GenerateIV();
				using (MemoryStream ms = new MemoryStream())
				{
					ms.Write(salt, 0, salt.Length);
					ms.Write(aes.IV, 0, aes.IV.Length);
					using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
						cs.Write(plain, 0, plain.Length);
					}
					return Convert.ToBase64String(ms.ToArray());
				}
			}
		}

		public static string Decrypt(string text, string passPhrase)
		{
			if (string.IsNullOrEmpty(text)) return string.Empty;
			byte[] data = Convert.FromBase64String(text);
			byte[] salt = new byte[SaltSize];
			Array.Copy(data, 0, salt, 0, SaltSize);
			using (Aes aes = CreateAes(passPhrase, salt))
			{
				byte[] iv = new byte[aes.BlockSize / 8];
				Array.Copy(data, SaltSize, iv, 0, iv.Length);
				aes.IV = iv;
				int offset = SaltSize + iv.Length;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					byte[] plain = decryptor.TransformFinalBlock(data, offset, data.Length - offset);
					return Encoding.UTF8.GetString(plain);
				}
			}
		}

		private static Aes CreateAes(string passPhrase, byte[] salt)
		{
			Aes aes = Aes.Create();
			using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(passPhrase ?? string.Empty, salt, Iterations))
				aes.Key = kdf.GetBytes(32);
			return aes;
		}
	}
}

namespace ClicXoftLicence.Licence
{
	/// <summary>The same encryption under the other library's name.</summary>
	public static class StringEncryption
	{
		public static string Encrypt(string text, string passPhrase)
		{
			return LorlaLiaLicence.Licence.StringEncryption.Encrypt(text, passPhrase);
		}

		public static string Decrypt(string text, string passPhrase)
		{
			return LorlaLiaLicence.Licence.StringEncryption.Decrypt(text, passPhrase);
		}
	}
}
