/*
 * Encrypts a string under a password and decrypts it back. Both methods derive the key from the
 * password, salt and iteration count with PBKDF2 (Rfc2898DeriveBytes), run Rijndael in CBC mode
 * with the given initial vector, and carry the ciphertext as Base64 text. Decrypt recovers the
 * text only when the password, salt, iteration count, initial vector and key size all equal the
 * ones Encrypt was given. Both return an empty string for null or empty input, and Decrypt also
 * returns one for bad Base64 or a failed decryption, so an empty result does not show which of
 * these happened.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
	internal class EncryptDecrypt
	{
		/// <summary>This constant string is used as a "salt" value for the PasswordDeriveBytes function calls.
		/// This value should be different between applications.</summary>        
		private const string Salt = "SALT_PLACEHOLDER";

		/// <summary>This constant string is used as a "vector" value for the 
		/// SymmetricAlgorithm.IV property calls. This value should be different between applications.</summary>
		private const string InitialVector = "IV_PLACEHOLDER__";

		public static string Encrypt(string plainText, string password, string salt = Salt, int passwordIterations = 2, string initialVector = InitialVector, int keySize = 256)
		{
			if (string.IsNullOrEmpty(plainText))
			{
				return string.Empty;
			}
			// The initial vector must encode to exactly one cipher block, 16 ASCII bytes for
			// Rijndael's default 128-bit block, or CreateEncryptor throws; Decrypt encodes it and
			// the salt the same way.
			var initialVectorBytes = Encoding.ASCII.GetBytes(initialVector);
			var saltValueBytes = Encoding.ASCII.GetBytes(salt);
			var plainTextBytes = Encoding.UTF8.GetBytes(plainText);

			// First, derive a password bytes from the supplied password.
			// This is using rfc2898.
			var derivedPassword = new Rfc2898DeriveBytes(password, saltValueBytes, passwordIterations);

			// keySize is in bits: 256 gives 32 key bytes and 128 gives 16; Rijndael accepts only
			// 128, 192 or 256 bits.
			var keyBytes = derivedPassword.GetBytes(keySize / 8);

			// Create an encryption object to perform the encryption.
			var symmetricKey = new RijndaelManaged
			                        {
			                        	Mode = CipherMode.CBC
			                        };

			byte[] cipherTextBytes;

			// Start encrypting
			using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, initialVectorBytes))
			{
				using (var memoryStream = new MemoryStream())
				{
					using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
					{
						cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
						// FlushFinalBlock adds the padding and writes the last block, so it has to
						// run before ToArray; with the default PKCS7 padding a 5-byte text gives
						// 16 bytes and a 16-byte text gives 32.
						cryptoStream.FlushFinalBlock();
						cipherTextBytes = memoryStream.ToArray();
					}
				}
			}
			symmetricKey.Clear();

			// Return encoded string
			return Convert.ToBase64String(cipherTextBytes);
		}

		public static string Decrypt(string cipherText, string password, string salt = Salt, int passwordIterations = 2, string initialVector = InitialVector, int keySize = 256)
		{
			if (string.IsNullOrEmpty(cipherText))
			{
				return string.Empty;
			}

			var initialVectorBytes = Encoding.ASCII.GetBytes(initialVector);
			var saltValueBytes = Encoding.ASCII.GetBytes(salt);
			try
			{
				// Decode the encoded string, so we get a byte array to decrypt
				var cipherTextBytes = Convert.FromBase64String(cipherText);

				// Re-create password bytes from the supplied password.
				// This is using rfc2898.
				var derivedPassword = new Rfc2898DeriveBytes(password, saltValueBytes, passwordIterations);

				var keyBytes = derivedPassword.GetBytes(keySize / 8);

				// Create decryption object to perform the decryption.
				var symmetricKey = new RijndaelManaged
				                        {
				                        	Mode = CipherMode.CBC
				                        };

				// Use a stream to write the decrypted
				// text bytes to a buffer (we assume that the plain text is shorter then the encoded string!)
				var plainTextBytes = new byte[cipherTextBytes.Length];

				int byteCount;
				using (var memoryStream = new MemoryStream(cipherTextBytes))
				{
					// Start decrypting.
					using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, initialVectorBytes))
					{
						using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
						{
							// The buffer is as long as the ciphertext, and padding makes that
							// longer than the plaintext, so byteCount marks where the real text
							// ends and the rest of the buffer is ignored.
							byteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
						}
					}
				}
				symmetricKey.Clear();
				return Encoding.UTF8.GetString(plainTextBytes, 0, byteCount);
			}
			// If exception is intercepted, then the cypher text or password are corrupt.
			catch (FormatException)
			{
				return string.Empty;
			}
			catch (CryptographicException)
			{
				return string.Empty;
			}
		}
	}
}
