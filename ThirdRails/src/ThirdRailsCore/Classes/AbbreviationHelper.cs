/*
 * Expands abbreviations in text using a list for each culture, read from a file of
 * "abbreviation|replacement" lines. Each culture's list is loaded once and cached.
 * ReplaceAbbreviations then goes through each pair and keeps asking FindAbbrevation for a
 * whole-word occurrence, replacing it until none is left.
 */
using System;
using System.Collections.Generic;


using ThirdRails.Helpers;

namespace ThirdRailsCore.Classes
{
    public class AbbreviationHelper
    {
        Dictionary<string, Dictionary<string, string>> _abbreviationsPerCulture = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Lines without exactly one '|' are skipped, and the first line for a repeated
        /// abbreviation wins. Any failure while loading produces an empty list, which is cached
        /// like a good one, so the file is not read again for that culture.
        /// </summary>
        private Dictionary<string, string> GetAbbreviations(string culture)
        {
            if (!_abbreviationsPerCulture.ContainsKey(culture))
            {
                Dictionary<string, string> abbreviations = new Dictionary<string, string>();

                try
                {
                    string abbreviationsFile = FileHelper.GetAbbreviationsFilePath(culture);
                    List<string> lines = new List<string>();

                    FileHelper.LoadFromFile(abbreviationsFile, lines);

                    foreach (string line in lines)
                    {
                        string[] parts = line.Split('|');

                        if (parts.Length == 2)
                        {
                            string abbreviation = parts[0];
                            string replaceBy = parts[1];

                            if (!abbreviations.ContainsKey(abbreviation))
                            {
                                abbreviations.Add(abbreviation, replaceBy);
                            }
                        }
                    }
                }
                catch
                {
                    abbreviations = new Dictionary<string, string>(); //create empty dictionary
                }

                _abbreviationsPerCulture.Add(culture, abbreviations);
            }

            return _abbreviationsPerCulture[culture];
        }

        /// <summary>
        /// Returns the index of a whole-word occurrence, trying these forms in order: between
        /// spaces, as the final word, as the opening word, and followed by "!!". All four ignore
        /// case under the current culture. A match found through a leading space returns the index
        /// of that space.
        /// </summary>
        int FindAbbrevation(string text, string abbreviation)
        {
                int index = text.IndexOf(" " + abbreviation + " ", StringComparison.CurrentCultureIgnoreCase);

                if (index == -1)
                {
                    index = text.LastIndexOf(" " + abbreviation, StringComparison.CurrentCultureIgnoreCase);

                    // For example, with "go asap" and "asap", " asap" sits at 2, and 2 + 4 equals
                    // 7 - 1, so it ends the text.
                    if (index + abbreviation.Length != text.Length - 1) //is not last word in text so no match!
                    {
                        index = -1;
                    }
                }

                if (index == -1)
                {
                    index = text.IndexOf(abbreviation + " ", StringComparison.CurrentCultureIgnoreCase);

                    // IndexOf gives the first hit, so this form passes only when that hit is at
                    // the very start of the text.
                    if (index > 0) //is not first word, no match!
                    {
                        index = -1;
                    }
                }

                if (index == -1) //end sentence
                {
                    index = text.IndexOf(" " + abbreviation + "!!", StringComparison.CurrentCultureIgnoreCase);
                }

                return index;
        }

        public string ReplaceAbbreviations(string culture, string text)
        {
            foreach (var pair in GetAbbreviations(culture))
            {
                // Any starting value other than -1 makes the loop run at least once.
                int foundIndex = -99;

                while (foundIndex != -1)
                {
                    foundIndex = FindAbbrevation(text, pair.Key);

                    if (foundIndex > -1)
                    {
                        // The match can start at the leading space; only the abbreviation found
                        // is replaced.
                        int start = text.IndexOf(pair.Key, foundIndex, StringComparison.CurrentCultureIgnoreCase);

                        // Removing by the key's length and inserting the value keeps the spaces
                        // and punctuation around the word.
                        text = text.Remove(start, pair.Key.Length).Insert(start, pair.Value);
                    }
                }
            }

            return text;
        }
    }
}
