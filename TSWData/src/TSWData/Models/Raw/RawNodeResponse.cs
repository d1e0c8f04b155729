/*
 * Has the same five properties as NodeResponse but shares no type with it, so one cannot stand in
 * for the other.
 */
using System.Collections.Generic;

namespace TSWData.Models.Raw
{
    public class RawNodeResponse
    {
        public string Result { get; set; }
        public string NodePath { get; set; }
        public string NodeName { get; set; }
        public List<Node> Nodes { get; set; }
        public List<Endpoint> Endpoints { get; set; }
    }
}
