/*
 * Central place for file-system locations and small file chores: folders under the user's
 * Documents\ThirdRails tree, database files under LocalApplicationData\ThirdRails, Train Sim World
 * config files, and line-based lookup text files. Most folder getters go through ForceDirectories,
 * so asking for a path also creates it and yields an empty string if creation fails. The Serz.exe
 * location is derived from the RailDriver path in Settings or ThirdRails.ini, and SerializeToBin
 * and DeserializeScenario run that tool hidden to convert between XML and binary files. The rest
 * fill in file dialogs and read or write plain string lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Classes;
using ThirdRails.Properties;

namespace ThirdRails.Helpers
{
    public static class FileHelper
    {
        /// <summary>
        /// Builds the root path without creating it, so ThirdRailsDocumentPathExists can test for
        /// the folder without side effects.
        /// </summary>
        private static string GetExpectedThirdRailsDocumentPath()
        {
            var myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            return Path.Combine(myDocuments, "ThirdRails");
        }

        /// <summary>
        /// Creates the root folder on first use; an empty string comes back when creation throws.
        /// </summary>
        public static string GetThirdRailsMyDocumentPath()
        {
            var result = GetExpectedThirdRailsDocumentPath();
            return ForceDirectories(result);
        }

        public static bool ThirdRailsDocumentPathExists()
        {
            return Directory.Exists(GetExpectedThirdRailsDocumentPath());
        }

        /// <summary>
        /// Ensures both the root and the named subfolder exist and returns the subfolder path, for
        /// example Documents\ThirdRails\Sounds.
        /// </summary>
        public static string GetThirdRailsMyDocumentsFolderPath(string folderName)
        {
            var trPath = GetThirdRailsMyDocumentPath();
            trPath = Path.Combine(trPath, folderName);
            return ForceDirectories(trPath);
        }

        public static string GetThirdPartyProjectPath()
        {
            return GetThirdRailsMyDocumentsFolderPath("Projects");
        }

        public static string GetThirdRailsServicesPath()
        {
            return GetThirdRailsMyDocumentsFolderPath("Services");
        }

        public static string GetThirdRailsWeatherPath()
        {
            return GetThirdRailsMyDocumentsFolderPath("Weather");
        }

        public static string GetThirdRailsDashboardsPath()
        {
            return GetThirdRailsMyDocumentsFolderPath("Dashboards");
        }

        public static string GetThirdRailsLayoutsPath()
        {
            return GetThirdRailsMyDocumentsFolderPath("Layouts");
        }

        /// <summary>
        /// Only the Dashboards folder is created; the file name is appended and the file itself may
        /// not exist yet.
        /// </summary>
        public static string GetDashboardMRUFilePath()
        {
            return GetThirdRailsDashboardsPath() + "\\" + Constants.DASHBOARDMRUFILENAME;
        }

        public static string GetDefaultDashboardFilePath()
        {
            return GetThirdRailsDashboardsPath() + "\\" + Constants.DEFAULTDASHBOARDFILENAME;
        }

        public static string GetThirdRailsBroadCastDataPath()
        {
            return GetThirdRailsMyDocumentsFolderPath("Data");
        }

        public static string GetThirdrailsTempPath()
        {
            return GetThirdRailsMyDocumentsFolderPath("Temp");
        }

        public static string GetThirdrailsSoundPath()
        {
            return GetThirdRailsMyDocumentsFolderPath("Sounds");
        }

        /// <summary>
        /// Creates Sounds and then Sounds\Gong beneath it.
        /// </summary>
        public static string GetThirdrailsSoundGongPath()
        {
            var result = GetThirdrailsSoundPath();
            result = Path.Combine(result, "Gong");
            return ForceDirectories(result);
        }

        /// <summary>
        /// Tries three folder-name variants in order and returns the first that exists; if none
        /// does it still returns the plain name, so callers always get a path. For version 3 the
        /// candidates are TrainSimWorld3, TrainSimWorld3WGDK and TrainSimWorld3EGS under
        /// Documents\My Games. Nothing is created.
        /// </summary>
        private static string GetTSWDocumentsFilePath(int tswVersion)
        {
            var myGames = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "My Games");
            var possibleTSWPaths = new List<string>()
            {
                Path.Combine(myGames, $"TrainSimWorld{tswVersion}"),
                Path.Combine(myGames, $"TrainSimWorld{tswVersion}WGDK"),
                Path.Combine(myGames, $"TrainSimWorld{tswVersion}EGS"),
            };

            foreach (var item in possibleTSWPaths)
            {
                if (Directory.Exists(item))
                {
                    return item;
                }
            }
            return possibleTSWPaths[0];
        }

        /// <summary>
        /// The file is not checked for here; callers must test that it exists before reading it.
        /// </summary>
        public static string GetTSWAPIKeyFilePath(int tswVersion)
        {
            var p = GetTSWDocumentsFilePath(tswVersion);
            p = Path.Combine(p, "Saved\\Config");
            p = Path.Combine(p, "CommAPIKey.txt");
            return p;
        }

        /// <summary>
        /// For culture "de-DE" this gives Abbreviations.de-DE.txt in the Data folder.
        /// </summary>
        public static string GetAbbreviationsFilePath(string culture)
        {
            return Path.Combine(GetThirdRailsBroadCastDataPath(), $"Abbreviations.{culture}.txt");
        }

        /// <summary>
        /// Destinations and NextStopAnnouncement share Destination.txt. A type without a case
        /// leaves the name empty, so the Data folder path itself comes back.
        /// </summary>
        public static string GetThirdRailsBroadCastFileName(BroadCastLookupDataType lookupType)
        {
            var dataFolder = GetThirdRailsBroadCastDataPath();
            var result = "";
            switch (lookupType)
            {
                case BroadCastLookupDataType.TrainNumber:
                    result = "TrainNumber.txt";
                    break;
                case BroadCastLookupDataType.Destinations:
                case BroadCastLookupDataType.NextStopAnnouncement:
                    result = "Destination.txt";
                    break;
                case BroadCastLookupDataType.StockInfo:
                    result = "Stockinfo.txt";
                    break;
                case BroadCastLookupDataType.TOC:
                    result = "Toc.txt";
                    break;
                case BroadCastLookupDataType.ServiceAnnouncement:
                    result = "Serviceannouncements.txt";
                    break;
                case BroadCastLookupDataType.Chat:
                    result = "Chat.txt";
                    break;
            }

            return Path.Combine(dataFolder, result);
        }

        /// <summary>
        /// Uses LocalApplicationData rather than Documents, and unlike ForceDirectories lets a
        /// failed CreateDirectory throw to the caller.
        /// </summary>
        public static string GetDatabasePath(string databaseFileName)
        {
            var docs = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var thirdRailsDbPath = Path.Combine(docs, "ThirdRails");
            if (!Directory.Exists(thirdRailsDbPath))
            {
                Directory.CreateDirectory(thirdRailsDbPath);
            }

            thirdRailsDbPath = Path.Combine(thirdRailsDbPath, databaseFileName);
            return thirdRailsDbPath;
        }

        public static string GetLocalLogbookFileName()
        {
            return GetDatabasePath(Constants.LOGBOOKFILENAME);
        }

        public static string GetAnnouncementDBFileName()
        {
            return GetDatabasePath(Constants.ANNOUNCEMENTDBFILENAME);
        }

        public static string GetWeatherPresetDBFileName()
        {
            return GetDatabasePath(Constants.WEATHERPRESETDBFILENAME);
        }

        /// <summary>
        /// Returns the path unchanged when it already exists or is created, and an empty string
        /// when creation throws; the exception is swallowed, so callers must treat an empty result
        /// as failure.
        /// </summary>
        public static string ForceDirectories(string path)
        {
            var returnValue = path;
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch
                {
                    returnValue = string.Empty;
                }
            }

            return returnValue;
        }

        public static string GetTRMIniFilePath()
        {
            var result = GetThirdRailsMyDocumentPath();
            return Path.Combine(result, "ThirdRails.ini");
        }

        public static string GetSettingIniFilePath()
        {
            var result = GetThirdRailsMyDocumentPath();
            return Path.Combine(result, "Settings.ini");
        }

        public static string GetDonationPoweredLicFilePath()
        {
            var result = GetThirdRailsMyDocumentPath();
            return Path.Combine(result, "dpl.lic");
        }

        public static string GetBarManagerSettingFilePath()
        {
            var result = GetThirdRailsMyDocumentPath();
            return Path.Combine(result, Constants.BARMANAGERSETTINGNAME);
        }

        public static string GetDockManagerSettingFilePath()
        {
            var result = GetThirdRailsMyDocumentPath();
            return Path.Combine(result, Constants.DOCKMANAGERSETTINGNAME);
        }

        /// <summary>
        /// File.Create truncates an existing file to zero length, and disposing the stream releases
        /// the handle so the file can be reopened for writing right away.
        /// </summary>
        public static void CreateFile(string fileName)
        {
            using (FileStream fs = File.Create(fileName))
            {
                fs.Close();
            }
        }

        public static void CreateFileWithLookupData(string fileName, BroadCastLookupDataType lookuptype,
            bool createWithDemoData = true)
        {
            // The file is emptied even when demo data is not wanted, which leaves it blank;
            // otherwise demo lines are appended to the empty file.
            CreateFile(fileName);
            if (createWithDemoData)
            {
                using (TextWriter tw = new StreamWriter(fileName, true))
                {
                    WriteDemoData(tw, lookuptype);
                    tw.Close();
                }
            }
        }

        /// <summary>
        /// Writes starter lines for each lookup type; destination lines are pipe-separated pairs,
        /// and a type without a case writes nothing.
        /// </summary>
        private static void WriteDemoData(TextWriter tw, BroadCastLookupDataType lookuptype)
        {
            switch (lookuptype)
            {
                case BroadCastLookupDataType.TrainNumber:
                    tw.WriteLine("A1234");
                    break;
                case BroadCastLookupDataType.Destinations:
                case BroadCastLookupDataType.NextStopAnnouncement:
                    tw.WriteLine("VIC|London Victoria");
                    tw.WriteLine("BTN|Brighton");
                    break;
                case BroadCastLookupDataType.StockInfo:
                    tw.WriteLine("12 cars");
                    tw.WriteLine("20 freight cars");
                    break;
                case BroadCastLookupDataType.TOC:
                    tw.WriteLine("Abello");
                    tw.WriteLine("Virgin group");
                    tw.WriteLine("OEBB");
                    break;
                case BroadCastLookupDataType.ServiceAnnouncement:
                    tw.WriteLine("Perparing train for depart");
                    tw.WriteLine("Do not board");
                    tw.WriteLine("Terminated");
                    break;
                case BroadCastLookupDataType.Chat:
                    tw.WriteLine("Hi there! Who are you?");
                    tw.WriteLine("This is cool!");
                    break;
            }
        }

        public static void AddTextToLookupData(string fileName, string text, BroadCastLookupDataType lookupType,
            bool createNewFileWithDemoData = true)
        {
            // A missing file is created first, seeded with demo lines unless told otherwise,
            // before the duplicate check runs.
            if (!File.Exists(fileName))
            {
                CreateFileWithLookupData(fileName, lookupType, createNewFileWithDemoData);
            }

            var allLines = File.ReadAllLines(fileName).ToList();
            // Text is appended only when no existing line equals it exactly, with case counting,
            // so repeated calls with "Brighton" add it once.
            if (!allLines.Contains(text))
            {
                using (TextWriter tw = new StreamWriter(fileName, true))
                {
                    tw.WriteLine(text);
                    tw.Close();
                }
            }
        }

        public static string GetRaildriverFolder()
        {
            // Read from application settings; it may be empty, which GetTSMainfolder treats as no
            // folder.
            return Settings.Default.RailDriverPath;
        }

        public static string GetTSMainfolder()
        {
            var result = string.Empty;
            var rdPath = GetRaildriverFolder();
            if (string.IsNullOrEmpty(rdPath))
            {
                return string.Empty;
            }

            // Directory.GetParent treats a trailing backslash as naming the folder itself, so a
            // second step is needed: C:\TS\plugins\ first gives C:\TS\plugins and then C:\TS,
            // while C:\TS\plugins gives C:\TS in one step.
            result = Directory.GetParent(rdPath).ToString();
            if (rdPath.EndsWith("\\"))
            {
                result = Directory.GetParent(result).ToString();
            }

            return result;
        }

        public static string GetAlternateRailDriverPath()
        {
            var trnIni = new IniFile(GetTRMIniFilePath());
            // Returns an empty string when the section or key is missing, because the read uses an
            // empty default.
            return trnIni.IniReadValue(Constants.RDSECTION, Constants.RDKEYPATH);
        }

        /// <summary>
        /// Search order: the Train Simulator main folder, then two levels above the RailDriver path
        /// stored in ThirdRails.ini, then a file dialog. The dialog appears only when that ini path
        /// is set and still yields no Serz.exe; otherwise, and when the dialog is cancelled, the
        /// last candidate is returned unverified, so callers check File.Exists.
        /// </summary>
        public static string GetSerzExecutePath()
        {
            var result = GetTSMainfolder() + "\\Serz.exe";
            if (!File.Exists(result))
            {
                var rdpath = GetAlternateRailDriverPath();
                if (!string.IsNullOrEmpty(rdpath))
                {
                    // Two parents up: an ini value of D:\Game\plugins\RailDriver.dll leads to
                    // D:\Game\Serz.exe.
                    result = Directory.GetParent(rdpath).ToString();
                    result = Directory.GetParent(result).ToString();
                    result = result + "\\Serz.exe";
                    if (!File.Exists(result))
                        //If we still cant find it allow the user to point to the Serz.exe's correct position
                    {
                        XtraMessageBox.Show(
                            "We can't find serz.exe! Please select it from the file dialog.\r\n\r\nThis is unexpected please report to ThirdRails staff.",
                            "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        using (var of = new OpenFileDialog())
                        {
                            of.Title = "Select the Serz.exe file on your system";
                            of.Filter = "Executable files|*.exe";
                            if (of.ShowDialog() == DialogResult.OK)
                            {
                                result = of.FileName;
                            }
                        }
                    }
                }
            }

            return result;
        }

        public static string GetTSContentFolder()
        {
            return GetTSMainfolder() + "\\Content\\Routes";
        }

        /// <summary>
        /// Runs Serz.exe hidden with arguments of the form "input.xml" /bin:"output.bin" and waits
        /// with no time limit. An empty result means either success or that Serz.exe was not found;
        /// only a failure to start or wait produces an error message.
        /// </summary>
        public static string SerializeToBin(string xmlFileName, string binFileName)
        {
            var result = string.Empty;
            var serzPath = GetSerzExecutePath();
            if (File.Exists(serzPath))
            {
                using (var serzProcess = new Process())
                {
                    try
                    {
                        serzProcess.StartInfo.FileName = serzPath;
                        serzProcess.StartInfo.Arguments = "\"" + xmlFileName + "\" /bin:\"" + binFileName + "\"";
                        //Set the window to hidden
                        serzProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        serzProcess.StartInfo.CreateNoWindow = true;
                        serzProcess.StartInfo.UseShellExecute = false;
                        serzProcess.StartInfo.RedirectStandardOutput = true;
                        serzProcess.Start();
                        serzProcess.WaitForExit();
                    }
                    catch (Exception e)
                    {
                        result = "Error serializing " + xmlFileName + "\r\n\r\n" + e.Message;
                    }

                    serzProcess.Close();
                }
            }

            return result;
        }

        public static string DeserializeScenario(string sourceFileName, string targetFilename)
        {
            // The old target is deleted first so a file left from an earlier run cannot be taken
            // for this run's output. File.Delete does nothing when the file is absent, but a
            // missing directory makes it throw before the try.
            File.Delete(targetFilename);
            var result = string.Empty;
            var serzPath = GetSerzExecutePath();
            if (File.Exists(serzPath))
            {
                sourceFileName = "\"" + sourceFileName + "\"";
                targetFilename = "\"" + targetFilename + "\"";
                // Quoting keeps paths with spaces intact; the tool receives "source" /:"target".
                var arguments = sourceFileName + " /:" + targetFilename;
                Process process = null;
                try
                {
                    process = Process.Start(new ProcessStartInfo(serzPath, arguments)
                    {
                        WindowStyle = ProcessWindowStyle.Hidden,
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        RedirectStandardOutput = true
                    });
                    // Waits at most 10 seconds; a process still running then is killed in the
                    // finally block, and the method still returns an empty string, so a timeout is
                    // not reported.
                    _ = process.WaitForExit(10000);
                }
                catch (Exception e)
                {
                    result = "Error deserializing scenario.bin\r\n\r\n" + e.Message;
                }
                finally
                {
                    if (process != null)
                    {
                        if (!process.HasExited)
                        {
                            process.Kill();
                        }
                        else
                        {
                            process.Close();
                        }

                        process.Dispose();
                    }
                }
            }
            else
            {
                result =
                    "Serz.exe not found, it is expected in the parent folder of the raildriver dll.";
            }

            return result;
        }

        /// <summary>
        /// Project and Offset files share the Projects folder; any other dialog type leaves the
        /// dialog unchanged. Setting InitialDirectory also creates the folder through the path
        /// getters.
        /// </summary>
        public static void DecorateFileDialog(FileDialog fileDialog, FileDialogType fileDialogType)
        {
            switch (fileDialogType)
            {
                case FileDialogType.Project:
                    fileDialog.InitialDirectory = GetThirdPartyProjectPath();
                    fileDialog.DefaultExt = "trp";
                    fileDialog.Filter = "ThirdRails Project files|*.trp";
                    break;
                case FileDialogType.Offset:
                    fileDialog.InitialDirectory = GetThirdPartyProjectPath();
                    fileDialog.DefaultExt = "tro";
                    fileDialog.Filter = "ThirdRails Route Offset files|*.tro";
                    break;
                case FileDialogType.Layout:
                    fileDialog.InitialDirectory = GetThirdRailsLayoutsPath();
                    fileDialog.DefaultExt = "lay";
                    fileDialog.Filter = "ThirdRails Grid Layout files|*.lay";
                    break;
                case FileDialogType.Dashboard:
                    fileDialog.InitialDirectory = GetThirdRailsDashboardsPath();
                    fileDialog.DefaultExt = "xml";
                    fileDialog.Filter = "ThirdRails Dashboard files|*.xml";
                    break;
            }
        }

        public static void LoadFromFile(string fileName, List<string> list)
        {
            // The list is cleared first, so a missing file leaves it empty rather than keeping old
            // entries.
            list.Clear();
            if (File.Exists(fileName))
            {
                using (StreamReader sr = new(fileName))
                {
                    while (sr.Peek() >= 0)
                    {
                        list.Add(sr.ReadLine());
                    }
                }
            }
        }

        public static void SaveToFile(string fileName, List<string> list)
        {
            // Overwrites the file; each entry is followed by a newline, so the file ends with one.
            using (StreamWriter sw = new(fileName, false))
            {
                foreach (var line in list)
                {
                    sw.Write(line);
                    sw.Write(sw.NewLine);
                }

                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// Find a file by name in a folder. Return the 1st occurence respecting the filename case
        /// </summary>
        /// <param name="name">The name os the file without any extention</param>
        /// <param name="folder">The folder to start the search</param>
        /// <returns>Fullpath to the file</returns>
        public static string FindFileByName(string name, string folder)
        {
            // The name.* pattern also matches names with extra dots, so each hit has its last
            // extension stripped and is compared ignoring case: for name "Route", Route.xml
            // matches but Route.bak.xml is rejected because Route.bak remains. The first match in
            // GetFiles order wins, an empty string means none, and a missing folder throws.
            var di = new DirectoryInfo(folder);
            foreach (var fi in di.GetFiles(name + ".*"))
            {
                var fileName = fi.Name.Replace(fi.Extension, string.Empty);
                if (name.ToUpper() == fileName.ToUpper())
                {
                    return fi.FullName;
                }
            }

            return string.Empty;
        }
    }
}
