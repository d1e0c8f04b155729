using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using ThirdRails.Classes;
using ThirdRails.Forms;

namespace ThirdRails.Helpers
{
    public class FlatRow
    {
        public int Id { get; set; }
        public int? ParentId { get; set; }
        public string Text { get; set; }
        public DateTime? LastSpoken { get; set; }
    }

    public static class ServiceAnnouncementHelper
    {
        /// <summary>
        /// Flattens a categorized dictionary of announcements into a hierarchical list of FlatRow items
        /// suitable for binding to a tree control. Each category is represented as a parent node with
        /// its corresponding announcements as child nodes. Ids are assigned sequentially across all nodes.
        /// </summary>
        /// <param name="dict">
        /// Dictionary keyed by category name with a list of announcement strings for each category.
        /// </param>
        /// <returns>
        /// A list of FlatRow objects representing the hierarchical structure: categories (ParentId = null)
        /// followed by their child announcements (ParentId = category Id).
        /// </returns>
        public static List<FlatRow> FlattenForTree(Dictionary<string, List<string>> dict)
        {
            // Ids start at 1 and are shared by categories and announcements. For example,
            // {A:[x,y],B:[z]} gives A=1, x=2, y=3, B=4, z=5.
            var flatRows = new List<FlatRow>();
            int id = 1;
            var parentDict = new Dictionary<string, int>(); // category name → Id

            foreach (var kvp in dict)
            {
                string categoryName = kvp.Key;

                int parentId = id++;
                parentDict[categoryName] = parentId;

                flatRows.Add(new FlatRow
                {
                    Id = parentId,
                    ParentId = null,
                    Text = categoryName,
                });

                foreach (var announcement in kvp.Value)
                {
                    flatRows.Add(new FlatRow
                    {
                        Id = id++,
                        ParentId = parentId,
                        Text = announcement
                    });
                }
            }

            return flatRows;
        }

        /// <summary>
        /// Converts a flat list of FlatRow items (representing categories and announcements) into the
        /// service file format. Categories are written as #[Category] header lines, announcements as plain lines.
        /// </summary>
        /// <param name="flatRows">
        /// Flat list of FlatRow objects where root nodes (ParentId = null) are categories and child nodes
        /// are individual announcement strings.
        /// </param>
        /// <returns>
        /// List of formatted announcement strings in service file format.
        /// </returns>
        public static List<string> FlattenToFileFormat(List<FlatRow> flatRows)
        {
            // Rows are written in list order, so each category row has to come before its
            // children; the categories dictionary is not read afterwards.
            var lines = new List<string>();
            var categories = flatRows
                .Where(row => row.ParentId == null)
                .ToDictionary(cat => cat.Id, cat => cat.Text);

            foreach (var row in flatRows)
            {
                if (row.ParentId == null)
                    lines.Add($"#[{row.Text}]"); // Category header
                else
                    lines.Add(row.Text); // Announcement
            }

            return lines;
        }


        /// <summary>
        /// Parses a raw list of announcement lines and assigns each announcement to a logical category.
        /// If no category markers are present, lines containing a placeholder ("${") are placed under
        /// "Schedule" and all other non-empty lines under "Other". Otherwise, lines are grouped under the
        /// preceding category marker (#[Category]), and any lines before the first marker are placed in "Other".
        /// </summary>
        /// <param name="lines">
        /// List of raw announcement lines to categorize. Lines may include category markers such as "#[Schedule]".
        /// </param>
        /// <returns>
        /// Dictionary keyed by category name with a list of corresponding announcement strings.
        /// </returns>
        public static Dictionary<string, List<string>> GetCategorizeAnnouncements(List<string> lines)
        {
            var categories = new[] { "Schedule", "Welcome", "Disruption", "Security", "Other" };
            // Lookup ignores case, so "#[schedule]" joins the built-in Schedule list. The five
            // defaults are present even when empty.
            var categorized = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (var cat in categories)
            {
                categorized[cat] = new List<string>();
            }

            // One marker line anywhere switches the whole input to marker parsing, and then
            // placeholder lines no longer go to Schedule automatically.
            bool hasCategoryMarkers = lines.Any(line =>
                line.TrimStart().StartsWith("#[") && line.TrimEnd().EndsWith("]"));

            string currentCategory = null;

            if (!hasCategoryMarkers)
            {
                // No markers → lines with placeholders go to Schedule, the rest to Other
                foreach (var line in lines)
                {
                    if (!string.IsNullOrWhiteSpace(line))
                    {
                        if (line.Contains("${")) currentCategory = "Schedule"; else currentCategory = "Other";
                        categorized[currentCategory].Add(line.Trim());
                    }
                }
            }
            else
            {
                // Legacy #[Category] parsing
                foreach (var line in lines)
                {
                    string trimmed = line.Trim();
                    if (string.IsNullOrWhiteSpace(trimmed)) continue;

                    // Length above 3 rejects "#[]"; a name that is blank after trimming still
                    // becomes a category keyed "".
                    if (trimmed.StartsWith("#[") && trimmed.EndsWith("]") && trimmed.Length > 3)
                    {
                        currentCategory = trimmed.Substring(2, trimmed.Length - 3).Trim();
                        if (!categorized.ContainsKey(currentCategory))
                        {
                            categorized[currentCategory] = new List<string>();
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(currentCategory))
                            currentCategory = "Other";

                        categorized[currentCategory].Add(trimmed);
                    }
                }
            }

            return categorized;
        }

        /// <summary>
        /// Parses announcement lines, grouping them under the preceding #[Category] marker
        /// (or "General" before the first marker) and filtering empty lines.
        /// </summary>
        /// <param name="lines">Raw content lines from the announcements file.</param>
        /// <returns>
        /// Dictionary keyed by category name with a list of FlatRow announcements for each category.
        /// Announcements get sequential Ids across all categories.
        /// </returns>
        public static Dictionary<string, List<FlatRow>> ParseAnnouncements(List<string> lines)
        {
            // Lines before the first marker go to "General", not "Other". Empty categories appear
            // only when declared by a marker.
            var flatRowAnns = new Dictionary<string, List<FlatRow>>(StringComparer.OrdinalIgnoreCase);
            string currentCategory = "General";
            int id = 1;

            foreach (string line in lines)
            {
                string trimmed = line.Trim();
                if (string.IsNullOrWhiteSpace(trimmed)) continue;

                if (trimmed.StartsWith("#[") && trimmed.EndsWith("]") && trimmed.Length > 3)
                {
                    currentCategory = trimmed.Substring(2, trimmed.Length - 3).Trim();
                    if (!flatRowAnns.ContainsKey(currentCategory)) flatRowAnns[currentCategory] = new List<FlatRow>();
                }
                else
                {
                    if (!flatRowAnns.ContainsKey(currentCategory)) flatRowAnns[currentCategory] = new List<FlatRow>();
                    flatRowAnns[currentCategory].Add(new FlatRow { Id = id++, ParentId = null, Text = trimmed });
                }
            }
            return flatRowAnns;
        }

        /// <summary>
        /// Wraps plain announcement strings into FlatRow objects with sequential Ids, skipping empty entries.
        /// </summary>
        /// <param name="categorized">Dictionary from GetCategorizeAnnouncements (plain lists).</param>
        /// <returns>Dictionary with FlatRow lists per category; announcements have a null ParentId.</returns>
        public static Dictionary<string, List<FlatRow>> BuildFlatRowsFromCategorized(
            Dictionary<string, List<string>> categorized)
        {
            // Ids run in sequence across all categories in dictionary order, and skipped blank
            // lines use up no Id.
            var result = new Dictionary<string, List<FlatRow>>(StringComparer.OrdinalIgnoreCase);
            int id = 1;
            foreach (var kvp in categorized)
            {
                string category = kvp.Key;
                var rows = new List<FlatRow>();
                foreach (string text in kvp.Value)
                {
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        rows.Add(new FlatRow { Id = id++, ParentId = null, Text = text.Trim() });
                    }
                }
                result[category] = rows;
            }
            return result;
        }
    }
}
