// Stands in for the BlowFish class of Elskom.Generic.Libs, which no package feed serves:
// Blowfish in ECB mode through BouncyCastle's BlowfishEngine. The text is taken as UTF-8,
// zero-padded to the 8-byte block, and the cipher text is returned as hex.
using System;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace Elskom.Generic.Libs
{
    public class BlowFish
    {
        readonly BlowfishEngine engine = new BlowfishEngine();

        public BlowFish(byte[] key)
        {
            engine.Init(true, new KeyParameter(key));
        }

        public string EncryptECB(string pt)
        {
            byte[] data = Encoding.UTF8.GetBytes(pt);
            Array.Resize(ref data, (data.Length + 7) / 8 * 8);
            byte[] output = new byte[data.Length];
            for (int i = 0; i < data.Length; i += 8)
                engine.ProcessBlock(data, i, output, i);
            return BitConverter.ToString(output).Replace("-", "").ToLower();
        }
    }
}
