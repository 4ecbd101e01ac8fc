/*
 * Finds the first index at which a byte pattern occurs in a buffer, or returns -1 if it does not
 * occur, optionally searching only a leading part of the buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace HttpMultipartParser
{
    internal class SubsequenceFinder
    {
        public static int Search(byte[] haystack, byte[] needle)
        {
            return Search(haystack, needle, haystack.Length);
        }

        /// <summary>
        /// haystackLength must not exceed haystack.Length. No byte past haystackLength is ever
        /// read.
        /// </summary>
        public static int Search(byte[] haystack, byte[] needle, int haystackLength)
        {
            var needleSet = new HashSet<byte>(needle);
            var needleLength = needle.Length;

            for (var iter = 0; iter + needleLength <= haystackLength;)
            {
                // If the window's last byte is absent from the needle, no window that covers that
                // byte can match, so the loop jumps a whole needle length. Otherwise it compares
                // from the window start and moves one byte on a mismatch. For example, with
                // haystack abxcab and needle cab, x at index 2 causes a jump to 3, where c, a and
                // b match, so 3 is returned.
                if (needleSet.Contains(haystack[iter + needleLength - 1]))
                {
                    var matched = 0;
                    while (haystack[iter + matched] == needle[matched])
                    {
                        if (matched == needle.Length - 1)
                        {
                            return iter;
                        }

                        matched++;
                    }

                    iter++;
                }
                else
                {
                    iter += needleLength;
                }
            }

            return -1;
        }
    }
}
