/*
 * Prepares announcement text for three targets: stripping SSML-style tags, URL-encoding for the
 * web, or swapping angle brackets for parentheses for an API. Null or empty input yields an empty
 * string in all three.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;

namespace ThirdRails.Helpers
{
    public static class WebHelper
    {
        public static string RemoveSSMLTags(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            // Removes everything from a < to the next >, e.g. "<speak>Hi</speak>" becomes "Hi". A
            // lone < with no > stays.
            return Regex.Replace(text, @"<[^>]+>", "");
        }

        public static string PrepareTextForWeb(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                text = text.Replace("<", "(");

                // Only < is swapped before encoding, so "a<b>" becomes "a(b>" and then "a(b%3e".
                // UrlEncode leaves parentheses as they are and turns spaces into +.
                text = HttpUtility.UrlEncode(text);

                if (string.IsNullOrEmpty(text))
                {
                    text = "";
                }
            }

            return text ?? string.Empty;
        }

        public static string PrepareTextForAPI(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                text = text.Replace("<", "(").Replace(">", ")"); // Replace SSML tag brackets with API friendly brackets
                text = text.Trim();
            }

            return text ?? string.Empty;
        }

    }
}
