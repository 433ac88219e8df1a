/*
 * Static helpers for byte buffers and argument checks. There is a byte-by-byte buffer comparison,
 * a bounds-checked sub-array extractor, and null guards that either throw or hand the value back
 * for inline use.
 */
using System;

namespace GooglePlayGames.OurUtils
{
    /// <summary>
    /// Miscelaneous utilities.
    /// </summary>
    public static class Misc
    {
        /// <summary>Compares two sequences of bytes.</summary>
        /// <returns><c>true</c> if the buffers have identical contents, <c>false</c> otherwise.</returns>
        /// <param name="a">First buffer.</param>
        /// <param name="b">Second buffer.</param>
        public static bool BuffersAreIdentical(byte[] a, byte[] b)
        {
            // The same reference, including both buffers being null, counts as identical before
            // any null or length check runs.
            if (a == b)
            {
                return true;
            }
            if (a == null || b == null)
            {
                return false;
            }
            if (a.Length != b.Length)
            {
                return false;
            }

            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }

            return true;
        }

        public static byte[] GetSubsetBytes(byte[] array, int offset, int length)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }
            // The offset must point at an existing element, so an empty array always fails here,
            // even when length is zero.
            if (offset < 0 || offset >= array.Length)
            {
                throw new ArgumentOutOfRangeException("offset");
            }
            // Writing the check as a subtraction keeps offset plus length from overflowing. For
            // example, with 10 elements and offset 4, length may be 0 to 6.
            if (length < 0 || array.Length - offset < length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            // A request that covers the whole array returns the caller's own array, not a copy, so
            // writes to the result reach the input.
            if (offset == 0 && length == array.Length)
            {
                return array;
            }

            byte[] ret = new byte[length];
            Array.Copy(array, offset, ret, 0, length);
            return ret;
        }

        public static T CheckNotNull<T>(T value)
        {
            // For a non-nullable value type T this comparison is never true, so only references
            // and nullable values can throw.
            if (value == null)
            {
                throw new System.ArgumentNullException();
            }
            return value;
        }

        public static T CheckNotNull<T>(T value, string paramName)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException(paramName);
            }
            return value;
        }
    }
}
