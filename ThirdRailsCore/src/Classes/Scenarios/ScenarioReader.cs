using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// Reads the driven trains of a scenario from its XML form (Scenario.bin converted by Serz):
    /// every consist with a driver, its service name, first vehicle and the stops of its driver
    /// instructions. Times are seconds after midnight.
    /// </summary>
    public class ScenarioReader
    {
        private static readonly Regex PlatformPattern = new Regex(@"^(?<name>.*?)[\s,\-]*\b(?:Platform|Plat\.?|Pf\.?|P)\s*(?<platform>\d+[A-Za-z]?)\s*$", RegexOptions.IgnoreCase);

        private readonly string _scenarioXmlPath;

        public ScenarioReader(string scenarioXmlPath)
        {
            _scenarioXmlPath = scenarioXmlPath;
        }

        /// <summary>
        /// startTime (seconds) stands for the departure of a train's first stop when that has neither
        /// an arrival nor a departure.
        /// </summary>
        public void ReadTimetable(string startTime, out List<PlayerDriverInfo> playerDriverInfos)
        {
            playerDriverInfos = new List<PlayerDriverInfo>();
            XDocument document = XDocument.Load(_scenarioXmlPath);

            foreach (XElement consist in TSXml.All(document, "cConsist"))
            {
                XElement driver = TSXml.First(consist, "cDriver");
                if (driver == null)
                    continue;

                var info = new PlayerDriverInfo
                {
                    ServiceName = TSXml.Localised(TSXml.First(driver, "ServiceName")),
                    IsPlayerTrain = TSXml.IsTrue(TSXml.Value(driver, "PlayerDriver")),
                    Loco = TSXml.Value(TSXml.First(consist, "cOwnedEntity") ?? consist, "Name")
                };
                foreach (XElement instruction in TSXml.All(driver, "DriverInstruction").SelectMany(n => n.Elements()))
                {
                    AddRows(info.TimeTable, instruction);
                }
                if (info.TimeTable.Count > 0 && string.IsNullOrEmpty(info.TimeTable[0].Departure) && string.IsNullOrEmpty(info.TimeTable[0].Arrival))
                {
                    info.TimeTable[0].Departure = TSXml.SecondsToTime(startTime);
                }
                playerDriverInfos.Add(info);
            }
        }

        private static void AddRows(List<TimeTableRow> rows, XElement instruction)
        {
            string kind = instruction.Name.LocalName;
            bool passengerStop = kind == "cStopAtDestinations" || kind == "cPickupPassengers";
            if (!passengerStop && kind != "cConsistOperations")
                return;

            foreach (XElement target in TSXml.All(instruction, "cDriverInstructionTarget"))
            {
                var row = new TimeTableRow
                {
                    Destination = TSXml.Localised(TSXml.Child(target, "DisplayName")),
                    Arrival = TSXml.SecondsToTime(FirstValue(target, "ArrivalTime", "Deadline", "DueTime")),
                    Departure = TSXml.SecondsToTime(FirstValue(target, "DepartureTime", "EarliestDepartureTime")),
                    Platform = string.Empty,
                    Action = ActionType.NONE
                };
                if (passengerStop)
                {
                    string platform = string.Empty;
                    row.Destination = GetDestination(row.Destination, ref platform);
                    row.Platform = platform;
                }
                else
                {
                    string operation = TSXml.Value(target, "Operation");
                    row.Action = operation.IndexOf("Drop", StringComparison.OrdinalIgnoreCase) >= 0 ? ActionType.Uncouple : ActionType.PICK;
                    row.Operation = operation.StartsWith("e") ? operation.Substring(1) : operation;
                }
                rows.Add(row);
            }
        }

        private static string FirstValue(XElement target, params string[] names)
        {
            return names.Select(n => TSXml.Value(target, n)).FirstOrDefault(n => n.Length > 0) ?? string.Empty;
        }

        /// <summary>
        /// Splits a platform off a destination name: "Reading Platform 4" gives "Reading" and
        /// platform "4", "Bath Spa P2" gives "Bath Spa" and "2". A name without one comes back
        /// unchanged and the platform is empty.
        /// </summary>
        public static string GetDestination(string destination, ref string platform)
        {
            platform = string.Empty;
            if (string.IsNullOrEmpty(destination))
                return destination;
            Match match = PlatformPattern.Match(destination.Trim());
            if (!match.Success || match.Groups["name"].Value.Trim().Length == 0)
                return destination;
            platform = match.Groups["platform"].Value;
            return match.Groups["name"].Value.Trim();
        }
    }
}
