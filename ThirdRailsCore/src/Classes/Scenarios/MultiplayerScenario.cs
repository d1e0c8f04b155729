/*
 * Rewrites a scenario's XML so a chosen service becomes the player driver. Each cDriver's
 * PlayerDriver flag is set to eTrue for the matching ServiceName and eFalse for the rest, and the
 * same happens in ScenarioProperties.xml when it exists. SwitchPlayer reports failure through its
 * out message instead of throwing. Backups are only ever created, never replaced.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// Makes another train of a scenario the player's train: the scenario XML (converted from
    /// Scenario.bin) and ScenarioProperties.xml get the new player driver, the originals are kept
    /// as *.bak. The caller converts ScenarioXMLFile back into ScenarioBinFile.
    /// </summary>
    public class MultiplayerScenario
    {
        private readonly Scenario _scenario;

        public MultiplayerScenario(Scenario scenario, string scenarioXmlPath)
        {
            _scenario = scenario;
            ScenarioXMLFile = scenarioXmlPath;
            // The bin path comes from the scenario folder, not from the XML path passed in.
            ScenarioBinFile = Path.Combine(scenario.ScenarioFilePath, "Scenario.bin");
        }

        public string ScenarioXMLFile { get; private set; }
        public string ScenarioBinFile { get; private set; }

        private string PropertiesFile
        {
            get { return Path.Combine(_scenario.ScenarioFilePath, "ScenarioProperties.xml"); }
        }

        /// <summary>
        /// startTimeSeconds of 0 or more also moves the scenario's start time.
        /// </summary>
        public bool SwitchPlayer(string serviceName, int startTimeSeconds, out string error)
        {
            error = string.Empty;
            try
            {
                // Whitespace is preserved on load and formatting disabled on save, so the files
                // keep their layout.
                XDocument scenario = XDocument.Load(ScenarioXMLFile, LoadOptions.PreserveWhitespace);
                var drivers = TSXml.All(scenario, "cDriver").ToList();
                // Checked before any change, so an unknown service leaves every file untouched.
                if (!drivers.Any(n => TSXml.Localised(TSXml.First(n, "ServiceName")) == serviceName))
                {
                    error = "Service " + serviceName + " not found in the scenario";
                    return false;
                }
                foreach (XElement driver in drivers)
                {
                    SetPlayer(driver, TSXml.Localised(TSXml.First(driver, "ServiceName")) == serviceName);
                }

                // The backup taken is of Scenario.bin; the XML saved next gets none.
                Backup(ScenarioBinFile);
                scenario.Save(ScenarioXMLFile, SaveOptions.DisableFormatting);

                if (File.Exists(PropertiesFile))
                {
                    XDocument properties = XDocument.Load(PropertiesFile, LoadOptions.PreserveWhitespace);
                    var details = TSXml.All(properties, "sDriverFrontEndDetails").ToList();
                    // Flags are changed only if the service is listed here too, but the start time
                    // is still applied and the file still saved.
                    if (details.Any(n => TSXml.Localised(TSXml.First(n, "ServiceName")) == serviceName))
                    {
                        foreach (XElement detail in details)
                        {
                            SetPlayer(detail, TSXml.Localised(TSXml.First(detail, "ServiceName")) == serviceName);
                        }
                    }
                    // A negative value keeps the existing start time; for example, 28800 is
                    // written as the text "28800".
                    if (startTimeSeconds >= 0)
                    {
                        XElement startTime = TSXml.First(properties, "StartTime");
                        if (startTime != null)
                            startTime.Value = startTimeSeconds.ToString();
                    }
                    // Because an existing .bak is kept, the first original survives repeated
                    // switches.
                    Backup(PropertiesFile);
                    properties.Save(PropertiesFile, SaveOptions.DisableFormatting);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Files saved before the failing step stay saved.
                error = ex.Message;
                return false;
            }
        }

        private static void SetPlayer(XElement owner, bool isPlayer)
        {
            // Elements without a PlayerDriver child are left unchanged.
            XElement flag = TSXml.Child(owner, "PlayerDriver");
            if (flag != null)
                flag.Value = isPlayer ? "eTrue" : "eFalse";
        }

        private static void Backup(string file)
        {
            string backup = file + ".bak";
            // An existing backup is never overwritten.
            if (File.Exists(file) && !File.Exists(backup))
                File.Copy(file, backup);
        }
    }
}
