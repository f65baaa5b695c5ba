using System;
using System.IO;
using System.Security.Cryptography;

namespace SAPatch
{
    public class hashing
    {
        /// <summary>
        /// Upper-case hex SHA-256 of a file, or "" when the file is not there.
        /// </summary>
        public static string sha_256(string path)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            using (FileStream stream = File.OpenRead(path))
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", "");
            }
        }
    }
}
