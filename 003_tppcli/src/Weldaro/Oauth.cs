/*
 * Generates the two values of an RFC 7636 PKCE exchange: a random code verifier, then its S256
 * code challenge. The caller passes the verifier returned by GenerateCodeVerifier to
 * GenerateCodeChallenge; the methods share no state.
 */
using System;
using System.Text;

namespace Weldaro
{
    public static class Oauth
    {
        /// <summary>
        /// RFC7636 コードベリファイアを生成 
        /// 43文字以上128文字以下
        /// </summary>
        /// <returns></returns>
        public static string GenerateCodeVerifier()
        {
            string ret = "";
            string chars = @"abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789-._~";

            using (var r = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] buf = new byte[4];
                // Runs 128 times, so the verifier is always exactly 128 characters, the upper
                // limit the summary names.
                for (int i = 0; i < 128; i++)
                {
                    r.GetBytes(buf);
                    // Reads the four random bytes as an unsigned integer and reduces it modulo the
                    // 66-character alphabet; for example, 70 % 66 = 4 selects 'e'.
                    int rnd = (int)(BitConverter.ToUInt32(buf, 0) % (uint)chars.Length);
                    ret += chars.Substring(rnd, 1);
                }
            }

            return ret;


        }

        /// <summary>
        /// RFC7636 s256 チャレンジコード生成 
        /// BASE64URLエンコーディングした値＝SHA256エンコーディング
        /// 再計算させるため、本来必要な"="(Equals)を排除しておく  
        /// </summary>
        /// <param name="src">コードベリファイア</param>
        /// <returns></returns>
        public static string GenerateCodeChallenge(string src)
        {

            // バイト配列に変換
            byte[] srcbytes = System.Text.Encoding.ASCII.GetBytes(src);

            // SHA256ハッシュの取得  
            using (System.Security.Cryptography.SHA256CryptoServiceProvider sha = new System.Security.Cryptography.SHA256CryptoServiceProvider())
            {


                // Base64URL化
                return Convert.ToBase64String(sha.ComputeHash(srcbytes)).Trim(new char[] { '=' }).Replace("+", "-").Replace("/", "_");
            }
        }
    }
}
