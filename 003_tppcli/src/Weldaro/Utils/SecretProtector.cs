/*
 * Turns per-user secrets into storable strings and back. Protect encrypts with Windows DPAPI under
 * the current user's scope, using entropy derived from a purpose string, and adds the dp1: prefix
 * to the result. TryUnprotect chooses by that prefix: prefixed text goes back through DPAPI with
 * the same purpose, and anything else is read as the older format of space-separated Base64 RSA
 * blocks. Failures never escape TryUnprotect; it returns false and an empty string instead.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Weldaro.Utils
{
    public static class SecretProtector
    {
        public const string Prefix = "dp1:";
        internal static string LegacyKeyContainerName = "T++KeyContainerName";

        public static string Protect(string plain, string purpose)
        {
            // Empty input stays empty and unprefixed, and TryUnprotect maps an empty stored value
            // straight back to an empty plain value with success rather than trying the older
            // format.
            if (string.IsNullOrEmpty(plain)) return "";
            var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(plain), Entropy(purpose), DataProtectionScope.CurrentUser);
            return Prefix + Convert.ToBase64String(data);
        }

        public static bool TryUnprotect(string stored, string purpose, out string plain)
        {
            plain = "";
            if (string.IsNullOrEmpty(stored)) return true;
            try
            {
                if (IsCurrentFormat(stored))
                {
                    var data = ProtectedData.Unprotect(Convert.FromBase64String(stored.Substring(Prefix.Length)), Entropy(purpose), DataProtectionScope.CurrentUser);
                    plain = Encoding.UTF8.GetString(data);
                    return true;
                }
                plain = DecryptLegacy(stored);
                return true;
            }
            catch
            {
                plain = "";
                return false;
            }
        }

        public static bool IsCurrentFormat(string stored)
        {
            return stored != null && stored.StartsWith(Prefix, StringComparison.Ordinal);
        }

        /// <summary>
        /// Hashing the purpose gives fixed-length entropy. Unprotecting with a different purpose
        /// than the one used to protect makes DPAPI throw, so TryUnprotect returns false.
        /// </summary>
        static byte[] Entropy(string purpose)
        {
            using (var sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes("T++/tppcli/secret/" + purpose));
        }

        static string DecryptLegacy(string stored)
        {
            var param = new CspParameters();
            param.KeyContainerName = LegacyKeyContainerName;
            // UseExistingKey makes a missing container throw instead of creating a fresh key that
            // could not decrypt the stored blocks.
            param.Flags = CspProviderFlags.UseExistingKey;
            using (var rsa = new RSACryptoServiceProvider(param))
            {
                var sb = new StringBuilder();
                foreach (string chunk in stored.Split(' '))
                {
                    if (chunk == "") continue;
                    var data = Convert.FromBase64String(chunk);
                    sb.Append(Encoding.UTF8.GetString(DecryptLegacyBlock(rsa, data)));
                }
                return sb.ToString();
            }
        }

        static byte[] DecryptLegacyBlock(RSACryptoServiceProvider rsa, byte[] data)
        {
            // The OS version gives a first guess at the padding mode. If that guess fails, the
            // other mode is tried, so each block decrypts under either OAEP or PKCS#1 v1.5.
            bool useOaep = LegacyUseOaep();
            try
            {
                return rsa.Decrypt(data, useOaep);
            }
            catch (CryptographicException)
            {
                return rsa.Decrypt(data, !useOaep);
            }
        }

        /// <summary>
        /// Returns false (PKCS#1 v1.5) for Win32Windows, for NT major version 4, and for any NT
        /// version whose minor number is 0, such as 5.0. It returns true otherwise, for example for
        /// 5.1.
        /// </summary>
        static bool LegacyUseOaep()
        {
            var os = Environment.OSVersion;
            switch (os.Platform)
            {
                case PlatformID.Win32Windows: return false;
                case PlatformID.Win32NT:
                    if (os.Version.Major == 4) return false;
                    if (os.Version.Minor <= 0) return false;
                    return true;
                default: return true;
            }
        }
    }
}
