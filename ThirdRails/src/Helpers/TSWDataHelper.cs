/*
 * Creates a TSWDataService only when an API key for the detected running version is on disk and
 * the service reports a driveable actor. Otherwise the result carries an error code and no
 * service.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using TSWData.Services;

namespace ThirdRails.Helpers
{
    public static class TSWDataHelper
    {
        /// <summary>
        /// Returns the trimmed file content, or an empty string when the file is missing or
        /// unreadable, writing the reason to the console.
        /// </summary>
        public static string ReadAPIKey(int tswVersion)
        {
            string filePath = FileHelper.GetTSWAPIKeyFilePath(tswVersion);
            try
            {
                // Check if the file exists
                if (File.Exists(filePath))
                {
                    // Read the content of the file
                    string apiKey = File.ReadAllText(filePath);
                    return apiKey.Trim();
                }
                else
                {
                    Console.WriteLine("API key file not found.");
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error reading API key: " + ex.Message);
                return string.Empty;
            }
        }
        public static async Task<ServiceResult> CreateTSWDataService(string baseUrl)
        {
            string apiKey = ReadAPIKey(TswDetector.DetectRunningTswVersion());
            if (string.IsNullOrEmpty(apiKey))
                return new ServiceResult { Error = ServiceError.MissingApiKey };

            var dataService = new TSWDataService(baseUrl, apiKey);
            // Readiness is checked before anything is returned. A service that fails the check is
            // dropped, and only DriveableActorUnavailable is reported.
            bool isReady = await dataService.IsDriveableActorAvailableAsync();

            if (!isReady)
                return new ServiceResult { Error = ServiceError.DriveableActorUnavailable };

            return new ServiceResult { DataService = dataService, Error = ServiceError.None };
        }
    }
}
