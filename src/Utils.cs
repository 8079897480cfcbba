/*
 * Provides a byte-array equality check: true when both are null, or when both have the same length
 * and identical bytes.
 */
namespace SeldaFen
{
    internal static class Utils
    {
        internal static bool CompareByteArray(byte[] a, byte[] b)
        {
            if ((a == null && b == null))
                return true;
            else if (a == null && b != null || a != null && b == null)
                return false;
            if (a.Length != b.Length)
                return false;
            int i = 0;
            // Stops at the first differing byte, so i reaches the length only if every byte
            // matched.
            while ((i < a.Length) && (a[i] == b[i]))
                i += 1;
            if (i != a.Length)
                return false;
            return true;
        }
    }

}
