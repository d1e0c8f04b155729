/*
 * Holds the name of one node in a node listing.
 */
namespace TSWData.Models
{
    public class Node
    {
        public string Name { get; set; }
    }
}
