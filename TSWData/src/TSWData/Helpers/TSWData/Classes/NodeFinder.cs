/*
 * Picks the names of the AWS node and its endpoints out of lists of nodes and endpoints.
 * GetSearchFunctions maps a feature key to a pair of delegates, one searching nodes and one
 * searching endpoints. Each delegate calls TryFindByName with its own exact names, name parts and
 * excluded parts. Matching runs in two passes: a case-insensitive exact pass over every item, then
 * a substring pass with exclusions. An exact name therefore wins over a partial one wherever it
 * sits in the list, and a search that finds nothing returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TSWData.Models;

namespace TSWData.Helpers.TSWData.Classes
{
    #region NodesAndEndpoints
    /// <summary>
    /// Provides constants and utility methods for dynamically locating nodes and endpoints
    /// related to AWS (Automatic Warning System) functionality in the train data system.
    /// </summary>
    /// <remarks>
    /// Pattern matching on node and endpoint names is used to identify the appropriate
    /// components for different AWS features.
    /// </remarks>
    public static class NodeFinder
    {
        /// <summary>
        /// These are the three keys GetSearchFunctions accepts; AWSReset's value is its own name,
        /// "AWSReset".
        /// </summary>
        public const string AWSFlowerKey = "AWSFlower";
        public const string AWSWarningKey = "AWSWarning";
        public const string AWSReset = nameof(AWSReset);

        public static (Func<List<Node>, string> nodeSearchFunc, Func<List<Endpoint>, string> endpointSearchFunc) GetSearchFunctions(string featureKey)
        {
            // An unknown key yields a pair of null delegates, so callers must check for null
            // before invoking either one.
            return featureKey switch
            {
                AWSFlowerKey => (GetAWSNodeName, GetAWSFlowerEndpointName),
                AWSWarningKey => (GetAWSNodeName, GetAWSWarningEndpointName),
                AWSReset => (GetAWSResetNodeName, GetAWSResetEndpointName),
                _ => (null, null)
            };
        }
        
        /// <summary>
        /// Returns the first item whose name equals an exact name ignoring case; failing that, the
        /// first whose lower-cased name contains any possible part and no excluded part. Exclusions
        /// apply only to the second pass, so a listed exact name is returned even if it holds an
        /// excluded part.
        /// </summary>
        private static bool TryFindByName<T>(
            List<T> items,
            List<string> exactNames,
            List<string> possibleNameParts,
            List<string> excludeNameParts,
            Func<T, string> nameSelector,
            out T foundItem)
        {
            foundItem = default;
            // Because && binds tighter than ||, this returns false when both exactNames and
            // possibleNameParts are null, or when excludeNameParts alone is null; a null or empty
            // item list also returns false with foundItem left at default.
            if (items == null || items.Count == 0 || (exactNames == null && possibleNameParts == null || excludeNameParts == null))
                return false;

            foundItem = items.FirstOrDefault(item =>
                exactNames != null && exactNames.Any(exact => string.Equals(nameSelector(item), exact, StringComparison.OrdinalIgnoreCase)));
            if (foundItem != null)
                return true;

            // Example: with parts {"AWS","TPWS"} and "Reset" excluded, a node named
            // "aws_tpws_reset" contains "aws" but also "reset", so it is skipped. An empty parts
            // list makes Any false for every item, so this pass then matches nothing.
            foundItem = items.FirstOrDefault(item =>
                possibleNameParts.Any(part => nameSelector(item).ToLowerInvariant().Contains(part.ToLowerInvariant())) &&
                !excludeNameParts.Any(exclude => nameSelector(item).ToLowerInvariant().Contains(exclude.ToLowerInvariant())));
            return foundItem != null;
        }

        /// <summary>
        /// Gets the first AWS node name from the provided nodes collection for general AWS functionality.
        /// </summary>
        public static string GetAWSNodeName(List<Node> nodes)
        {
            var exactNames = new List<string>
            {
                "AWS",
                "AWS_V2",
                "BP_AWS_TPWS_Service",
                "AWS_TPWS",
                "AWS/TPWS",
                "AWS_TPWS_Service",
                "BP_AWS_TPWS_Service_New"
            };
            var possibleNameParts = new List<string> { "AWS", "TPWS" };
            // "TPWS_Isolation" is listed separately because "Isolate" is not a substring of it.
            var excludeNameParts = new List<string> { "Reset", "Isolate", "Isolated", "TPWS_Isolation", "_TrainStopOverride", "MCB" };

            if (TryFindByName<Node>(nodes, exactNames, possibleNameParts, excludeNameParts, n => n.Name, out var found))
            {
                // Only this search escapes its result with Uri.EscapeDataString, so "AWS/TPWS"
                // comes back as "AWS%2FTPWS"; the other searches return names unchanged.
                return Uri.EscapeDataString(found.Name);
            }
            return null;
        }

        internal static string GetAWSFlowerEndpointName(List<Endpoint> endpoints)
        {
            var exactNames = new List<string>
            {
                "Property.AWS_SunflowerState",
                "Function.IsSunflowerClear",
                "Function.Get_AWS_SunflowerState"
            };
            var possibleNameParts = new List<string> { "Sunflower" };
            // Example: an endpoint named "Function.Reset_Sunflower" contains "sunflower" but also
            // "reset", so it is passed over.
            var excludeNameParts = new List<string> { "Reset", "Isolate", "Isolated" };
            if (TryFindByName<Endpoint>(endpoints, exactNames, possibleNameParts, excludeNameParts, n => n.Name, out var found))
            {
                return found.Name;
            }
            return null;
        }
        internal static string GetAWSWarningEndpointName(List<Endpoint> endpoints)
        {
            var exactNames = new List<string>
            {
                "Property.AWS_WarningHorn",
                "Function.Get_WarningIndicator",
                "Function.IsWarningSound"
            };
            var possibleNameParts = new List<string> { "WarningHorn", "Warning" };
            var excludeNameParts = new List<string> { "Reset", "Isolate", "Isolated" };
            if (TryFindByName<Endpoint>(endpoints, exactNames, possibleNameParts, excludeNameParts, n => n.Name, out var found))
            {
                return found.Name;
            }
            return null;
        }
        internal static string GetAWSResetEndpointName(List<Endpoint> endpoints)
        {
            // Only "InputValue" can match: empty part lists leave the substring pass with no hits,
            // and the empty, non-null exclusion list keeps TryFindByName's guard from returning
            // early.
            var exactNames = new List<string> { "InputValue" };
            var possibleNameParts = new List<string> { };
            var excludeNameParts = new List<string> { };
            if (TryFindByName<Endpoint>(endpoints, exactNames, possibleNameParts, excludeNameParts, n => n.Name, out var found))
            {
                return found.Name;
            }
            return null;
        }
        internal static string GetAWSResetNodeName(List<Node> nodes)
        {
            var exactNames = new List<string>
            {
                "AWS_Reset",
                "AWS_Button"
            };
            // Parts like "AWS_Button" and "Reset" match broadly; the "TPWS" exclusion keeps combined
            // AWS/TPWS nodes from being chosen as the reset node.
            var possibleNameParts = new List<string>
            {
                "AWS_Button",
                "Reset",
                "AWS Reset",
                "AWS_Reset"
            };
            var excludeNameParts = new List<string> { "TPWS" };
            // Example: "AWS_Reset" matches in the exact pass, while "TPWS_Reset" contains "reset"
            // but is rejected by the TPWS exclusion.
            if (TryFindByName<Node>(nodes, exactNames, possibleNameParts, excludeNameParts, n => n.Name, out var found))
            {
                return found.Name;
            }
            return null;
        }
    }
    #endregion
}
