using System;
using System.IO;
using System.Media;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ServiceManager
{
    /// <summary>
    /// This class encrypts and decrypts a string using 256-bit AES encryption.
    /// </summary>
    public class AES
    {
        //#############################################################################

        protected class AESAlgo
        {
            /// <summary>
            /// Each new AESAlgo gets fresh arrays, so when a caller clears Key with DestroyArray,
            /// later instances are not affected.
            /// </summary>
            public byte[] Key;

            public byte[] IV;

            /// <summary>
            /// Key is 32 bytes, which is an AES-256 key and also the length HKDF_SHA256 requires as
            /// input key material; IV is 16 bytes, one AES block.
            /// </summary>
            public AESAlgo()
            {               
                // placeholder: supply the real 32-byte key
                this.Key = new byte[32];
                // placeholder: supply the real 16-byte initialization vector
                this.IV = new byte[16];
            }
        }

        //#############################################################################

        private static string DecryptBase64Password(string encString)
        {
            try
            {               
                byte[] decoded = Convert.FromBase64String(encString);
                return Encoding.UTF8.GetString(decoded);
            }
            catch (Exception exc)
            {
                // On malformed Base64 a message box shows the input and the error, and the empty
                // string returned lets the caller carry on.
                MessageBox.Show(
                    string.Format("AES.DecryptBase64Password: '{0}'\r\nException: {1}", encString, exc.Message),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1
                );
                return string.Empty;
            }
        }

        /// <summary>
        /// Encrypts with AesManaged's default mode and padding, CBC and PKCS7, using the given key
        /// and IV, and returns the raw cipher bytes. Null or empty text, key or IV throws
        /// ArgumentNullException, including when the text is empty rather than null.
        /// </summary>
        private static byte[] EncryptStringToBytes(string plainText, AESAlgo aesAlgo)
        {

            if (plainText == null || plainText.Length <= 0)
            {
                throw new ArgumentNullException("plainText");
            }

            if (aesAlgo.Key == null || aesAlgo.Key.Length == 0)
            {
                throw new ArgumentNullException("Key");
            }

            if (aesAlgo.IV == null || aesAlgo.IV.Length == 0)
            {
                throw new ArgumentNullException("IV");
            }

            byte[] encrypted;

            using (AesManaged aesAlg = new AesManaged())
            {
                aesAlg.Key = aesAlgo.Key;
                aesAlg.IV = aesAlgo.IV;

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        // A StreamWriter built on a stream writes UTF-8 without a byte order mark
                        // by default.
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(plainText);
                        }

                        // This reads the result after the writer's using block. Disposing the
                        // writer closes the CryptoStream, which writes the final padded block, and
                        // MemoryStream.ToArray still works after the stream is closed. For
                        // example, 5 text bytes pad to one 16-byte block.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }

            return encrypted;
        }

        /// <summary>
        /// Reverses EncryptStringToBytes when given the same key and IV. A wrong key or damaged
        /// data usually fails the padding check and throws, and DecryptString catches that.
        /// </summary>
        private static string DecryptStringFromBytes(byte[] cipherText, AESAlgo aesAlgo)
        {
            if (cipherText == null || cipherText.Length == 0)
            {
                throw new ArgumentNullException("cipherText");
            }

            if (aesAlgo.Key == null || aesAlgo.Key.Length == 0)
            {
                throw new ArgumentNullException("Key");
            }

            if (aesAlgo.IV == null || aesAlgo.IV.Length == 0)
            {
                throw new ArgumentNullException("IV");
            }

            string plaintext = null;

            using (AesManaged aesAlg = new AesManaged())
            {
                aesAlg.Key = aesAlgo.Key;
                aesAlg.IV = aesAlgo.IV;

                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            // ReadToEnd reads until the CryptoStream ends, and the padding is
                            // removed when the final block is decrypted.
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            return plaintext;
        }

        /// <summary>
        /// Base64-encodes the bytes from EncryptStringToBytes. Any exception, including the
        /// ArgumentNullException for empty text, becomes a message box and an empty string.
        /// </summary>
        private static string EncryptString(string plainText, AESAlgo aesAlgo)
        {
            try
            {
                using (AesManaged myAes = new AesManaged())
                {
                    myAes.Mode = System.Security.Cryptography.CipherMode.CBC;
                    return Convert.ToBase64String(EncryptStringToBytes(plainText, aesAlgo));
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    string.Format("AES.EncryptString: '{0}'\r\nException: {1}", plainText, exc.Message),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1
                );
                return string.Empty;
            }
        }

        private static string DecryptString(string encString, AESAlgo aesAlgo)
        {
            // Null or empty input returns an empty string before any decoding, so decrypting an
            // empty value gives "" rather than an error.
            if (string.IsNullOrEmpty(encString))
                return string.Empty;

            try
            {
                // Base64 decoding and decryption both sit inside the try, so malformed text and a
                // wrong key end the same way.
                return DecryptStringFromBytes(Convert.FromBase64String(encString), aesAlgo);
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    string.Format("AES.DecryptString: '{0}'\r\nException: {1}", encString, exc.Message),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1
                );
                return string.Empty;
            }
        }
        /// <summary>
        /// Null or empty text comes back unchanged, so null stays null. With base64 set, the text
        /// is Base64-decoded first. If that decode fails, the empty result makes EncryptString fail
        /// too, which gives an empty string after two message boxes.
        /// </summary>
        public static string EncryptPasswordString(string plainText, bool base64 = false)
        {
            if (string.IsNullOrEmpty(plainText))
                return plainText;
            if (base64)
                plainText = DecryptBase64Password(plainText);
            AESAlgo algo = new AESAlgo();
            return EncryptString(plainText, algo);
        }

        public static string DecryptPasswordString(string encString)
        {
            // Builds a new AESAlgo for the key and IV, just as EncryptPasswordString does, so both
            // directions use whatever the AESAlgo constructor sets.
            AESAlgo algo = new AESAlgo();
            return DecryptString(encString, algo);
        }

        /// <summary>
        /// Returns "" for null or empty input; otherwise returns Base64 of the UTF-8 bytes, which
        /// DecryptBase64Password reverses. For example, "abc" gives "YWJj".
        /// </summary>
        public static string ObfuscatePassword(string plainText)
        {
            if (plainText == null || plainText.Length <= 0)
            {
                return string.Empty;
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
        }
        public static bool IsBase64(string base64String)
        {
            // The length check comes first: Base64 text with its spaces removed has a length that
            // is a multiple of four, so "abc" returns false without any decode attempt. Null input
            // throws from Replace instead of returning false.
            if (base64String.Replace(" ", "").Length % 4 != 0)
            {
                return false;
            }

            try
            {
                // Malformed input that passes the length check, such as a bad character in a
                // correctly sized string, throws here and gives false.
                Convert.FromBase64String(base64String);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns Base64 of the 32-byte SHA-256 hash of the password bytes followed by the salt
        /// bytes, with the salt itself appended after the hash. To check a password, decode a
        /// stored value, pass the bytes after its first 32 as existingSalt, and compare the
        /// results. For example, a 10-byte salt gives 42 bytes, which is 56 Base64 characters.
        /// </summary>
        public static string CreateHashedPassword(string password, byte[] existingSalt = null)
        {
            byte[] buf;
            if (existingSalt == null)
            {
                // Salt of 8 to 15 bytes
                buf = new byte[new Random().Next(8, 16)];

                // Fill the array with Random numbers of type RNGCryptoServiceProvider
                (new RNGCryptoServiceProvider()).GetNonZeroBytes(buf); // Fills the array with Random bytes
            }
            else
            {
                // A given salt is used as is, whatever its length, so the salt stays 8 to 15 bytes
                // only when the caller reuses one this method made.
                buf = existingSalt;
            }
            // A null password makes GetBytes throw ArgumentNullException.
            byte[] pass = Encoding.UTF8.GetBytes(password);                           // Turn the password into an array

            // Concat the bytes of the salt and the password into one array of bytes
            byte[] concat = new byte[pass.Length + buf.Length];
            pass.CopyTo(concat, 0);                             // Copies the data from pass to concat
            buf.CopyTo(concat, pass.Length);                   // Copies the data from buf to concat, starting with the index after the pass is copied

            // Hash the concatenated bytes and concat the hash and the salt bytes
            SHA256Managed sha256 = new SHA256Managed();
            byte[] sha256hash = sha256.ComputeHash(concat);
            byte[] hashedAndSalted = new byte[sha256hash.Length + buf.Length];
            sha256hash.CopyTo(hashedAndSalted, 0);     // Copies the data from sha256hash to hashedAndSalted
            buf.CopyTo(hashedAndSalted, sha256hash.Length);    // Copies the data from buf to hashedAndSalted with starting index of the number of bytes copied from sha256hash

            // Return a string derived from the hashedAndSalted array
            return Convert.ToBase64String(hashedAndSalted);
        }

        /// <summary>
        /// Before Base64, the layout is: first salt (64 bytes, for the AES key), second salt (64
        /// bytes, for the HMAC key), IV (16 bytes), the ciphertext of a 16-byte random nonce
        /// followed by the UTF-8 message, and a 32-byte HMAC tag; the result is prefixed with
        /// "ect1;". Null or empty input returns null, and failure returns "". For example, "abc"
        /// gives 19 plain bytes and 32 cipher bytes, so 208 bytes in all and 280 Base64 characters
        /// after the prefix.
        /// </summary>
        public static string EncrypMgmCommunicatPassword(string msg)
        {
            if (string.IsNullOrEmpty(msg))
                return null;
            byte[] iKeyMaterial = null;
            byte[] key = null;
            byte[] data = null;
            try
            {
                using (MemoryStream tmpmsgStream = new MemoryStream())
                {
                    // nonce of 16 bytes
                    byte[] nonce = new byte[16];
                    // fill iKeyMaterial with pre-defined values
                    iKeyMaterial = new AESAlgo().Key;
                    using (RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider())
                    {
                        // fill salt with random bytes
                        byte[] salt = new byte[encryption_indicator_salt_size];
                        // One salt array holds both salts, but each is written to the stream
                        // before the array is refilled, so the two salts land in order.
                        rnd.GetNonZeroBytes(salt);
                        tmpmsgStream.Write(salt, 0, salt.Length);

                        // derive the 256 bits aes key from salt and iKeyMaterial
                        key = HKDF_SHA256(salt, iKeyMaterial, encryptionTypeBytes);

                        // fill salt with new random bytes
                        rnd.GetNonZeroBytes(salt);
                        tmpmsgStream.Write(salt, 0, salt.Length);

                        // derive the 256 bits hmac key from salt and iKeyMaterial
                        data = HKDF_SHA256(salt, iKeyMaterial, encryptionTypeBytes);

                        // The input key material is not needed once both keys are derived, so it
                        // is zeroed here; since each AESAlgo is new, this clears only this call's
                        // copy.
                        DestroyArray(ref iKeyMaterial);

                        // fill nonce of 16 bytes with random bytes
                        rnd.GetNonZeroBytes(nonce);
                    }

                    // encrypt data using aes then write iv and encrypted message to tmpmsgStream
                    using (AesManaged aes = CreateChiper())
                    {
                        aes.Key = key;
                        // GenerateIV gives a random IV on each call, so, together with the random
                        // salts and nonce, the same message encrypts differently every time.
                        aes.GenerateIV(); // IV initialization vector
                        // note that for each encrypted chunk must use a different iv
                        using (MemoryStream tmpencStream = new MemoryStream())
                        {
                            using (ICryptoTransform enc = aes.CreateEncryptor())
                            using (CryptoStream str = new CryptoStream(tmpencStream, enc, CryptoStreamMode.Write))
                            {
                                // The nonce goes in front of the message inside the encrypted
                                // body, and DecryptIvisString strips these first 16 bytes.
                                str.Write(nonce, 0, nonce.Length);
                                byte[] bmsg = Encoding.UTF8.GetBytes(msg);
                                str.Write(bmsg, 0, bmsg.Length);
                                // FlushFinalBlock pads and writes the last block before
                                // tmpencStream is read, so the ciphertext is complete; its length
                                // is the nonce plus the message, rounded up to a multiple of 16.
                                str.FlushFinalBlock();

                                // write the initialization vector after the salts
                                byte[] buf = aes.IV;
                                // The IV is written after the two salts and before the ciphertext,
                                // matching the offsets DecryptIvisString reads.
                                tmpmsgStream.Write(buf, 0, buf.Length);

                                // put the encrypted data in the next bytes
                                buf = tmpencStream.ToArray();
                                tmpmsgStream.Write(buf, 0, buf.Length);
                            }
                        }
                    }

                    // append the encryption type for the hash computation
                    tmpmsgStream.Write(encryptionTypeBytes, 0, encryptionTypeBytes.Length);

                    // compute the message hash and write it in the last 32 bytes
                    tmpmsgStream.Seek(0, SeekOrigin.Begin);
                    // compute hmac
                    using (HMACSHA256 hmacsha256 = new HMACSHA256(data))
                    {
                        // ComputeHash reads the stream from its current position, which is why the
                        // stream is first rewound to the start. The tag covers the salts, the IV,
                        // the ciphertext and the encryption type bytes.
                        byte[] hashhmacsha256 = hmacsha256.ComputeHash(tmpmsgStream);
                        // The type bytes are hashed but not stored: the length is cut back to drop
                        // them, and seeking to the new end puts the tag right after the
                        // ciphertext.
                        tmpmsgStream.SetLength(tmpmsgStream.Length - encryptionTypeBytes.Length);
                        tmpmsgStream.Seek(0, SeekOrigin.End);
                        tmpmsgStream.Write(hashhmacsha256, 0, hashhmacsha256.Length);
                    }

                    tmpmsgStream.Flush();

                    // Base64FormattingOptions.None keeps the text on one line, and the plain
                    // "ect1;" prefix lets DecryptIvisString check the format before decoding.
                    return string.Format("{0}{1}", encryptionTypeStr, Convert.ToBase64String(tmpmsgStream.ToArray(), Base64FormattingOptions.None));
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    string.Format("AES.EncrypMgmCommunicatPassword: '{0}'\r\nException: {1}", msg, exc.Message),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1
                );
                // A failure shows a message box and returns "" rather than null, so callers can
                // tell a failure apart from empty input, which returns null.
                return string.Empty;
            }
        }
        /// <summary>
        /// Reverses EncrypMgmCommunicatPassword, the form passwords take in the configuration the
        /// management server sends: checks the hmac, derives the aes key from the first salt,
        /// decrypts and drops the nonce.
        /// </summary>
        public static string DecryptIvisString(string encString)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(encString))
                return encString;
            byte[] iKeyMaterial = null;
            try
            {
                // A wrong prefix throws, ends in the catch and gives "".
                if (!encString.StartsWith(encryptionTypeStr))
                    throw new CryptographicException("unknown encryption type");
                byte[] msg = Convert.FromBase64String(encString.Substring(encryptionTypeStr.Length));
                // cipherOffset is 2 × 64 + 16 = 144, so a 208-byte message gives cipherLength 208
                // − 144 − 32 = 32. A length of zero or less throws here, and a length that is not
                // a multiple of 16 fails later in TransformFinalBlock.
                int cipherOffset = 2 * encryption_indicator_salt_size + blockSize;
                int cipherLength = msg.Length - cipherOffset - tag_size;
                if (cipherLength <= 0)
                    throw new CryptographicException("message too short");

                byte[] salt = new byte[encryption_indicator_salt_size];
                iKeyMaterial = new AESAlgo().Key;

                // check the hmac over salts, iv, encrypted data and encryption type
                Buffer.BlockCopy(msg, encryption_indicator_salt_size, salt, 0, salt.Length);
                byte[] data = HKDF_SHA256(salt, iKeyMaterial, encryptionTypeBytes);
                using (HMACSHA256 hmacsha256 = new HMACSHA256(data))
                {
                    // Rebuilds exactly the bytes the sender hashed: everything before the tag,
                    // followed by the encryption type bytes, which the message does not store.
                    byte[] hashed = new byte[cipherOffset + cipherLength + encryptionTypeBytes.Length];
                    Buffer.BlockCopy(msg, 0, hashed, 0, cipherOffset + cipherLength);
                    Buffer.BlockCopy(encryptionTypeBytes, 0, hashed, cipherOffset + cipherLength, encryptionTypeBytes.Length);
                    byte[] hash = hmacsha256.ComputeHash(hashed);
                    // The whole 32-byte tag must match before any decryption happens, and the
                    // first differing byte throws.
                    for (int i = 0; i < tag_size; i++)
                        if (hash[i] != msg[cipherOffset + cipherLength + i])
                            throw new CryptographicException("hmac mismatch");
                }

                // The first salt, at offset 0, gives the AES key, and the IV is read from offset
                // 128.
                Buffer.BlockCopy(msg, 0, salt, 0, salt.Length);
                byte[] key = HKDF_SHA256(salt, iKeyMaterial, encryptionTypeBytes);
                // The key material is cleared once both derived keys exist, and the catch also
                // clears it if an earlier step throws.
                DestroyArray(ref iKeyMaterial);
                byte[] iv = new byte[blockSize];
                Buffer.BlockCopy(msg, 2 * encryption_indicator_salt_size, iv, 0, iv.Length);

                using (AesManaged aes = CreateChiper())
                using (ICryptoTransform dec = aes.CreateDecryptor(key, iv))
                {
                    // TransformFinalBlock decrypts and removes the PKCS7 padding in one call; bad
                    // padding throws and ends in the catch.
                    byte[] plain = dec.TransformFinalBlock(msg, cipherOffset, cipherLength);
                    // the first 16 bytes are the nonce
                    return Encoding.UTF8.GetString(plain, 16, plain.Length - 16);
                }
            }
            catch (Exception exc)
            {
                // DestroyArray skips null, so this call has no effect if the array was already
                // cleared or never created.
                DestroyArray(ref iKeyMaterial);
                MessageBox.Show(
                    string.Format("AES.DecryptIvisString: '{0}'\r\nException: {1}", encString, exc.Message),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1
                );
                return string.Empty;
            }
        }

        /// <summary>
        /// The block size is blockSize bytes times 8, which is 128 bits. CBC and PKCS7 must match
        /// on both sides for DecryptIvisString to read EncrypMgmCommunicatPassword output.
        /// </summary>
        private static AesManaged CreateChiper()
        {
            return new AesManaged { Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 /*128 bits*/, BlockSize = blockSize * 8 };
        }

        /// <summary>
        /// Zeroes the array and, through ref, sets the caller's variable to null; null input is
        /// skipped and any exception is swallowed.
        /// </summary>
        private static void DestroyArray(ref byte[] arr)
        {
            try
            {
                if (arr != null)
                {
                    Array.Clear(arr, 0, arr.Length);
                    arr = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Derives a key by HKDF with SHA-256: the extract step computes PRK = HMAC(salt, key
        /// material), and the expand step computes one 32-byte block T(1). The salt must be 64
        /// bytes and the key material 32 bytes. Wrong sizes throw ArgumentException before the try,
        /// while failures inside the try are wrapped in a plain Exception.
        /// </summary>
        private static byte[] HKDF_SHA256(byte[] salt, byte[] inputKeyMaterial, byte[] info)
        {
            if (salt == null || salt.Length != encryption_indicator_salt_size)
            {
                throw new ArgumentException(string.Format("HKDF-SHA256 - Salt must be {0} bytes long!", encryption_indicator_salt_size));
            }
            if (inputKeyMaterial == null || inputKeyMaterial.Length != key_size)
            {
                throw new ArgumentException(string.Format("HKDF-SHA256 - Input key material must be {0} bytes long!", key_size));
            }
            if (info == null)
            {
                throw new ArgumentException("HKDF-SHA256 - Info must be at least empty array!");
            }
            byte[] iPRK = null;
            try
            {
                using (HMACSHA256 hmacsha256 = new HMACSHA256(salt))
                {
                    iPRK = hmacsha256.ComputeHash(inputKeyMaterial, 0, inputKeyMaterial.Length);
                }
                using (HMACSHA256 hmacsha256 = new HMACSHA256(iPRK))
                {
                    // T(1) = HMAC(PRK, info | 0x01), a single 256 bit block
                    byte[] infoAndCounter = new byte[info.Length + 1];
                    Buffer.BlockCopy(info, 0, infoAndCounter, 0, info.Length);
                    // Counter byte 1 marks the first and only output block, because one SHA-256
                    // output already supplies the 32 bytes an AES-256 key or HMAC key needs.
                    infoAndCounter[infoAndCounter.Length - 1] = (byte)(1);
                    return hmacsha256.ComputeHash(infoAndCounter, 0, infoAndCounter.Length);
                }
            }
            catch (Exception exc)
            {
                throw new Exception("HKDF-SHA256 - key derivation failure detected.", exc);
            }
        }

        /// <summary>
        /// These sizes set the message layout: two 64-byte salts, a 16-byte IV and block, 32-byte
        /// keys and a 32-byte tag.
        /// </summary>
        private const int encryption_indicator_salt_size = 64;
        private const int blockSize = 16; // bytes
        private const int key_size = 32;
        private const int pepperSize = 16; // in bytes
        private const int tag_size = 32; // in byte size of password hash
        /// <summary>
        /// The prefix serves as the visible format marker and, as UTF-8 bytes, as both the HKDF
        /// info and the trailing HMAC input.
        /// </summary>
        private const string encryptionTypeStr = "ect1;";
        private static readonly byte[] encryptionTypeBytes = Encoding.UTF8.GetBytes(encryptionTypeStr);
    }
}
