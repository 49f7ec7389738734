namespace PopcornLib
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// The Popcorn service protocol's encoding: AES with a fixed key, as Base64 text
    /// </summary>
    public static class Cryptic
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("PopcornServiceProtocolKey-2013!!");

        private static readonly byte[] IV = Encoding.ASCII.GetBytes("PopcornServiceIV");

        /// <summary>
        /// Encrypts the specified text.
        /// </summary>
        public static string Encrypt(string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(Key, IV))
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        /// <summary>
        /// Decrypts the specified text.
        /// </summary>
        public static string Decrypt(string text)
        {
            var bytes = Convert.FromBase64String(text);
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(Key, IV))
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }
    }
}
