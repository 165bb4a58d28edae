// Stand-in for the management server (see the README's stand-ins): how it encrypts the passwords
// it puts into the configuration, the counterpart of the streaming server's AES.DecryptIvisString.
// Format "ect1;" + Base64(salt1 | salt2 | IV | AES-CBC(nonce | UTF-8 text) | HMAC-SHA256), with
// the AES and HMAC keys derived (HKDF-SHA256) from the salts and the shared key material.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ManagementServerStandIn
{
    public static class IvisCrypt
    {
        private const int saltSize = 64;
        private const string encryptionTypeStr = "ect1;";
        private static readonly byte[] encryptionTypeBytes = Encoding.UTF8.GetBytes(encryptionTypeStr);

        /// <summary>
        /// The key material both sides share (the streaming server's AES key).
        /// </summary>
        public static byte[] KeyMaterial = new byte[32];

        public static string EncryptIvisString(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            using (MemoryStream msg = new MemoryStream())
            using (RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider())
            {
                byte[] salt = new byte[saltSize];
                rnd.GetNonZeroBytes(salt);
                msg.Write(salt, 0, salt.Length);
                byte[] aesKey = Hkdf(salt, KeyMaterial, encryptionTypeBytes);
                rnd.GetNonZeroBytes(salt);
                msg.Write(salt, 0, salt.Length);
                byte[] hmacKey = Hkdf(salt, KeyMaterial, encryptionTypeBytes);
                byte[] nonce = new byte[16];
                rnd.GetNonZeroBytes(nonce);

                using (AesManaged aes = new AesManaged { Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7, Key = aesKey })
                {
                    aes.GenerateIV();
                    msg.Write(aes.IV, 0, aes.IV.Length);
                    using (ICryptoTransform enc = aes.CreateEncryptor())
                    {
                        byte[] plain = new byte[nonce.Length + Encoding.UTF8.GetByteCount(text)];
                        nonce.CopyTo(plain, 0);
                        Encoding.UTF8.GetBytes(text, 0, text.Length, plain, nonce.Length);
                        byte[] cipher = enc.TransformFinalBlock(plain, 0, plain.Length);
                        msg.Write(cipher, 0, cipher.Length);
                    }
                }

                // The MAC covers everything written so far followed by the type string.
                msg.Write(encryptionTypeBytes, 0, encryptionTypeBytes.Length);
                byte[] mac;
                using (HMACSHA256 hmac = new HMACSHA256(hmacKey))
                {
                    mac = hmac.ComputeHash(msg.ToArray());
                }
                msg.SetLength(msg.Length - encryptionTypeBytes.Length);
                msg.Write(mac, 0, mac.Length);
                return encryptionTypeStr + Convert.ToBase64String(msg.ToArray());
            }
        }

        private static byte[] Hkdf(byte[] salt, byte[] keyMaterial, byte[] info)
        {
            byte[] prk;
            using (HMACSHA256 hmac = new HMACSHA256(salt))
            {
                prk = hmac.ComputeHash(keyMaterial);
            }
            using (HMACSHA256 hmac = new HMACSHA256(prk))
            {
                byte[] infoAndCounter = new byte[info.Length + 1];
                info.CopyTo(infoAndCounter, 0);
                infoAndCounter[info.Length] = 1;
                return hmac.ComputeHash(infoAndCounter);
            }
        }
    }
}
