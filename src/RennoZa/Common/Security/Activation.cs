/*
 * Derives an eight-character activation code from a device identifier and a key. The two are
 * joined with a fixed suffix and hashed with SHA-1, and the hash is written as lowercase hex with
 * every '0' removed. The code is the eight characters starting at the offset given by the
 * identifier's last digit.
 */
namespace RennoZa.Common.Security {

	using System;
	using System.Security.Cryptography;
	using System.Text;

	public class Activation {

		//------------------------------------------------------------------
		public static string CalculateIAC(string imei, string key) {

			try {

				string toHash = string.Format("{0}{1}", imei, key);

				toHash = string.Format("{0}ACTIVATION_SALT_PLACEHOLDER", toHash);

				byte[] toHashBytes = ASCIIEncoding.ASCII.GetBytes(toHash);
				byte[] hashedBytes;
				SHA1 hash = new SHA1Managed();
				hashedBytes = hash.ComputeHash(toHashBytes);
				toHash = BitConverter.ToString(hashedBytes);

				toHash = toHash.Replace("-", "");
				toHash = toHash.ToLower();
				toHash = toHash.Replace("0", "");

				// An identifier ending in 7 starts the code at index 7. A non-digit last
				// character, a null or empty identifier, or a hex string shortened below index + 8
				// by the zero removal throws, and the catch then returns an empty string.
				string smallNum = imei.Substring(imei.Length - 1, 1);

				int index = int.Parse(smallNum);

				string numb = toHash.Substring(index, 8);

				return numb;
			}
			catch (Exception) {

				return "";
			}
		}
	}
}
