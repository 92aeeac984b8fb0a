using System;
using System.Security.Cryptography;
using System.Text;

namespace SydeVel.Security
{
	/// <summary>
	/// The repository's ciphers and checksums: TripleDES for the stored connection strings, rule
	/// sets and adapter settings, MD5 and SHA1 for change checksums.
	/// </summary>
	public static class Encryption
	{
		private const string RepositoryPassphrase = "SydeVel.Repository";

		private static TripleDES CreateTripleDES(string passphrase)
		{
			TripleDES des = TripleDES.Create();
			des.Key = MD5(passphrase);
			des.IV = new byte[8];
			des.Mode = CipherMode.CBC;
			des.Padding = PaddingMode.PKCS7;
			return des;
		}

		private static byte[] Transform(ICryptoTransform transform, byte[] data)
		{
			using (transform)
			{
				return transform.TransformFinalBlock(data, 0, data.Length);
			}
		}

		public static byte[] TripleDESEncrypt(string plainText)
		{
			using (TripleDES des = CreateTripleDES(RepositoryPassphrase))
			{
				return Transform(des.CreateEncryptor(), Encoding.ASCII.GetBytes(plainText ?? string.Empty));
			}
		}

		public static byte[] TripleDESDecrypt(byte[] cipher)
		{
			using (TripleDES des = CreateTripleDES(RepositoryPassphrase))
			{
				return Transform(des.CreateDecryptor(), cipher);
			}
		}

		public static byte[] MD5(string text)
		{
			using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
			{
				return md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
			}
		}

		public static string HexedSHA1(string text)
		{
			using (SHA1 sha = SHA1.Create())
			{
				return HexEncoding.BytesToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)));
			}
		}

		/// <summary>Encrypts a property value with the given key, as hex.</summary>
		public static string EncryptProperty(string value, string key)
		{
			using (TripleDES des = CreateTripleDES(key))
			{
				return HexEncoding.BytesToHexString(Transform(des.CreateEncryptor(), Encoding.UTF8.GetBytes(value ?? string.Empty)));
			}
		}

		/// <summary>No hex digits (the '' or ' ' UpdateCatalog stores for a catalog without a key) gives "".</summary>
		public static string DecryptProperty(string value, string key)
		{
			byte[] cipher = HexEncoding.GetBytes(value);
			if (cipher.Length == 0)
			{
				return string.Empty;
			}
			using (TripleDES des = CreateTripleDES(key))
			{
				return Encoding.UTF8.GetString(Transform(des.CreateDecryptor(), cipher));
			}
		}
	}

	public static class HexEncoding
	{
		public static string BytesToHexString(byte[] bytes)
		{
			StringBuilder hex = new StringBuilder(bytes.Length * 2);
			foreach (byte b in bytes)
			{
				hex.Append(b.ToString("X2"));
			}
			return hex.ToString();
		}

		/// <summary>Reads pairs of hex digits; characters that are not hex digits are skipped.</summary>
		public static byte[] GetBytes(string hexString)
		{
			StringBuilder digits = new StringBuilder();
			foreach (char c in hexString ?? string.Empty)
			{
				if (Uri.IsHexDigit(c))
				{
					digits.Append(c);
				}
			}
			byte[] bytes = new byte[digits.Length / 2];
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] = Convert.ToByte(digits.ToString(i * 2, 2), 16);
			}
			return bytes;
		}
	}
}
