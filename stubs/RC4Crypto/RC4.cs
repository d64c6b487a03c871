// Stand-in for the RC4Crypto library (not available here): plain RC4 over the key's UTF-8 bytes.
// RC4 is symmetric, so DecryptEx also encrypts.
using System.Text;

namespace RC4Crypto
{
    public static class RC4
    {
        public static byte[] DecryptEx(byte[] data, string key)
        {
            byte[] k = Encoding.UTF8.GetBytes(key);
            byte[] s = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                s[i] = (byte)i;
            }
            // Key scheduling.
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + s[i] + k[i % k.Length]) & 0xFF;
                byte t = s[i];
                s[i] = s[j];
                s[j] = t;
            }
            // Keystream XOR.
            byte[] result = new byte[data.Length];
            for (int n = 0, i = 0, j = 0; n < data.Length; n++)
            {
                i = (i + 1) & 0xFF;
                j = (j + s[i]) & 0xFF;
                byte t = s[i];
                s[i] = s[j];
                s[j] = t;
                result[n] = (byte)(data[n] ^ s[(s[i] + s[j]) & 0xFF]);
            }
            return result;
        }
    }
}
