/*
 * Finds the routes under Content\Routes of a Train Simulator Classic folder and, for a chosen
 * route, its scenarios, reading properties XML from loose files or from .ap zip archives.
 * GetListOfRoutes raises OnRouteProcessed after each folder to report progress. GetListOfScenarios
 * reads loose scenario folders and, for packed routes, also extracts each archived scenario folder
 * to a per-route temp folder. Packed scenarios therefore get a temp ScenarioFilePath. Scenario
 * type and kind are derived from the ScenarioClass text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using ThirdRailsCore.Events;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// Lists the routes and scenarios of a Train Simulator Classic installation. A packed route
    /// keeps its files in .ap (zip) archives; its scenarios are extracted to the temp folder.
    /// </summary>
    public class RouteReader
    {
        private readonly string _tsMainFolder;
        private readonly string _tempFolder;

        /// <summary>
        /// Position counts from 1 and Total is the number of route folders.
        /// </summary>
        public event EventHandler<ProgressEventArgs> OnRouteProcessed;

        public RouteReader(string tsMainFolder, string tempFolder)
        {
            _tsMainFolder = tsMainFolder;
            _tempFolder = tempFolder;
        }

        private string RoutesFolder
        {
            get { return Path.Combine(_tsMainFolder, "Content", "Routes"); }
        }

        /// <summary>
        /// One route per folder of Content\Routes that has route properties; withImages also
        /// loads each route's RouteInformation\image.png.
        /// </summary>
        public IEnumerable<Route> GetListOfRoutes(bool withImages)
        {
            var routes = new List<Route>();
            // A missing Routes folder gives an empty list and raises no events.
            if (!Directory.Exists(RoutesFolder))
                return routes;

            string[] folders = Directory.GetDirectories(RoutesFolder);
            for (int i = 0; i < folders.Length; i++)
            {
                Route route = ReadRoute(folders[i], withImages);
                if (route != null)
                    routes.Add(route);
                // Raised for skipped folders too, so progress always reaches Total; with 3 folders
                // it reports 1/3, 2/3, 3/3.
                OnRouteProcessed?.Invoke(this, new ProgressEventArgs { Position = i + 1, Total = folders.Length });
            }
            return routes;
        }

        private Route ReadRoute(string folder, bool withImages)
        {
            string propertiesFile = Path.Combine(folder, "RouteProperties.xml");
            // A route counts as packed only when its loose RouteProperties.xml is absent.
            bool isPacked = !File.Exists(propertiesFile);
            XDocument properties = isPacked
                ? ReadFromArchives(folder, "RouteProperties.xml")
                : XDocument.Load(propertiesFile);
            // A folder with neither a loose file nor a matching archive entry yields no route.
            if (properties == null)
                return null;

            var route = new Route
            {
                Name = TSXml.Localised(TSXml.First(properties, "DisplayName")),
                IsPacked = isPacked,
                RouteFolder = folder
            };
            // Without a display name, the folder name is used.
            if (string.IsNullOrEmpty(route.Name))
                route.Name = Path.GetFileName(folder);

            string imageFile = Path.Combine(folder, "RouteInformation", "image.png");
            // The image is read only as a loose file, packed routes included.
            if (withImages && File.Exists(imageFile))
            {
                using (var image = Image.FromFile(imageFile))
                {
                    // Copying into a new Bitmap lets the using block dispose the loaded image,
                    // which releases the file that Image.FromFile keeps open.
                    route.Image = new Bitmap(image);
                }
            }
            return route;
        }

        /// <summary>
        /// Scenarios of the route from Scenarios\&lt;id&gt;\ScenarioProperties.xml, loose or packed.
        /// </summary>
        public List<Scenario> GetListOfScenarios(Route route)
        {
            var scenarios = new List<Scenario>();
            string scenariosFolder = Path.Combine(route.RouteFolder, "Scenarios");
            if (Directory.Exists(scenariosFolder))
            {
                foreach (string folder in Directory.GetDirectories(scenariosFolder))
                {
                    string propertiesFile = Path.Combine(folder, "ScenarioProperties.xml");
                    if (File.Exists(propertiesFile))
                        scenarios.Add(ReadScenario(XDocument.Load(propertiesFile), folder));
                }
            }
            // Scenarios of packed routes are added after the loose ones, so one present both loose
            // and archived is listed twice.
            if (route.IsPacked)
                scenarios.AddRange(ExtractPackedScenarios(route));
            return scenarios;
        }

        private List<Scenario> ExtractPackedScenarios(Route route)
        {
            var scenarios = new List<Scenario>();
            // One temp folder per route, named after the route folder.
            string target = Path.Combine(_tempFolder, Path.GetFileName(route.RouteFolder));
            foreach (string archive in Directory.GetFiles(route.RouteFolder, "*.ap"))
            {
                using (var zip = ZipFile.OpenRead(archive))
                {
                    foreach (var entry in zip.Entries.Where(n => n.Name.Equals("ScenarioProperties.xml", StringComparison.OrdinalIgnoreCase)))
                    {
                        // Zip names use '/', converted so they compare with paths built by Path.
                        string entryFolder = Path.GetDirectoryName(entry.FullName.Replace('/', Path.DirectorySeparatorChar));
                        // Keeps only entries under Scenarios; for example,
                        // "Scenarios/x/ScenarioProperties.xml" gives "Scenarios\x", while an entry
                        // at the archive root gives an empty folder and is skipped.
                        if (!entryFolder.StartsWith("Scenarios", StringComparison.OrdinalIgnoreCase))
                            continue;
                        string folder = Path.Combine(target, entryFolder);
                        Directory.CreateDirectory(folder);
                        // Extracts the files directly in that folder, not its subfolders;
                        // Name.Length > 0 skips directory entries, and existing files are
                        // overwritten.
                        foreach (var file in zip.Entries.Where(n => Path.GetDirectoryName(n.FullName.Replace('/', Path.DirectorySeparatorChar)) == entryFolder && n.Name.Length > 0))
                        {
                            file.ExtractToFile(Path.Combine(folder, file.Name), true);
                        }
                        scenarios.Add(ReadScenario(XDocument.Load(Path.Combine(folder, entry.Name)), folder));
                    }
                }
            }
            return scenarios;
        }

        private Scenario ReadScenario(XDocument properties, string folder)
        {
            string scenarioClass = TSXml.Value(properties, "ScenarioClass");
            // The player driver is the first entry flagged as player, else the first entry, else
            // null.
            var player = TSXml.All(properties, "sDriverFrontEndDetails")
                .FirstOrDefault(n => TSXml.IsTrue(TSXml.Value(n, "PlayerDriver")))
                ?? TSXml.First(properties, "sDriverFrontEndDetails");
            string imagePath = player != null ? TSXml.Value(player, "FilePath") : string.Empty;
            // An unparsable DurationMins leaves duration at 0.
            int.TryParse(TSXml.Value(properties, "DurationMins"), out int duration);

            return new Scenario
            {
                Name = TSXml.Localised(TSXml.First(properties, "DisplayName")),
                Description = TSXml.Localised(TSXml.First(properties, "Description")),
                StartLocation = TSXml.Localised(TSXml.First(properties, "StartLocation")),
                ScenarioType = GetScenarioType(scenarioClass),
                ScenarioKind = GetScenarioKind(scenarioClass),
                ScenarioFilePath = folder,
                StartTime = TSXml.Value(properties, "StartTime"),
                Duration = duration,
                Rating = TSXml.Value(properties, "Rating").TrimStart('e'),
                Loco = player != null ? TSXml.Localised(TSXml.First(player, "LocoName")) : string.Empty,
                LocoImageFilePath = string.IsNullOrEmpty(imagePath) ? string.Empty : Path.Combine(_tsMainFolder, "Assets", imagePath)
            };
        }

        private static string GetScenarioType(string scenarioClass)
        {
            // Tests run in this order, so a class containing both "Timetable" and "Tutorial" is
            // "TT"; anything unmatched is "S".
            if (scenarioClass.IndexOf("Timetable", StringComparison.OrdinalIgnoreCase) >= 0)
                return "TT";
            if (scenarioClass.IndexOf("Tutorial", StringComparison.OrdinalIgnoreCase) >= 0)
                return "T";
            if (scenarioClass.IndexOf("FreeRoam", StringComparison.OrdinalIgnoreCase) >= 0)
                return "F";
            return "S";
        }

        private static string GetScenarioKind(string scenarioClass)
        {
            // Kind is derived from type, so the two always agree.
            switch (GetScenarioType(scenarioClass))
            {
                case "TT":
                    return "Timetabled";
                case "T":
                    return "Tutorial";
                case "F":
                    return "Free Roam";
                default:
                    return "Standard";
            }
        }

        private static XDocument ReadFromArchives(string folder, string fileName)
        {
            foreach (string archive in Directory.GetFiles(folder, "*.ap"))
            {
                using (var zip = ZipFile.OpenRead(archive))
                {
                    // Matches the whole FullName, so only an entry at the archive root counts; the
                    // first archive holding it wins.
                    var entry = zip.Entries.FirstOrDefault(n => n.FullName.Equals(fileName, StringComparison.OrdinalIgnoreCase));
                    if (entry != null)
                    {
                        using (var stream = entry.Open())
                        {
                            // Returning inside the using blocks still disposes the stream and the
                            // archive.
                            return XDocument.Load(stream);
                        }
                    }
                }
            }
            // Null when no archive holds the file.
            return null;
        }
    }
}
