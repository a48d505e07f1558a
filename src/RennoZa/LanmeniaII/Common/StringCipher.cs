/*
 * Encrypts and decrypts strings with Rijndael in CBC mode, using a 32-byte key that
 * PasswordDeriveBytes derives from the pass phrase without salt, and an IV taken from a constant
 * string. Encrypt returns Base64, and EncryptPath further rewrites that Base64 so it can serve as
 * a file name. Decrypt reverses Encrypt when given the same pass phrase, because the unsalted
 * derivation reproduces the same key.
 */
namespace RennoZa.LanmeniaII.Common {
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;

    public static class StringCipher {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncryptPath(string plainText, string passPhrase) {
            // The IV bytes come from UTF-8 here but from ASCII in Decrypt, and the two encodings
            // give equal bytes only while the constant holds ASCII characters.
            byte[] keyBytes = Encoding.UTF8.GetBytes("IV_PLACEHOLDER16");
            byte[] buffer2 = Encoding.UTF8.GetBytes(plainText);
            PasswordDeriveBytes bytes2 = new PasswordDeriveBytes(passPhrase, null);
            byte[] rgbKey = bytes2.GetBytes(0x20);
            RijndaelManaged managed = new RijndaelManaged();
            managed.Mode = CipherMode.CBC;
            ICryptoTransform transform = managed.CreateEncryptor(rgbKey, keyBytes);
            MemoryStream stream = new MemoryStream();
            CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write);
            stream2.Write(buffer2, 0, buffer2.Length);
            // FlushFinalBlock writes the last padded block; reading the MemoryStream before this
            // call would lose the tail of the ciphertext.
            stream2.FlushFinalBlock();
            byte[] inArray = stream.ToArray();
            stream.Close();
            stream2.Close();
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
            string str = Convert.ToBase64String(inArray);
            int num2 = 0;
            // Each invalid file-name character found in the Base64 text is replaced by its
            // character code between underscores, so '/' becomes "_47_" wherever '/' is in the
            // invalid set.
            for (int i = 0; i < invalidFileNameChars.Length; i++) {
                if (str.Contains<char>(invalidFileNameChars[i])) {
                    num2++;
                    str = str.Replace(invalidFileNameChars[i].ToString(), "_" + ((int)invalidFileNameChars[i]).ToString() + "_");
                }
            }
            // The count of distinct characters replaced is appended, so Base64 "ab/c" with only
            // '/' invalid ends as "ab_47_c1", and the result is no longer plain Base64.
            if (num2 != 0) {
                str = str + num2;
            }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Encrypt(string plainText, string passPhrase) {
            byte[] keyBytes = Encoding.UTF8.GetBytes("IV_PLACEHOLDER16");
            byte[] buffer2 = Encoding.UTF8.GetBytes(plainText);
            PasswordDeriveBytes bytes2 = new PasswordDeriveBytes(passPhrase, null);
            byte[] rgbKey = bytes2.GetBytes(0x20);
            RijndaelManaged managed = new RijndaelManaged();
            managed.Mode = CipherMode.CBC;
            ICryptoTransform transform = managed.CreateEncryptor(rgbKey, keyBytes);
            MemoryStream stream = new MemoryStream();
            CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write);
            stream2.Write(buffer2, 0, buffer2.Length);
            stream2.FlushFinalBlock();
            byte[] inArray = stream.ToArray();
            stream.Close();
            stream2.Close();
            return Convert.ToBase64String(inArray);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Decrypt(string cipherText, string passPhrase) {
            byte[] keyBytes = Encoding.ASCII.GetBytes("IV_PLACEHOLDER16");
            byte[] buffer2 = Convert.FromBase64String(cipherText);
            PasswordDeriveBytes bytes2 = new PasswordDeriveBytes(passPhrase, null);
            byte[] rgbKey = bytes2.GetBytes(0x20);
            RijndaelManaged managed = new RijndaelManaged();
            managed.Mode = CipherMode.CBC;
            ICryptoTransform transform = managed.CreateDecryptor(rgbKey, keyBytes);
            MemoryStream stream = new MemoryStream(buffer2);
            CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Read);
            // The plaintext is never longer than the ciphertext because CBC padding only adds
            // bytes, so a buffer of the cipher length is large enough; num2 gives the count of
            // bytes actually decoded.
            byte[] buffer3 = new byte[buffer2.Length];
            int num2 = stream2.Read(buffer3, 0, buffer3.Length);
            stream.Close();
            stream2.Close();
            return Encoding.UTF8.GetString(buffer3, 0, num2);
        }
    }
}
