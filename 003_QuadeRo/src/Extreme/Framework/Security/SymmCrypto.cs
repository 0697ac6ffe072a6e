/*
 * Turns strings into Base64 ciphertext and back with one .NET symmetric provider per instance:
 * TripleDES, unless a SymmProvEnum picks DES, RC2 or Rijndael. Constructors and setters store the
 * key and IV as raw ASCII bytes. Each Encrypting or Decrypting call writes either those stored
 * bytes or its own arguments onto the shared provider before building a transform. Lengths are
 * never adjusted, so the strings must already have a size the chosen algorithm accepts, or
 * assigning Key or IV throws.
 */
using System;
using System.IO; 
using System.Text;
using System.Security.Cryptography;

namespace Extreme.Framework.Security
{
public class SymmCrypto
	{

		#region Fields
		private SymmetricAlgorithm mobjCryptoService;
		/// <summary>
		/// Key and IV bytes used by the one-argument Encrypting and Decrypting; the three-argument
		/// overloads leave them untouched.
		/// </summary>
		private System.Byte[] encKey = null;
		private System.Byte[] encIV = null;
		private const System.String DEFAULT_ENCRYPTON_KEY = "<DEFAULT_ENCRYPTION_KEY>"; 
		/// <summary>
		/// Eight ASCII characters, giving the eight-byte IV that DES, RC2 and TripleDES need for
		/// their 64-bit block.
		/// </summary>
		private const System.String DEFAULT_ENCRYPTON_IV = "Wal34re1";
		#endregion Fields

		#region Properties

		
		public System.String EncKey
		{
			set
			{
				// The setter is ignored only when an enum constructor got a value outside its four
				// cases and left no provider.
				if (mobjCryptoService != null)
				{
					 encKey = GetLegalKey(value);
				}
			}
		}

		public System.String EncIV
		{
			set
			{
				if (mobjCryptoService != null)
				{
					 encIV = GetLegalIV(value);
				}
			}
		}
		/// <summary>
		/// Swaps the provider but keeps encKey and encIV, so they must suit the new algorithm; an
		/// unlisted value leaves the old provider in place.
		/// </summary>
		public SymmProvEnum MobjCryptoService
		{
			set
			{
				switch (value)
				{
					case SymmProvEnum.DES :
						mobjCryptoService = new DESCryptoServiceProvider();
						break;
					case SymmProvEnum.RC2 :
						mobjCryptoService = new RC2CryptoServiceProvider();
						break;
					case SymmProvEnum.Rijndael :
						mobjCryptoService = new RijndaelManaged();
						break;
					case SymmProvEnum.TripleDES :
						mobjCryptoService = new TripleDESCryptoServiceProvider();
						break;

				}
			}
		}
		#endregion Properties		
		#region Constructors

		public SymmCrypto()
		{
			mobjCryptoService = new TripleDESCryptoServiceProvider();
			encKey = GetLegalKey(SymmCrypto.DEFAULT_ENCRYPTON_KEY);
			encIV = GetLegalIV(SymmCrypto.DEFAULT_ENCRYPTON_IV);
		}


		public SymmCrypto(String encKey, String encIV)
		{
			mobjCryptoService = new TripleDESCryptoServiceProvider();
			this.encKey = GetLegalKey(encKey);
			this.encIV = GetLegalIV(encIV);
		}
		public SymmCrypto(String encKey)
		{
			mobjCryptoService = new TripleDESCryptoServiceProvider();
			this.encKey = GetLegalKey(encKey);
			encIV = GetLegalIV(SymmCrypto.DEFAULT_ENCRYPTON_IV);
		}

		public SymmCrypto(SymmProvEnum NetSelected)
		{
			switch (NetSelected)
			{
				case SymmProvEnum.DES :
					mobjCryptoService = new DESCryptoServiceProvider();
					break;
				case SymmProvEnum.RC2 :
					mobjCryptoService = new RC2CryptoServiceProvider();
					break;
				case SymmProvEnum.Rijndael :
					mobjCryptoService = new RijndaelManaged();
					break;
				case SymmProvEnum.TripleDES :
					mobjCryptoService = new TripleDESCryptoServiceProvider();
					break;
			}
			encKey = GetLegalKey(SymmCrypto.DEFAULT_ENCRYPTON_KEY);
			encIV = GetLegalIV(SymmCrypto.DEFAULT_ENCRYPTON_IV);

		}

		public SymmCrypto(SymmProvEnum NetSelected, String encKey, String encIV)
		{
			switch (NetSelected)
			{
				case SymmProvEnum.DES :
					mobjCryptoService = new DESCryptoServiceProvider();
					break;
				case SymmProvEnum.RC2 :
					mobjCryptoService = new RC2CryptoServiceProvider();
					break;
				case SymmProvEnum.Rijndael :
					mobjCryptoService = new RijndaelManaged();
					break;
				case SymmProvEnum.TripleDES :
					mobjCryptoService = new TripleDESCryptoServiceProvider();
					break;
			}
			this.encKey = GetLegalKey(encKey);
			this.encIV = GetLegalIV(encIV);
		}
		#endregion Constructors		
		#region Methods
		private System.Byte[] GetLegalIV(String IV)
		{
			// ASCII maps each character to one byte and turns non-ASCII characters into '?', so a
			// 16-character string yields 16 bytes.
			System.Byte[] array = System.Text.Encoding.ASCII.GetBytes(IV);
			  
			return array;
		}

		private System.Byte[] GetLegalKey(String Key)
		{
			System.Byte[] array = System.Text.Encoding.ASCII.GetBytes(Key);
			return array;
		}


		public System.String Encrypting(String Source, String Key, String IV)
		{
			System.Byte[] bIn = System.Text.Encoding.ASCII.GetBytes(Source);
			System.IO.MemoryStream ms = new MemoryStream();
			System.Byte[] bKey = GetLegalKey(Key);
			System.Byte[] bIV = GetLegalIV(IV);
  
			mobjCryptoService.Key = bKey;
			mobjCryptoService.IV = bIV;
			ICryptoTransform encrypto = mobjCryptoService.CreateEncryptor();
  
			CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);
			cs.Write(bIn, 0, bIn.Length);
			// FlushFinalBlock adds the padding block; without it the last partial block never
			// reaches the stream. With PKCS7 and an 8-byte block, a 5-byte input becomes 8 bytes
			// and 12 Base64 characters.
			cs.FlushFinalBlock();
			System.Byte[] bOut = ms.GetBuffer();
  
			// GetBuffer returns the whole internal array, which can be larger than the data, so
			// only ms.Length bytes are encoded.
			return Convert.ToBase64String(bOut, 0, ((int) ms.Length));
		}

		public System.String Encrypting(String Source)
		{
			System.Byte[] bIn = System.Text.Encoding.ASCII.GetBytes(Source);
			System.IO.MemoryStream ms = new MemoryStream();
			mobjCryptoService.Key = encKey;
			mobjCryptoService.IV = encIV;
			ICryptoTransform encrypto = mobjCryptoService.CreateEncryptor();
  
			CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);
			cs.Write(bIn, 0, bIn.Length);
			cs.FlushFinalBlock();
			System.Byte[] bOut = ms.GetBuffer();
  
			return Convert.ToBase64String(bOut, 0, ((int) ms.Length));
		}
  
		public System.String Decrypting(System.String Source, System.String Key, System.String IV)
		{
			System.Byte[] bIn = System.Convert.FromBase64String(Source);
			System.IO.MemoryStream ms = new MemoryStream(bIn, 0, bIn.Length);
			System.Byte[] bKey = GetLegalKey(Key);
			// GetLegalKey and GetLegalIV both return the plain ASCII bytes, so the IV still comes
			// out as the bytes of IV.
			System.Byte[] bIV = GetLegalKey(IV);
  
			mobjCryptoService.Key = bKey;
			mobjCryptoService.IV = bIV;
			ICryptoTransform encrypto = mobjCryptoService.CreateDecryptor();
  
			CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Read);
			StreamReader sr = new StreamReader(cs);
  
			// StreamReader decodes as UTF-8 by default, which reads the ASCII bytes written by
			// Encrypting unchanged; a wrong key or IV usually surfaces here as a padding
			// exception.
			return sr.ReadToEnd();
		}
  
		public System.String Decrypting(System.String Source)
		{
			
			System.Byte[] bIn = System.Convert.FromBase64String(Source);

			mobjCryptoService.Key = encKey;
			mobjCryptoService.IV = encIV;
			System.IO.MemoryStream ms = new MemoryStream(bIn, 0, bIn.Length);
			ICryptoTransform encrypto = mobjCryptoService.CreateDecryptor();
  
			CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Read);
			StreamReader sr = new StreamReader(cs);
  
			return sr.ReadToEnd();
		}
		#endregion Methods
	}
 }
