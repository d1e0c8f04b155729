/*
 * Holds the list of nodes returned for a timetable lookup.
 */
using System.Collections.Generic;

namespace TSWData.Models
{
    public class TimetableResponse
    {
        public List<Node> Nodes { get; set; }
    }
    
}
