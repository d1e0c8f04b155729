using System;
using System.Drawing;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// A Train Simulator Classic route folder (Content\Routes\&lt;id&gt;).
    /// </summary>
    public class Route : IDisposable
    {
        public string Name { get; set; }
        /// <summary>
        /// The route's files are inside .ap archives.
        /// </summary>
        public bool IsPacked { get; set; }
        public Image Image { get; set; }
        internal string RouteFolder { get; set; }

        public void Dispose()
        {
            Image?.Dispose();
            Image = null;
        }
    }
}
