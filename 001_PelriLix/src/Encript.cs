using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace PelriLix
{
	/// <summary>
	/// Turns strings into DES-encrypted bytes and back. Both directions use the same fixed key and
	/// IV, so only output from EncriptData round-trips through DecriptData.
	/// </summary>
	public class Encript
	{

		/// <summary>
		/// Secret key for encrypting and decrypting.
		/// </summary>
		static readonly byte[] m_RgbKey = new byte[] {0, 0, 0, 0, 0, 0, 0, 0};
		/// <summary>
		/// Initial vector
		/// </summary>
		static readonly byte[] m_RgbIV = new byte[] {0, 0, 0, 0, 0, 0, 0, 0};

		/// <summary>
		/// Convert string to byte array
		/// </summary>
		/// <param name="s">String to convert</param>
		/// <returns>Converted string</returns>
		public static byte[] ConvertStringToByteArray(string s)
		{
			// UnicodeEncoding writes two bytes per UTF-16 char, so "ab" becomes 4 bytes. A null
			// string throws.
			byte[] lByteOutPut = (new UnicodeEncoding()).GetBytes(s);
			
			return lByteOutPut;
		}
		
		/// <summary> 
		/// Encrypt received data.
		/// </summary>
		/// <param name="in_Data">Data to encrypt</param>
		/// <returns>Encrypted data</returns>
		public static byte[] EncriptData(string in_Data)
		{
			byte[] lByteArray = ConvertStringToByteArray(in_Data);

			//Create a service object of DES provider,so we can encrypt our string
			DESCryptoServiceProvider lDESCryptoServiceProvider = new DESCryptoServiceProvider();

			//Create a query object which will do the job
			ICryptoTransform lICryptoTransform = lDESCryptoServiceProvider.CreateEncryptor(m_RgbKey, m_RgbIV);

			MemoryStream lMemNew = new MemoryStream();
			
			//Create and link the stream to the new array object
			CryptoStream lCryptoStream = new CryptoStream(lMemNew, lICryptoTransform, CryptoStreamMode.Write);
			
			//Write to stream, perform cryption
			lCryptoStream.Write(lByteArray, 0, lByteArray.Length);
			
			//Close it
			lCryptoStream.Close();

			// Closing first flushes the final padded block. Output is the next multiple of 8: 4
			// bytes gives 8, and 8 gives 16.
			return lMemNew.ToArray();
		}

		/// <summary> 
		/// Decrypt received data
		/// </summary>
		/// <param name="in_Data">Data to decrypt</param>
		/// <returns>Decrypted data</returns>
		public static string DecriptData(byte[] in_Data)
		{
			//Create a service object of DES provider,so we can decrypt our string
			DESCryptoServiceProvider lDESCryptoServiceProvider = new DESCryptoServiceProvider();

			//Create a query object which will do the job
			ICryptoTransform lICryptoTransform = lDESCryptoServiceProvider.CreateDecryptor(m_RgbKey, m_RgbIV);

			MemoryStream lMemNew = new MemoryStream(in_Data);
			
			//Create and link the stream to the new array object
			CryptoStream lCryptoStream = new CryptoStream(lMemNew, lICryptoTransform, CryptoStreamMode.Read);
			
			//Decript data
			string lData;
			// This must be the same encoding as ConvertStringToByteArray. Input with a bad length
			// or padding throws while it is read.
			StreamReader	lStreamReader = new StreamReader(lCryptoStream, new UnicodeEncoding());
			lData = lStreamReader.ReadToEnd();

			return lData;
		}
	}
}
