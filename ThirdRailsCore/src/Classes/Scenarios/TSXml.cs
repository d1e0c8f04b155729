using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// Reading Train Simulator Classic XML (routes, scenario properties and scenarios converted
    /// from Scenario.bin): elements are found by local name; texts shown to players are localised
    /// (Localisation-cUserLocalisedString with one element per language).
    /// </summary>
    internal static class TSXml
    {
        internal static IEnumerable<XElement> All(XContainer root, string name)
        {
            return root.Descendants().Where(n => n.Name.LocalName == name);
        }

        internal static XElement First(XContainer root, string name)
        {
            return All(root, name).FirstOrDefault();
        }

        internal static XElement Child(XElement parent, string name)
        {
            return parent?.Elements().FirstOrDefault(n => n.Name.LocalName == name);
        }

        internal static string Value(XContainer root, string name)
        {
            return First(root, name)?.Value?.Trim() ?? string.Empty;
        }

        /// <summary>
        /// The English text of a localised element, else its first non-empty language.
        /// </summary>
        internal static string Localised(XElement element)
        {
            if (element == null)
                return string.Empty;
            var texts = element.Descendants().Where(n => !n.HasElements && n.Name.LocalName != "Key").ToList();
            if (texts.Count == 0)
                return element.Value.Trim();
            var english = texts.FirstOrDefault(n => n.Name.LocalName == "English" && !string.IsNullOrWhiteSpace(n.Value));
            return (english ?? texts.FirstOrDefault(n => !string.IsNullOrWhiteSpace(n.Value)))?.Value.Trim() ?? string.Empty;
        }

        internal static string Localised(XElement parent, string name)
        {
            return Localised(Child(parent, name) ?? First(parent, name));
        }

        internal static bool IsTrue(string value)
        {
            return string.Equals(value, "eTrue", StringComparison.OrdinalIgnoreCase)
                || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase)
                || value == "1";
        }

        /// <summary>
        /// Seconds after midnight as "HH:mm"; empty for text that is no number.
        /// </summary>
        internal static string SecondsToTime(string seconds)
        {
            if (!double.TryParse(seconds, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double value) || value < 0)
                return string.Empty;
            var time = TimeSpan.FromSeconds(Math.Round(value));
            return string.Format("{0:00}:{1:00}", time.Hours, time.Minutes);
        }
    }
}
