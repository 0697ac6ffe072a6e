using System;
using System.Security.Cryptography;

namespace QuadeRo {
	/// <summary>
	/// RC4 symmetric stream cipher.
	/// </summary>
	public class RC4EncryptorDecryptor	{

		/// <summary>
		/// kep holds the key repeated out to 256 entries. s is the permutation, and every byte
		/// processed changes it.
		/// </summary>
		private int[] kep = new int[256];
		private int[] s = new int[256];

		/// <summary>
		/// pw must hold at least one byte, because pw[0] is read and an empty array throws.
		/// </summary>
		public	RC4EncryptorDecryptor(byte[] pw) {
			initRC4DataStructs(pw);
		}

		// The symmetric encryption is done by XORing each byte of the
		// plain or cipher text with the 255st byte or random byte generated
		// by randomly permuting the vector.
		public byte[] encryptDecryptString(byte[] baData) {
			// i and j restart at 0 on each call while s keeps its state, so decrypt with a fresh
			// instance built from the same key.
			int i = 0;
			int j = 0;
			
			byte[] baEncryptData = new byte[baData.Length];
			for(int k = 0; k < baData.Length; k++) {
				baEncryptData[k] = encryptDecryptByte(baData[k], ref i, ref j);
			}
			return baEncryptData;
		}

		// The symmetric encryption is done by XORing each byte of the
		// plain or cipher text with the 255st byte or random byte generated
		// by randomly permuting the vector.
		private byte encryptDecryptByte(byte bData, ref int i, ref int j) {
			i = (i + 1) % 256;
			j = (j + s[i]) % 256;
			int temp = s[i];
			s[i] = s[j];
			s[j] = temp;

			int t = s[(s[i] + s[j]) % 256];
			// bData ^ t stays within 0..255, so the conversion cannot overflow.
			return Convert.ToByte(bData ^ t);
		}


		private void initRC4DataStructs(byte[] pw) {
			int i = 0;
			int j = 0;
			for(i = 0; i < 256; i++, j++) {
				if(j >= pw.Length) {
					j = 0;
				}
				kep[i] = pw[j];
			}
	
			for(i = 0; i < 256; i++) {
				s[i] = i;
			}
	
			j = 0;
	
			for(i = 0; i < 256; i++) {
				j = (j + s[i] + kep[i]) % 256;
				int temp = s[i];
				s[i] = s[j];
				s[j] = temp;
			}
		}
	}
}
