/*
 * Builds key=value&key=value strings from a dictionary, percent-encoding each key and value as
 * UTF-8 bytes through EncodeString.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ReportingApp.Core.Helpers
{
    public static class WebUtilities
    {
        public static string FormEncode(this IDictionary<string, string> inputs)
        {
            if (inputs == null)
            {
                throw new ArgumentNullException("inputs");
            }

            var output = new StringBuilder();
            // Empty before the first pair and "&" after it, so {a:1, b:2} becomes a=1&b=2 with no
            // leading or trailing &; an empty dictionary gives an empty string.
            var separator = "";

            foreach (var pair in inputs)
            {
                output.Append(separator);
                output.Append(EncodeString(pair.Key));
                output.Append("=");
                // A null value makes EncodeString throw ArgumentNullException.
                output.Append(EncodeString(pair.Value));
                separator = "&";
            }

            return output.ToString();
        }

        public static string EncodeString(string unencoded)
        {
            if (unencoded == null)
            {
                throw new ArgumentNullException("unencoded");
            }

            // Works on UTF-8 bytes, so "é" becomes the two bytes C3 A9 and is written %C3%A9; a
            // space becomes %20, not +.
            var bytes = Encoding.UTF8.GetBytes(unencoded);
            var encoded = new StringBuilder();

            for (var i = 0; i < bytes.Length; i++)
            {
                var value = bytes[i];
                // Only ASCII letters, digits and - . _ ~ pass through unchanged; every other byte
                // is escaped.
                if ((value >= 'A' && value <= 'Z') ||
                    (value >= 'a' && value <= 'z') ||
                    (value >= '0' && value <= '9') ||
                    value == '-' ||
                    value == '.' ||
                    value == '_' ||
                    value == '~')
                {
                    encoded.Append((char) value);
                }
                else
                {
                    // Letters are deliberately case-insensitive in percent-encoding,
                    // i.e. we can use uppercase or lowercase letters interchangeably.
                    encoded.AppendFormat(CultureInfo.InvariantCulture, "%{0:X2}", value);
                }
            }

            return encoded.ToString();
        }
    }
}
