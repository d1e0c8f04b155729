/*
 * Holds a location's name and Tiploc, printed by ToString as "Name [Tiploc]".
 */
namespace ThirdRailsCore.Classes.RTT
{
    public class ServiceLocation
    {
        public string Name { get; set; }
        public string Tiploc { get; set; }

        public override string ToString()
        {
            return this.Name + " [" + this.Tiploc + "]";
        }
    }
}
