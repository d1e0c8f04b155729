// Stand-in for Train Sim World's local HTTP API (the game started with -HTTPAPI), written from the requests
// TSWData's TSWDataService makes and the fields its models read. Options and use: README, "Stand-ins (stubs/)".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace TrainSimWorld
{
    public static class Program
    {
        private const string VehicleId = "Train_0";
        private const double EarthRadius = 6371000.0;
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly string[] WeatherNames = { "Temperature", "Cloudiness", "Precipitation", "Wetness", "GroundSnow", "PiledSnow", "FogDensity" };
        private static readonly Dictionary<string, double> Weather = new Dictionary<string, double>
        {
            ["Temperature"] = 12.0, ["Cloudiness"] = 0.3, ["Precipitation"] = 0.0, ["Wetness"] = 0.0,
            ["GroundSnow"] = 0.0, ["PiledSnow"] = 0.0, ["FogDensity"] = 0.0
        };
        private static readonly HashSet<string> Overridden = new HashSet<string>();

        private static string _apiKey;
        private static double _startLat, _startLon, _lat, _lon, _heading, _speed, _accel, _maxSpeed, _gradient, _height;
        private static string _loco;
        private static int _cars;
        private static bool _awsFlower, _awsWarning;
        private static double _awsResetInput;
        private static DateTime _started, _lastMove, _scenarioStart;

        public static void Main(string[] args)
        {
            var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i + 1 < args.Length; i += 2)
                options[args[i].TrimStart('-')] = args[i + 1];

            int port = (int)Number(options, "port", 31270);
            _lat = _startLat = Number(options, "lat", 51.5316);
            _lon = _startLon = Number(options, "lon", -0.1233);
            _heading = Number(options, "heading", 0.0);
            _speed = Number(options, "speed", 20.0);
            _accel = Number(options, "accel", 0.2);
            _maxSpeed = Number(options, "max-speed", 40.0);
            _gradient = Number(options, "gradient", 0.5);
            _cars = (int)Number(options, "cars", 3);
            _loco = options.TryGetValue("loco", out var loco) ? loco : "RVM_Stub_Class_101";
            _awsFlower = Flag(options, "aws-flower");
            _awsWarning = Flag(options, "aws-warning");
            _started = _lastMove = DateTime.UtcNow;
            _scenarioStart = DateTime.UtcNow.Date + TimeSpan.Parse(options.TryGetValue("time", out var time) ? time : "08:00", Inv);

            _apiKey = EnsureApiKey(out string keyFile);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"Listening on http://127.0.0.1:{port}/ key file {keyFile}");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("  error: " + ex.Message);
                }
            }
        }

        private static double Number(Dictionary<string, string> options, string name, double fallback) =>
            options.TryGetValue(name, out var text) ? double.Parse(text, Inv) : fallback;

        private static bool Flag(Dictionary<string, string> options, string name) =>
            options.TryGetValue(name, out var text) && (text == "1" || text.Equals("on", StringComparison.OrdinalIgnoreCase) || text.Equals("true", StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// The key file the program reads: Documents is the home folder as Mono resolves it, and the folders are
        /// tried as FileHelper.GetTSWAPIKeyFilePath does for version 7, the one TswDetector falls back to. A key
        /// already there (from the game or an earlier run) is kept.
        /// </summary>
        private static string EnsureApiKey(out string path)
        {
            string home = Environment.GetEnvironmentVariable("HOME") ?? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string myGames = Path.Combine(home, "My Games");
            string folder = new[] { "TrainSimWorld7", "TrainSimWorld7WGDK", "TrainSimWorld7EGS" }
                .Select(f => Path.Combine(myGames, f)).FirstOrDefault(Directory.Exists) ?? Path.Combine(myGames, "TrainSimWorld7");
            path = Path.Combine(folder, "Saved", "Config", "CommAPIKey.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            try
            {
                using (var writer = new StreamWriter(new FileStream(path, FileMode.CreateNew)))
                    writer.Write(Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)));
            }
            catch (IOException) when (File.Exists(path))
            {
            }
            // Another run may have created the file a moment ago and still be writing it.
            for (int i = 0; ; i++)
            {
                string key = File.ReadAllText(path).Trim();
                if (key.Length > 0 || i == 20)
                    return key;
                Thread.Sleep(50);
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string[] parts = request.RawUrl.Split(new[] { '?' }, 2);
            string query = parts.Length > 1 ? parts[1] : "";
            Console.WriteLine($"{request.HttpMethod} {parts[0]} {query}");

            object reply;
            if (request.Headers["DTGCommKey"] != _apiKey)
            {
                context.Response.StatusCode = 403;
                reply = new { errorCode = "dtg.comm.InvalidKey", errorMessage = "API Key Invalid" };
            }
            else
            {
                string path = Uri.UnescapeDataString(parts[0]).TrimStart('/').ToLowerInvariant();
                // Only GET and PATCH are served. The game's API also takes POST and DELETE on its
                // subscription routes, which this stub answers with this error reply.
                reply = (request.HttpMethod == "PATCH" ? Set(path, request.QueryString["Value"]) : request.HttpMethod == "GET" ? Get(path) : null)
                    ?? new { Result = "Error", Message = "Node failed to return valid data." };
            }
            byte[] body = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(reply));
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static object Success(object values) => new { Result = "Success", Values = values };

        private static object List(string nodePath, string[] nodes, params (string name, bool writable)[] endpoints) => new
        {
            Result = "Success",
            NodePath = nodePath,
            NodeName = nodePath.Substring(nodePath.LastIndexOf('/') + 1),
            Nodes = nodes.Select(n => new { Name = n }),
            Endpoints = endpoints.Select(e => new { Name = e.name, Writable = e.writable })
        };

        /// <summary>
        /// Advances the train by the time passed since the last read: speed follows the acceleration up to the
        /// top speed, and the position moves along the heading by the distance covered.
        /// </summary>
        private static void Move()
        {
            var now = DateTime.UtcNow;
            double seconds = (now - _lastMove).TotalSeconds;
            _lastMove = now;
            double startSpeed = _speed;
            _speed = Math.Max(0.0, Math.Min(_maxSpeed, _speed + _accel * seconds));
            double distance = (startSpeed + _speed) / 2 * seconds;
            double heading = _heading * Math.PI / 180;
            _lat += distance * Math.Cos(heading) / EarthRadius * 180 / Math.PI;
            _lon += distance * Math.Sin(heading) / (EarthRadius * Math.Cos(_lat * Math.PI / 180)) * 180 / Math.PI;
            _height += distance * _gradient / 100;
        }

        private static object Get(string path)
        {
            Move();
            switch (path)
            {
                case "info":
                    return new { Meta = new { Worldname = "Stand-in" }, HttpRoutes = new[] { "/info", "/list", "/get", "/set" } };
                case "get/currentdrivableactor.latlon":
                    return Success(new { Lat = _lat, Lon = _lon });
                case "get/driveraid.playerinfo":
                    return Success(new
                    {
                        geoLocation = new { latitude = _lat, longitude = _lon },
                        currentTile = new { x = (int)Math.Floor(_lon * 100), y = (int)Math.Floor(_lat * 100) },
                        playerProfileName = "Driver",
                        cameraMode = "Cab"
                    });
                case "get/currentdrivableactor.function.hud_getspeed":
                    return Success(new Dictionary<string, object> { ["Speed (ms)"] = _speed });
                case "get/driveraid.data":
                    return Success(new { gradient = _gradient });
                case "get/driveraid.trackdata":
                    return Success(new
                    {
                        lastPlayerPosition = new { height = _height, distanceToHeight = 0.0, bTunnelFound = false },
                        trackHeights = new[] { new { height = _height + _gradient, distanceToHeight = 100.0, bTunnelFound = false } },
                        stations = new object[0],
                        markers = new object[0]
                    });
                case "get/currentdrivableactor.vehicleid":
                    return Success(new { VehicleID = VehicleId });
                case "list/timetable":
                    return List("Timetable", new[] { VehicleId });
                case "get/currentformation.formationlength":
                    return Success(new { FormationLength = _cars });
                case "list/currentformation":
                    return List("CurrentFormation", Enumerable.Range(0, _cars).Select(i => i.ToString(Inv)).ToArray());
                case "list/currentdrivableactor":
                    return List("CurrentDrivableActor", new[] { "AWS", "AWS_Reset" }, ("LatLon", false), ("VehicleID", false), ("Function.HUD_GetSpeed", false));
                case "list/currentdrivableactor/aws":
                    return List("CurrentDrivableActor/AWS", new string[0], ("Property.AWS_SunflowerState", false), ("Property.AWS_WarningHorn", false));
                case "list/currentdrivableactor/aws_reset":
                    return List("CurrentDrivableActor/AWS_Reset", new string[0], ("InputValue", true));
                case "get/currentdrivableactor/aws.property.aws_sunflowerstate":
                    return Success(new { Value = _awsFlower });
                case "get/currentdrivableactor/aws.property.aws_warninghorn":
                    return Success(new { Value = _awsWarning });
                case "get/currentdrivableactor/aws_reset.inputvalue":
                    return Success(new { Value = _awsResetInput });
                case "get/timeofday.data":
                    return Success(TimeOfDay());
                case "get/weathermanager.data":
                    var values = new Dictionary<string, object>();
                    foreach (var name in WeatherNames)
                    {
                        values[name] = Weather[name];
                        values[name + "Overridden"] = Overridden.Contains(name) ? 1 : 0;
                    }
                    return Success(values);
            }
            if (path == $"get/timetable/{VehicleId.ToLowerInvariant()}.objectclass")
                return Success(new { ObjectClass = _loco });
            const string formation = "get/currentformation/";
            if (path.StartsWith(formation) && path.EndsWith(".objectclass")
                && int.TryParse(path.Substring(formation.Length, path.Length - formation.Length - ".objectclass".Length), NumberStyles.None, Inv, out int car)
                && car < _cars)
                return Success(new { ObjectClass = _loco });
            return null;
        }

        private static object Set(string path, string text)
        {
            if (!double.TryParse(text, NumberStyles.Float, Inv, out double value))
                return null;
            string weather = WeatherNames.FirstOrDefault(n => path == "set/weathermanager." + n.ToLowerInvariant());
            if (weather != null)
            {
                Weather[weather] = value;
                Overridden.Add(weather);
                Console.WriteLine($"  {weather} = {value.ToString("R", Inv)}");
                return new { Result = "Success" };
            }
            if (path == "set/currentdrivableactor/aws_reset.inputvalue")
            {
                // Pressing the reset button acknowledges a sounding warning, and the indicator shows the sunflower.
                _awsResetInput = value;
                if (value >= 1 && _awsWarning)
                {
                    _awsWarning = false;
                    _awsFlower = true;
                }
                return new { Result = "Success" };
            }
            return null;
        }

        private static object TimeOfDay()
        {
            var now = DateTime.UtcNow;
            var local = _scenarioStart + (now - _started);
            double seconds = local.TimeOfDay.TotalSeconds;
            double day = seconds / 86400;
            string iso = local.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", Inv);
            return new
            {
                LocalTime = seconds,
                LocalTimeISO8601 = iso,
                GMTOffset = 0,
                WorldTime = seconds,
                WorldTimeISO8601 = iso,
                DayPercentage = day * 100,
                SunriseTime = "06:00:00",
                SolarNoonTime = "12:00:00",
                SunsetTime = "18:00:00",
                SunPositionAzimuth = day * 360,
                SunPositionAltitude = 60 * Math.Sin((day - 0.25) * 2 * Math.PI),
                MoonPositionAzimuth = (day * 360 + 180) % 360,
                MoonPositionAltitude = -60 * Math.Sin((day - 0.25) * 2 * Math.PI),
                OriginLatitude = _startLat,
                OriginLongitude = _startLon,
                SystemTime = (now - DateTime.UnixEpoch).TotalSeconds,
                SystemTimeISO8601 = now.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", Inv)
            };
        }
    }
}
