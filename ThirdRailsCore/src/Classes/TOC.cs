/*
 * Holds a train operating company's code and name; ToString gives the name, so lists show it.
 */
using System;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// A train operating company.
    /// </summary>
    [Serializable]
    public class TOC
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
