/*
 * Holds one endpoint's name and whether it can be written.
 */
namespace TSWData.Models
{
    public class Endpoint
    {
        public string Name { get; set; }
        public bool Writable { get; set; }
    }

}
