/*
 * Pads a string on the right with appendChar up to length, or keeps only its first length
 * characters: "abcdef" with 4 gives "abcd", and "ab" gives "ab  ".
 */
using System.Linq;

namespace Birthday
{
    public static class StringExtensions
    {
        public static string ToFixedString(this string value, int length, char appendChar = ' ')
        {
            int len = value.Length;
            int diff = length == len ? 0 : length - len;
            return diff == 0 ? value :
                   diff > 0 ? value + new string(appendChar, diff) :
                   new string(new string(value.ToCharArray().Reverse().ToArray()).Substring(diff * -1, value.Length - diff * -1).ToCharArray().Reverse().ToArray());
        }
    }
}
