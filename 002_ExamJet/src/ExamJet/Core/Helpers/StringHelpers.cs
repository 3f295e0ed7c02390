using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ExamJet.Core.Helpers
{
    /// <summary>
    /// Text helpers: access codes, answer letters and plain text stored as RTF.
    /// </summary>
    public static class StringHelpers
    {
        private const string AccessCodeChars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        private const int AccessCodeLength = 8;

        /// <summary>
        /// A new random code of upper-case letters and digits on every read; letters and digits that
        /// look alike (I, O, 0, 1) are left out.
        /// </summary>
        public static string RandomAccessCode
        {
            get
            {
                var bytes = new byte[AccessCodeLength];
                using (var rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(bytes);
                }

                var sb = new StringBuilder(AccessCodeLength);
                foreach (var b in bytes)
                    sb.Append(AccessCodeChars[b % AccessCodeChars.Length]);
                return sb.ToString();
            }
        }

        /// <summary>
        /// 1 is "A", 26 is "Z", 27 is "AA", as columns are lettered.
        /// </summary>
        public static string GetLetterByNumber(int number)
        {
            var letters = string.Empty;
            while (number > 0)
            {
                number--;
                letters = (char)('A' + number % 26) + letters;
                number /= 26;
            }
            return letters;
        }

        /// <summary>
        /// Plain text as the RTF that a rich text editor holds for it.
        /// </summary>
        public static string StringToRtf(this string text)
        {
            using (var rtb = new RichTextBox { Text = text })
            {
                return rtb.Rtf;
            }
        }
    }
}
