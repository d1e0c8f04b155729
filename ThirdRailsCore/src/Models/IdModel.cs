/*
 * Wraps a single string identifier in an object of its own.
 */
namespace ThirdRailsCore.Models
{
    public class IdModel
    {
        public string ID { get; set; }
    }
}
