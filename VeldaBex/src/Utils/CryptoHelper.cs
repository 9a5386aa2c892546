using System;
using System.Text;
using VeldaBex.Algorithms;

namespace VeldaBex.Utils
{
	/// <summary>
	/// Cryptograph helper.
	/// </summary>
	public static class CryptoHelper
	{
		#region Private members
		/// <summary>
		/// The same key pair is used for every call, so text encrypted anywhere with this helper
		/// can be decrypted by any caller of it.
		/// </summary>
		private static readonly string Key = "<CRYPTO_KEY_PLACEHOLDER>";
		private static readonly string Value = "<CRYPTO_VALUE_PLACEHOLDER>";
		#endregion

		#region Public methods
		/// <summary>
		/// Encyrpt the text
		/// </summary>
		/// <param name="plainText">Text to encrpyt</param>
		/// <returns>Encrypted text</returns>
		public static string Encrypt(string plainText)
		{
			using (Cryptograph tc = new Cryptograph(Key, Value))
			{
				return tc.Encrypt(plainText);
			}
		}

		/// <summary>
		/// Decrypt the encrypted text
		/// </summary>
		/// <param name="cipherText">Encrypted text</param>
		/// <returns>Plain text</returns>
		public static string Decrypt(string cipherText)
		{
			using (Cryptograph tc = new Cryptograph(Key, Value))
			{
				return tc.Decrypt(cipherText);
			}
		}

		/// <summary>
		/// Encode a string with BASE64 algorithm
		/// </summary>
		/// <param name="code">String to encode</param>
		/// <returns>Encoded string</returns>
		public static string EncodeBase64(string code)
		{
			string enCode = string.Empty;
			try
			{
				// Encodes UTF-16 bytes, so DecodeBase64 must use the same encoding; "A" becomes
				// "QQA=".
				byte[] bytes = Encoding.Unicode.GetBytes(code);
				enCode = Convert.ToBase64String(bytes);
			}
			catch
			{
				// On failure, such as a null input, the input is returned unchanged instead of
				// throwing.
				enCode = code;
			}
			return enCode;
		}

		/// <summary>
		/// Decoode a BASE64-encoded string
		/// </summary>
		/// <param name="code">Encoded string</param>
		/// <returns>Decoded string</returns>
		public static string DecodeBase64(string code)
		{
			if (code == null)
			{
				return null;
			}
			if (code == string.Empty)
			{
				return code;
			}
			string deCode = string.Empty;
			try
			{
				byte[] bytes = Convert.FromBase64String(code);
				deCode = Encoding.Unicode.GetString(bytes);
			}
			catch
			{
				// Input that is not valid Base64 is returned as is, so callers cannot tell decoded
				// text from undecoded text.
				deCode = code;
			}
			return deCode;
		}
		#endregion
	}
}
