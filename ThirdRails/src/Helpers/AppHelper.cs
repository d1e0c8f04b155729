/*
 * Checks a web endpoint for a newer release, opens URLs through Process.Start, and detects Windows
 * 11 from a WMI query. The version check downloads a bare integer, strips the dots from the
 * running product version and compares the two as integers. Download and parse failures are caught
 * and turned into a false result with an error message rather than thrown.
 */
using System;
using System.Linq;
using System.Management;
using System.Net;
using System.Windows.Forms;
using ThirdRails.Classes;
using ThirdRailsCore.Helpers;

namespace ThirdRails.Helpers
{
    public static class AppHelper
    {
        /// <summary>
        /// Returns true only when the downloaded number is larger than the local one;
        /// availableWebVersion is written only in that case and errorMessage only on failure.
        /// Example: if the product version were 2.5.1 it becomes 251, and a page body of 252
        /// returns true.
        /// </summary>
        public static bool CheckNewVersion(ref string availableWebVersion, ref string errorMessage)
        {
            var result = false;
            var webcontent = string.Empty;
            using (WebClient wc = new())
            {
                try
                {
                    webcontent = wc.DownloadString(Constants.VersionCheckUrl);
                }
                catch
                {
                }

                if (webcontent != string.Empty)
                {
                    try
                    {
                        var currentVersion = CommonUtils.ProductVersion.Replace(".", "");
                        var availableVersion = Convert.ToInt32(webcontent);
                        var current = Convert.ToInt32(currentVersion);
                        result = availableVersion > current;
                        if (result)
                        {
                            availableWebVersion = webcontent;
                        }

                        return result;
                    }
                    catch
                    {
                        errorMessage = "Oops something is not good....";
                        return false;
                    }
                }

                errorMessage = "ThirdRails was not able to determine if there is a new version";
            }

            return result;
        }

        public static void ExecuteUrl(string url)
        {
            System.Diagnostics.Process.Start(url);
        }

        public static bool IsWindows11()
        {
            var result = false;
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem"))
                {
                    foreach (var item in searcher.Get())
                    {
                        // Any exception here, including a null Caption value, falls to the catch
                        // and yields false.
                        result = item.Properties["Caption"].Value.ToString().ToUpper().Contains("WINDOWS 11");
                        if (result)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }
    }
}
