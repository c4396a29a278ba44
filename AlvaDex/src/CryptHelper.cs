/*
 * Turns a string into a lowercase hex MD5 digest: the UTF-8 bytes are hashed through PCLCrypto,
 * and each hash byte is then written out as hex.
 */
using PCLCrypto;
using System.Security;
using System.Text;

namespace AlvaDex
{
    public class CryptHelper
    {
        private static byte[] GetHash(string data)
        {
            var crypto = WinRTCrypto.HashAlgorithmProvider.OpenAlgorithm(HashAlgorithm.Md5);
            var bytes = Encoding.UTF8.GetBytes(data);
            return crypto.HashData(bytes);
        }

        private static string ByteArrayToHex(byte[] hash)
        {
            var sb = new StringBuilder(hash.Length * 2);

            foreach (var b in hash)
                sb.AppendFormat("{0:x2}", b);

            return sb.ToString();
        }

        public static string GetMD5(string data)
        {
            return ByteArrayToHex(GetHash(data));
        }
    }
}
