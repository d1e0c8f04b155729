using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using TSWData;
using TSWData.Models;
using TSWData.Models.PlayerInfo;
using System.Net.Http;
using TSWData.Helpers;
using TSWData.Classes;

namespace TSWData.Services
{
    /// <summary>
    /// Facade over TSWAPIClient. It keeps two pieces of per-scenario state, the patch cache and the
    /// cached drivable actor, and Reset clears both.
    /// </summary>
    public class TSWDataService
    {
        private readonly TSWAPIClient _apiClient;
        private readonly PatchCache _patchCache = new PatchCache();
        private CurrentDrivableActor _currentDrivableActor;

        /// <summary>
        /// A zero tolerance means any change at all is sent. A positive tolerance means changes up
        /// to and including it are skipped.
        /// </summary>
        private const double TemperatureTolerance = 0.1;
        private const double CloudinessTolerance = 0.0;
        private const double PrecipitationTolerance = 0.01;
        private const double WetnessTolerance = 0.01;
        private const double GroundSnowTolerance = 0.01;
        private const double PiledSnowTolerance = 0.01;
        private const double FogDensityTolerance = 0.0;

        private readonly string STR_UNKNOWNLOCO = "Unknown Loco";
        public TSWDataService(string baseUrl, string apiKey)
        {
            _apiClient = new TSWAPIClient(baseUrl, apiKey);
        }

        public async Task<bool> IsDriveableActorAvailableAsync()
        {
            // If the LatLon check fails, the player location is tried next. This lets a parked
            // loco still count as available.
            bool isAvailable = await _apiClient.IsDriveableActorAvailableAsync();

            if (!isAvailable)
            {
                try
                {
                    var location = await GetPlayerLocationAsync();
                    if (location != null)
                        isAvailable = true;
                }
                catch (Exception ex)
                {
                    // A refused key or a stopped game means no actor, as the LatLon check reports it.
                    Console.WriteLine("[IsDriveableActorAvailableAsync] Error: " + ex.Message);
                }
            }

            return isAvailable;
        }

        public async Task<bool> IsApiAvailableAsync() => await _apiClient.CheckApiAvailabilityAsync();

        public async Task<double> GetSpeedAsync()
        {
            try
            {
                var response = await _apiClient.GetDataAsync<ApiResponse>("get/CurrentDrivableActor.Function.HUD_GetSpeed");
                // Converts an API failure into 0.0, so a caller can't tell "stopped" from "error".
                return response.GetSingleValue<double>("Speed (ms)");
            }
            catch (Exception ex)
            {
                Console.WriteLine("[GetSpeedAsync] Error: " + ex.Message);
                return 0.0;
            }
        }

        /// <summary>
        /// Any exception from the request goes straight to the caller, since this method has no try
        /// block.
        /// </summary>
        public async Task<TSWLocation> GetPlayerLocationAsync()
        {
            var response = await _apiClient.GetDataAsync<ApiResponse>($"get/DriverAid.PlayerInfo");
            var info = response.GetValuesAs<PlayerInfo>();
            if (info != null)
            {
                // Assumes GeoLocation is set whenever info is non-null. If it is null, a
                // NullReferenceException is thrown.
                return new TSWLocation
                {
                    Lat = info.GeoLocation.Latitude,
                    Lon = info.GeoLocation.Longitude,
                    Result = "Success"
                };
            }
            return null;
        }
        /// <summary>
        /// Fetch location data
        /// currentDrivableActorLatLon = CurrentDrivableActor.LatLon
        /// Parked Loco = DriverAid.PlayerInfo
        /// </summary>
        /// <returns></returns>
        public async Task<TSWLocation> GetLocationAsync()
        {
            try
            {
                var response = await _apiClient.GetDataAsync<ApiResponse>("get/CurrentDrivableActor.LatLon");
                // An unsuccessful LatLon response usually means no train is being driven, so the
                // player location is used instead.
                if (!response.IsSuccess)
                {
                    return await GetPlayerLocationAsync();
                }
                return response.GetValuesAs<TSWLocation>();
            }
            catch (Exception ex)
            {
                Console.WriteLine("[GetLocationAsync] Error: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Has no exception handling, so request and parse errors reach the caller.
        /// </summary>
        public async Task<WeatherValues> GetWeather()
        {
            var response = await _apiClient.GetDataAsync<ApiResponse>("get/WeatherManager.Data");
            return response.GetValuesAs<WeatherValues>();
        }
        // This applies all 7 parameters via numeric endpoints only.
        public virtual async Task<bool> ApplyWeatherAsync(double temperature, double cloudiness, double precipitation, double wetness, double groundSnow, double piledSnow, double fogDensity)
        {
            try
            {
                // The properties, values and tolerances arrays are matched by index, so all three
                // must keep the same order and length.
                string[] properties =
                {
                    "Temperature",
                    "Cloudiness",
                    "Precipitation",
                    "Wetness",
                    "GroundSnow",
                    "PiledSnow",
                    "FogDensity"
                };

                double[] values =
                {
                    temperature,
                    cloudiness,
                    precipitation,
                    wetness,
                    groundSnow,
                    piledSnow,
                    fogDensity
                };
                // Tolerances tuned to reduce jitter
                double[] tolerances =
                {
                    TemperatureTolerance,
                    CloudinessTolerance,
                    PrecipitationTolerance,
                    WetnessTolerance,
                    GroundSnowTolerance,
                    PiledSnowTolerance,
                    FogDensityTolerance
                };

                // Weather is applied in order and stops at the first failure. Properties already
                // sent stay applied and stay cached, so a retry skips them.
                for (int i = 0; i < properties.Length; i++)
                {
                    if (!await PatchIfChangedAsync($"set/WeatherManager.{properties[i]}", values[i], tolerances[i]))
                    {
                        Console.WriteLine($"[ApplyWeatherAsync] Error setting {properties[i]}: unsuccessful API response.");
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[ApplyWeatherAsync] Error: {ex.Message}");
                return false;
            }
        }
        /// <summary>
        /// Send a patch request if and only if this has never been called before or the new value is different enough from the old value that we should send it.
        /// </summary>
        private async Task<bool> PatchIfChangedAsync(string endpoint, double value, double tolerance)
        {
            // A skipped patch counts as success, so unchanged weather costs no request.
            if (!_patchCache.ShouldPatch(endpoint, value, tolerance))
            {
                return true;
            }
            if (!await PatchNumericAsync(endpoint, value))
            {
                return false;
            }
            // The cache is updated only after the server confirms. After a failure the next call
            // sends the value again.
            _patchCache.Set(endpoint, value);
            return true;
        }
        /// <summary>
        /// Formats the number and sends an API request to the TSW application to update the value there.
        /// </summary>
        protected virtual async Task<bool> PatchNumericAsync(string endpoint, double value)
        {
            // The "R" format with invariant culture gives a round-trippable number with a '.'
            // decimal point, whatever the machine's locale. For example, 0.1 becomes "0.1" and
            // never "0,1".
            var encodedValue = Uri.EscapeDataString(value.ToString("R", CultureInfo.InvariantCulture));
            var response = await _apiClient.PatchAsync<ApiResponse>($"{endpoint}?Value={encodedValue}", null);
            return response?.IsSuccess ?? false;
        }

        public async Task<TimetableResponse> GetTimetableAsync()
        {
            try
            {
                return await _apiClient.GetDataAsync<TimetableResponse>("list/Timetable");
            }
            catch (Exception ex)
            {
                Console.WriteLine("[GetTimetableAsync] Error: " + ex.Message);
                // Returns an empty response rather than null, so callers can read Nodes without a
                // null check on the response itself.
                return new TimetableResponse();
            }
        }

        private async Task<ApiResponse> GetDriverAidDataAsync() => await _apiClient.GetDataAsync<ApiResponse>("get/Driveraid.Data");
        private async Task<T> GetDriverAidTrackDataAsync<T>() => await _apiClient.GetDataAsync<T>("get/DriverAid.TrackData");

        /// <summary>
        /// Retrieves the vehicle ID of the current drivable actor.
        /// </summary>
        private async Task<string> GetVehicleIdAsync()
        {
            try
            {
                var response = await _apiClient.GetDataAsync<ApiResponse>("get/CurrentDrivableActor.VehicleID");
                return response.GetSingleValue<string>("VehicleID");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error retrieving GetVehicleIdAsync: " + ex.Message);
                // An empty id tells GetLocoNameAsync to skip the timetable lookup.
                return string.Empty;
            }
        }

        public async Task<string> GetLocoNameAsync()
        {
            // STR_UNKNOWNLOCO doubles as a sentinel. If it is still set after the first attempt,
            // the formation lookup runs.
            string retrievedLocoName = STR_UNKNOWNLOCO;
            try
            {
                var vehicleId = await GetVehicleIdAsync();

                if (!string.IsNullOrEmpty(vehicleId))
                {
                    var nodeResponse = await GetTimetableAsync();
                    // The ObjectClass is queried only when the vehicle id is a listed timetable
                    // node. This avoids a request that would fail.
                    if (nodeResponse?.Nodes?.Any(n => n.Name == vehicleId) == true)
                    {
                        var result = await _apiClient.GetDataAsync<ApiResponse>($"get/Timetable/{vehicleId}.ObjectClass");
                        retrievedLocoName = result.GetSingleValue<string>("ObjectClass") ?? STR_UNKNOWNLOCO;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Primary retrieval failed: {ex.Message}");
            }

            if (retrievedLocoName == STR_UNKNOWNLOCO)
            {
                try
                {
                    // Fallback: the object class of formation entry 0. GetLocoNameAt returns null
                    // on failure, and that is mapped back to STR_UNKNOWNLOCO.
                    retrievedLocoName = await GetLocoNameAt(0);
                    if(string.IsNullOrEmpty(retrievedLocoName))
                        retrievedLocoName = STR_UNKNOWNLOCO;
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"Fallback retrieval failed: {ex.Message}");
                }

            }
            return retrievedLocoName;
        }

        public async Task<float> GetGradientAsync()
        {
            try
            {
                var response = await GetDriverAidDataAsync();
                return response.GetSingleValue<float>("gradient");
            }
            catch (Exception ex)
            {
                Console.WriteLine("[GetGradientAsync] Error: " + ex.Message);
                return 0.0f;
            }
        }

        /// <summary>
        /// Gradient is the rise over run between the player's last position and the first track
        /// height sample. For example, a height change of 2 over a distance of 100 gives 0.02. It
        /// returns 0 when data is missing or the distance is zero.
        /// </summary>
        public async Task<float> GetCalculatedGradientAsync()
        {
            var data = await GetDriverAidTrackDataAsync<TSWData.Models.TrackData.TrackDataResponse>();
            if (data != null)
            {
                if (data.Values?.LastPlayerPosition != null)
                {
                    var lastActivePlayerPosition = data.Values.LastPlayerPosition;
                    double activeHeight = lastActivePlayerPosition.Height;
                    double activeDistanceToHeight = lastActivePlayerPosition.DistanceToHeight;
                    if (data.Values?.TrackHeights != null && data.Values?.TrackHeights.Count > 0)
                    {
                        var firstTrackHeight = data.Values.TrackHeights[0];
                        double deltaHeight = firstTrackHeight.Height - activeHeight;
                        double deltaDistance = firstTrackHeight.DistanceToHeight - activeDistanceToHeight;
                        // Guards against dividing by zero when both points are at the same
                        // distance.
                        if (Math.Abs(deltaDistance) > 0)
                        {
                            return (float)(deltaHeight / deltaDistance);
                        }
                    }
                }
            }
            return 0.0f;
        }
        /// <summary>
        /// Clear the cached values the purpose of the C# side duplicate patch suppression.
        /// </summary>
        public void ResetPatchCache() => _patchCache.Clear();

        /// <summary>
        /// Reset the service to new-scenario initial state. This should resetting patch-cache and clear remembered node layout.
        /// </summary>
        public void Reset()
        {
            ResetPatchCache();
            _currentDrivableActor = null;
        }
        public async Task<CurrentDrivableActor> GetCurrentDrivableActorAsync()
        {
            try
            {
                // The node layout is fetched once per scenario and reused until Reset. If the
                // fetch fails, nothing is cached, so the next call tries again.
                if (_currentDrivableActor != null)
                {
                    return _currentDrivableActor;
                }
                var nodeResponse = await _apiClient.GetListNodeResponseAsync("list/CurrentDrivableActor");
                _currentDrivableActor = new CurrentDrivableActor();
                _currentDrivableActor.Nodes = nodeResponse.Nodes;
                _currentDrivableActor.Endpoints = nodeResponse.Endpoints;
                return _currentDrivableActor;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to retrieve NodeResponse: " + ex.Message);
                return null;
            }
        }

        public async Task<bool> IsAWSFlowerActive()
        {
            return await GetFeatureStatus<bool>(TSWData.Helpers.TSWData.Classes.NodeFinder.AWSFlowerKey);
        }

        public async Task<bool> GetAWSWarningAlert()
        {
            return await GetFeatureStatus<bool>(TSWData.Helpers.TSWData.Classes.NodeFinder.AWSWarningKey);
        }

        /// <summary>
        /// Retrieves the status of a specified feature by combining data from 
        /// CurrentDrivableActorEndpoints and CurrentDrivableActorNodeResponse.
        /// 
        /// Now caching both the node name and then the endpoint name of that node.
        /// </summary>
        /// <param name="featureKey">Feature key to search for</param>
        /// <returns>Feature status if found; otherwise, errors are handled gracefully.</returns>
        private async Task<T> GetFeatureStatus<T>(string featureKey)
        {
            try
            {
                // If the fetch failed, cda is null. The next member access then throws, and the
                // catch below turns that into default.
                var cda = await GetCurrentDrivableActorAsync();
                var (nodeSearchFunc, endpointSearchFunc) = TSWData.Helpers.TSWData.Classes.NodeFinder.GetSearchFunctions(featureKey);

                if (nodeSearchFunc == null || endpointSearchFunc == null)
                {
                    Console.WriteLine($"Feature key '{featureKey}' is not recognized.");
                    return default;
                }

                string nodeName = cda.GetOrCacheNodeName(featureKey, nodeSearchFunc);

                if (string.IsNullOrEmpty(nodeName))
                {
                    return default;
                }
                // The node listing is requested on every call, even when the endpoint name is
                // already cached.
                var nodeResponse = await _apiClient.GetDataAsync<NodeResponse>($"list/CurrentDrivableActor/{nodeName}");
                string endpointName = cda.GetOrCacheEndpointName(featureKey, nodeName, endpointSearchFunc, nodeResponse);

                if (string.IsNullOrEmpty(endpointName))
                {
                    return default;
                }

                var statusResponse = await _apiClient.GetDataAsync<ApiResponse>($"get/CurrentDrivableActor/{nodeName}.{endpointName}");

                // Pass all the potential keys that might be contained in the API response.
                return statusResponse.GetSingleValue<T>("Value", "ReturnValue", "Clear", "Warning");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Failed to retrieve feature status for {featureKey}: {ex.Message}");
                return default;
            }
        }

        /// <summary>
        /// Sets the feature status given its exact feature key.
        /// 
        /// This now uses the cached node name to remember its identification
        /// and then caches the endpoint name used for the feature.
        /// </summary>
        /// <param name="featureKey">Feature key to identify</param>
        /// <param name="value">Value to use when setting the endpoint. If the endpoint is parameterized differently this function allows parameter overload.</param>
        /// <returns>True if update is successful, otherwise False.</returns>

        public async Task<bool> SetFeatureStatus<T>(string featureKey, T value)
        {
            try
            {
                var cda = await GetCurrentDrivableActorAsync();
                var (nodeSearchFunc, endpointSearchFunc) = TSWData.Helpers.TSWData.Classes.NodeFinder.GetSearchFunctions(featureKey);

                if (nodeSearchFunc == null || endpointSearchFunc == null)
                {
                    Console.WriteLine($"Feature key '{featureKey}' is not recognized.");
                    return false;
                }

                string nodeName = cda.GetOrCacheNodeName(featureKey, nodeSearchFunc);
                if (string.IsNullOrEmpty(nodeName))
                {
                    return false;
                }

                var nodeResponse = await _apiClient.GetDataAsync<NodeResponse>($"list/CurrentDrivableActor/{nodeName}");
                string endpointName = cda.GetOrCacheEndpointName(featureKey, nodeName, endpointSearchFunc, nodeResponse);

                if (string.IsNullOrEmpty(endpointName))
                {
                    return false;
                }

                var baseUrl = $"set/CurrentDrivableActor/{nodeName}.{endpointName}";

                if (value is Array valueArray)
                {
                    var allSuccess = true;
                    foreach (var item in valueArray)
                    {
                        // Items and single values are put into the URL through their default
                        // ToString, with no escaping and no invariant culture. This differs from
                        // PatchNumericAsync.
                        var url = $"{baseUrl}?Value={item}";
                        var responseForItem = await _apiClient.PatchAsync<ApiResponse>(url, null);
                        if (responseForItem == null || !responseForItem.IsSuccess)
                        {
                            allSuccess = false;
                        }
                    }
                    return allSuccess;
                }
                else
                {
                    // Handle single value
                    var url = $"{baseUrl}?Value={value}";
                    var response = await _apiClient.PatchAsync<ApiResponse>(url, null);
                    return response?.IsSuccess ?? false;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error setting feature status for {featureKey}: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Returns the scenario's local time in "HH:mm:ss" format.
        /// If an error occurs, returns "00:00:00".
        /// </summary>
        public async Task<string> GetScenarioLocalTimeAsync()
        {
            try
            {
                var timeOfDayResponse = await _apiClient.GetDataAsync<TimeOfDayResponse>("get/TimeOfDay.data");
                // Returns "Invalid" for a time that can't be parsed, and null when there is no
                // response. If Values is null, the resulting exception is caught and "00:00:00" is
                // returned.
                return timeOfDayResponse?.Values.LocalTimeString;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[GetScenarioTime] Error: " + ex.Message);
                return "00:00:00";
            }
        }

        /// <summary>
        /// Retrieves the formation node response for a "list/CurrentFormation" endpoint.
        /// </summary>
        private async Task<NodeResponse> GetCurrentFormation()
        {
            try
            {
                return await _apiClient.GetDataAsync<NodeResponse>("list/CurrentFormation");
            }
            catch (Exception ex)
            {
                Console.WriteLine("[GetCurrentFormation] Error: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Determines if the 1st, 2nd and last entries of the formation indicate a multiple unit.
        /// </summary>
        /// <param name="first">The 1st element in the formation list.</param>
        /// <param name="second">The 2nd element in the formation list.</param>
        /// <param name="last">The last element in the formation list.</param>
        /// <returns>True if the 1st, 2nd and last formation items have the 4th element with the same value to identify the same manufacturer.</returns>
        private bool IsMultipleUnit(string first, string second, string last)
        {
            // For example, a name with at least four '_'-separated parts yields its fourth part. A
            // shorter name is compared whole, and null or empty yields "".
            string GetClassIdentifier(string name)
            {
                if (string.IsNullOrEmpty(name))
                    return string.Empty;

                string[] parts = name.Split('_');

                return parts.Length > 3 ? parts[3] : name;
            }

            // Compare the class identifier of the first, second and last units.
            string firstId = GetClassIdentifier(first);
            string secondId = GetClassIdentifier(second);
            string lastId = GetClassIdentifier(last);

            // If all identifiers are equal, we consider it a multiple unit.
            return firstId == secondId && firstId == lastId;
        }

        /// <summary>
        /// Retrieves the loco name at the given zero-based index from the formation list.
        /// </summary>
        /// <param name="index">The zero-based index of the loco.</param>
        /// <returns>The loco name if found; otherwise, null.</returns>
        private async Task<string> GetLocoNameAt(int index)
        {
            try
            {
                // Fetch the "ObjectClass" for the loco at the specified index.
                var objectClassResponse = await _apiClient.GetDataAsync<ApiResponse>($"get/CurrentFormation/{index}.ObjectClass");
                var locoName = objectClassResponse.GetSingleValue<string>("ObjectClass");
                // Empty is mapped to null, so callers have only one "not found" value to check.
                return string.IsNullOrEmpty(locoName) ? null : locoName;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[GetLocoNameAt] Failed to retrieve loco at index {index}: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Retrieves the key loco names from the current formation.
        /// </summary>
        /// <param name="currentFormation">The current formation node response.</param>
        /// <returns>A tuple containing the first, second and last loco names.</returns>
        private async Task<(string first, string second, string last)> GetKeyLocoNamesFromFormation(NodeResponse currentFormation)
        {
            try
            {
                // Throws if currentFormation or its Nodes is null. The catch turns that into a
                // tuple of nulls.
                int count = currentFormation.Nodes.Count;

                // For multiple unit determinaiton we need at least 3 entries.
                if (count < 3)
                {
                    Console.WriteLine("[GetKeyLocoNamesFromFormation] Formation too short to determine MU.");
                    return (null, null, null);
                }

                // Retrieve the first, second and last locos in the formation list.
                string firstLoco = await GetLocoNameAt(0);
                string secondLoco = await GetLocoNameAt(1);
                string lastLoco = await GetLocoNameAt(count - 1);

                return (firstLoco, secondLoco, lastLoco);
            }
            catch (Exception ex)
            {
                Console.WriteLine("[GetKeyLocoNamesFromFormation] Error: " + ex.Message);
                return (null, null, null);
            }
        }

        /// <summary>
        /// Returns the length of the formation by requesting the CurrentFormation.FormationLength API.
        /// </summary>
        /// <returns>The formation length, or -1 if an error occurs.</returns>
        public async Task<int> GetCurrentFormationLength()
        {
            try
            {
                // Request the FormationLength data.
                var response = await _apiClient.GetDataAsync<ApiResponse>("/get/CurrentFormation.FormationLength");
                int formationLength = response.GetSingleValue<int>("FormationLength");
                // Zero or a negative length is reported as -1, the same value used for errors.
                if (formationLength <= 0)
                {
                    return -1;
                }

                // Retrieve the current formation nodes.
                var currentFormation = await GetCurrentFormation();
                if (currentFormation == null)
                {
                    return -1;
                }

                // Retrieve the key loco names.
                var (firstLoco, secondLoco, lastLoco) = await GetKeyLocoNamesFromFormation(currentFormation);

                bool isMU = true;

                // isMU is always true here, so the formation length is returned as reported.
                return isMU ? formationLength : formationLength - 1;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[GetCurrentFormationLength] Error: " + ex.Message);
                return -1;
            }
        }
    }
}
