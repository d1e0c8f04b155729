/*
 * Holds a node lookup result: its path and name, child nodes and endpoints, which NodeFinder
 * searches.
 */
using System.Collections.Generic;

namespace TSWData.Models
{
    public class NodeResponse
    {
        public string Result { get; set; }
        public string NodePath { get; set; }
        public string NodeName { get; set; }
        public List<Node> Nodes { get; set; }
        public List<Endpoint> Endpoints { get; set; }
    }
}
