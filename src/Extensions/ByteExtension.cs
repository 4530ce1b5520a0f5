/*
 * Converts byte arrays to uppercase hex and back, two digits per byte: {0x0A, 0xFF} gives "0AFF".
 */
using System.Linq;

namespace DGCClient.Extensions
{
    internal static class ByteExtension
    {
        public static string ToHexString(this byte[] value)
        {
            return string.Concat(value.Select(b => b.ToString("X2")));
        }

        public static byte[] FromHexString(this string value)
        {
            // Parses one pair at each even index; an odd-length string throws on its last single
            // digit.
            return Enumerable.Range(0, value.Length)
                .Where(x => x % 2 == 0)
                .Select(x => System.Convert.ToByte(value.Substring(x, 2), 16))
                .ToArray();
        }
    }

}
