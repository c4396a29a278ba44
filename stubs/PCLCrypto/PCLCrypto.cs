// Stand-in for the PCLCrypto package, which no registry here serves: only the members that
// AlvaDex.CryptHelper calls, handing on to System.Security.Cryptography.
using System.Security.Cryptography;

namespace PCLCrypto
{
    /// <summary>
    /// Maps PCLCrypto's hash calls to System.Security.Cryptography MD5; OpenAlgorithm ignores its
    /// argument, where PCLCrypto opens the algorithm requested.
    /// </summary>
    public enum HashAlgorithm
    {
        Md5
    }

    public interface IHashAlgorithmProvider
    {
        byte[] HashData(byte[] data);
    }

    public interface IHashAlgorithmProviderFactory
    {
        IHashAlgorithmProvider OpenAlgorithm(HashAlgorithm algorithm);
    }

    public static class WinRTCrypto
    {
        public static IHashAlgorithmProviderFactory HashAlgorithmProvider { get; } = new HashAlgorithmProviderFactory();

        private class HashAlgorithmProviderFactory : IHashAlgorithmProviderFactory
        {
            public IHashAlgorithmProvider OpenAlgorithm(HashAlgorithm algorithm)
            {
                return new Md5Provider();
            }
        }

        private class Md5Provider : IHashAlgorithmProvider
        {
            public byte[] HashData(byte[] data)
            {
                return MD5.HashData(data);
            }
        }
    }
}
