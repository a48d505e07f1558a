/*
 * Reads a network adapter's MAC address through WMI and turns it into a string of decimal digits.
 * GetMACNumberPacked takes the first adapter that reports a MAC, strips the colons, and passes the
 * hex text to Hex2DecPack. Hex2DecPack cuts the text into fixed-width packs and joins the decimal
 * value of each pack.
 */
namespace RennoZa.Common.IO {

	using System;
	using System.Management;

	public class Devices {

		//-------------------------------------------------------
		public static string GetMacNumber() {

			System.Text.StringBuilder stb = new System.Text.StringBuilder();

			stb.Append("SELECT MACAddress FROM Win32_NetworkAdapter");

			ObjectQuery query = new ObjectQuery(stb.ToString());
			ManagementObjectSearcher magmnt = new ManagementObjectSearcher(query);
			ManagementObjectCollection moc = magmnt.Get();

			// Returns the first adapter in enumeration order that has a MAC. If none has one, the
			// result is the empty string.
			foreach (ManagementObject mo in moc) {

				if (mo != null && mo["MACAddress"] != null) {

					return mo["MACAddress"].ToString();
				}
			}

			return "";
		}

		//---------------------------------------------------------
		public static string Hex2DecPack(string hexStr, int packSize) {
			
			// Pack sizes above 8 are refused because each pack is parsed into an Int32, whose hex
			// form has at most 8 digits.
			if (0 == packSize 
				|| 8 < packSize 
				|| String.IsNullOrEmpty(hexStr)) {
				
				return null;
			}

			System.Text.StringBuilder stb = new System.Text.StringBuilder();
			string strPack = null;

			// Example with pack size 5: "0A0B0C0D0E" splits into 0A0B0 = 41136 and C0D0E = 789774,
			// giving "41136789774".
			for (int i = 0; i < hexStr.Length / packSize; i++) {

				int beginIdx = i * packSize;
				strPack = hexStr.Substring(beginIdx, packSize);
				int dec = Convert.ToInt32(strPack, 16);

				stb.Append(dec);
			}

			if (1 == hexStr.Length % packSize) {

				int lastPackSize = hexStr.Length % packSize;
				strPack = hexStr.Substring(hexStr.Length - lastPackSize, lastPackSize);
				int lastDec = Convert.ToInt32(strPack, 16);

				stb.Append(lastDec);
			}

			return stb.ToString();
		}

		//---------------------------------------------------------
		public static string Hex2DecPack(string hexStr) {
			
			int defaultPackSize = 5;
			return Hex2DecPack(hexStr, defaultPackSize);
		}

		//---------------------------------------------------------
		public static string GetMACNumberPacked() {

			string mac = GetMacNumber();
			if (null == mac) {

				return null;
			}

			// An empty MAC stays empty here, and Hex2DecPack then returns null.
			mac = mac.Replace(":", "");
			
			mac = Hex2DecPack(mac);
			return mac;
		}
	}
}
