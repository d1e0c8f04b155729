/*
 * Caches node and endpoint names found by search delegates, such as those from
 * NodeFinder.GetSearchFunctions, so each search runs once per key on this actor. A lookup returns
 * the cached name if present. Otherwise it runs the delegate and stores only a non-empty result,
 * so a failed search is retried on the next call.
 */
using System;
using System.Collections.Generic;

namespace TSWData.Models
{
    /// <inheritdoc />
    public class CurrentDrivableActor : NodeResponse
    {
        /// <summary>
        /// Keys compare ignoring case, and entries are never removed.
        /// </summary>
        private readonly Dictionary<string, string> _cachedNodeNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _cachedEndpointNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string GetOrCacheNodeName(string nodeKey, Func<List<Node>, string> nodeSearchFunc)
        {
            if (_cachedNodeNames.TryGetValue(nodeKey, out string cached))
                return cached;
            string searchResult = nodeSearchFunc(Nodes);
            if (!string.IsNullOrEmpty(searchResult))
                _cachedNodeNames[nodeKey] = searchResult;
            return searchResult;
        }

        public string GetOrCacheEndpointName(string endpointKey, string nodeName, Func<List<Endpoint>, string> endpointSearchFunc, NodeResponse nodeResponse)
        {
            if (_cachedEndpointNames.TryGetValue(endpointKey, out string cached))
                return cached;
            string searchResult = endpointSearchFunc(nodeResponse.Endpoints);
            if (!string.IsNullOrEmpty(searchResult))
                _cachedEndpointNames[endpointKey] = searchResult;
            return searchResult;
        }
    }
}
