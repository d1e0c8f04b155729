// Stand-in for the radar server: the HTTP listener and its routes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RadarServer
{
    public class RadarServer
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();
        private readonly string _dataFolder;
        private readonly Timetable _timetable;
        private readonly RouteXStore _routeX = new RouteXStore();

        // Kept per view id.
        private readonly Dictionary<string, List<JObject>> _positions = new Dictionary<string, List<JObject>>();
        private readonly Dictionary<string, JObject> _broadcastInfos = new Dictionary<string, JObject>();
        private readonly Dictionary<string, string> _pois = new Dictionary<string, string>();
        private readonly List<JObject> _stations = new List<JObject>();
        // Feed activities by Guid, in the order they came.
        private readonly List<KeyValuePair<string, JObject>> _activities = new List<KeyValuePair<string, JObject>>();
        private readonly Dictionary<string, JObject> _users = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _resetCodes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public RadarServer(string prefix, string dataFolder)
        {
            _listener.Prefixes.Add(prefix);
            _dataFolder = dataFolder;
            _timetable = Timetable.Load(Path.Combine(dataFolder, "timetable.json"));
            _routeX.AddStations(_timetable.Stations);
        }

        public void Start()
        {
            _listener.Start();
            _listener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void OnContext(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
                _listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return;
            }

            int status = 200;
            string contentType = "application/json";
            string body;
            try
            {
                string requestBody;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    requestBody = reader.ReadToEnd();
                }
                lock (_lock)
                {
                    body = Handle(context.Request, requestBody, ref status, ref contentType);
                }
            }
            catch (Exception ex)
            {
                status = 500;
                contentType = "text/plain";
                body = ex.Message;
            }

            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " -> " + status);
            byte[] bytes = Encoding.UTF8.GetBytes(body ?? string.Empty);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private string Handle(HttpListenerRequest request, string requestBody, ref int status, ref string contentType)
        {
            string path = request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
            bool isPost = request.HttpMethod == "POST";
            var query = request.QueryString;
            string viewId = query["viewId"] ?? string.Empty;

            switch (path)
            {
                case "/status.html":
                    contentType = "text/html";
                    return "OK";
                case "/version/current.html":
                    contentType = "text/html";
                    return File.ReadAllText(Path.Combine(_dataFolder, "version.txt")).Trim();

                case "/api/radar/position":
                    if (isPost)
                    {
                        JObject position = JObject.Parse(requestBody);
                        string id = (string)position["ID"] ?? viewId;
                        if (!_positions.TryGetValue(id, out var list))
                        {
                            _positions[id] = list = new List<JObject>();
                        }
                        list.Add(position);
                        return "{}";
                    }
                    return JsonConvert.SerializeObject(_positions.TryGetValue(viewId, out var positions) ? positions : new List<JObject>());
                case "/api/radar/broadcastinfo":
                    if (isPost)
                    {
                        JObject info = JObject.Parse(requestBody);
                        _broadcastInfos[(string)info["ID"] ?? viewId] = info;
                        return "{}";
                    }
                    return _broadcastInfos.TryGetValue(viewId, out var broadcastInfo) ? broadcastInfo.ToString() : "null";
                case "/api/radar/pois":
                    if (isPost)
                    {
                        JObject pois = JObject.Parse(requestBody);
                        _pois[(string)pois["ID"] ?? viewId] = (string)pois["Pois"] ?? "[]";
                        return "{}";
                    }
                    return _pois.TryGetValue(viewId, out var poiJson) ? poiJson : "[]";
                case "/api/radar/deletepoints":
                    if (isPost)
                    {
                        JObject idModel = JObject.Parse(requestBody);
                        _positions.Remove((string)idModel["ID"] ?? viewId);
                        return "{}";
                    }
                    break;
                case "/api/radar/stations":
                    if (isPost)
                    {
                        List<JObject> posted = JArray.Parse(requestBody).OfType<JObject>().ToList();
                        _stations.AddRange(posted);
                        _routeX.AddStations(posted.Select(s => new Station { Name = (string)s["Name"], Lat = (double)s["Lat"], Lon = (double)s["Lon"] }));
                        return "{}";
                    }
                    return JsonConvert.SerializeObject(_stations);

                case "/feed.aspx":
                    if (isPost)
                    {
                        return HandleFeedPost(HttpUtility.ParseQueryString(requestBody));
                    }
                    contentType = "text/html";
                    return FeedPage(query["GUID"]);
                case "/account.aspx":
                    if (isPost)
                    {
                        contentType = "text/plain";
                        return HandleAccount(HttpUtility.ParseQueryString(requestBody));
                    }
                    break;

                case "/api/rtt/locations":
                    {
                        string from = query["fromStationCode"];
                        DateTime dateTime;
                        if (string.IsNullOrEmpty(from) || !DateTime.TryParse(query["dateTime"], System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateTime))
                        {
                            status = 400;
                            return "{}";
                        }
                        return JsonConvert.SerializeObject(new { Services = _timetable.FindServices(from, query["toStationCode"], dateTime.TimeOfDay) });
                    }
                case "/api/rtt/service":
                    return JsonConvert.SerializeObject(_timetable.GetServiceRows(query["uniqueIdentity"]));

                case "/api/routex/postactivity":
                    if (isPost)
                    {
                        return JsonConvert.SerializeObject(_routeX.AddRide(JObject.Parse(requestBody)));
                    }
                    break;
                case "/api/routex/routes":
                    return JsonConvert.SerializeObject(_routeX.GetBriefings());
            }

            status = 404;
            contentType = "text/plain";
            return "Not found";
        }

        private string HandleFeedPost(System.Collections.Specialized.NameValueCollection form)
        {
            if (form["ACTIVITY"] != null)
            {
                JObject activity = JObject.Parse(form["ACTIVITY"]);
                string guid = (string)activity["Guid"] ?? Guid.NewGuid().ToString("N");
                _activities.RemoveAll(a => a.Key == guid);
                _activities.Add(new KeyValuePair<string, JObject>(guid, activity));
                return "OK";
            }
            if (form["DELETE"] != null)
            {
                return _activities.RemoveAll(a => a.Key == form["DELETE"]) > 0 ? "OK" : "Not found";
            }
            return "Unknown request";
        }

        private string FeedPage(string guid)
        {
            var html = new StringBuilder("<html><body><h1>Whistle Board</h1><ul>");
            foreach (var activity in _activities.Where(a => guid == null || a.Key == guid).Reverse<KeyValuePair<string, JObject>>())
            {
                JObject a = activity.Value;
                html.Append("<li>" + HttpUtility.HtmlEncode((string)a["Driver"] + ": " + (string)a["Origin"] + " - " + (string)a["Destination"]
                    + " (" + (string)a["Loco"] + ", " + (double?)a["Distance"] + " mi)") + "</li>");
            }
            return html.Append("</ul></body></html>").ToString();
        }

        /// <summary>
        /// Registers or logs in a user (reply: the user as JSON, or nothing when refused) and
        /// handles password reset codes.
        /// </summary>
        private string HandleAccount(System.Collections.Specialized.NameValueCollection form)
        {
            if (form["user"] != null)
            {
                JObject user = JObject.Parse(form["user"]);
                string name = (string)user["Username"] ?? string.Empty;
                _users.TryGetValue(name, out JObject stored);
                if (form["login"] == "1")
                {
                    return stored != null && (string)stored["Password"] == (string)user["Password"] ? stored.ToString() : string.Empty;
                }
                if (stored != null && (string)stored["Guid"] != (string)user["Guid"])
                {
                    return string.Empty;
                }
                if (string.IsNullOrEmpty((string)user["Guid"]))
                {
                    user["Guid"] = Guid.NewGuid().ToString();
                }
                _users[name] = user;
                return user.ToString();
            }
            if (form["requestresetcode"] == "1")
            {
                if (!_users.TryGetValue(form["username"] ?? string.Empty, out JObject user) || (string)user["Email"] != form["email"])
                {
                    return "Unknown user";
                }
                _resetCodes[form["username"]] = Convert.ToBase64String(Guid.NewGuid().ToByteArray()).Substring(0, 8);
                Console.WriteLine("Reset code for " + form["username"] + ": " + _resetCodes[form["username"]]);
                return "OK";
            }
            if (form["requestresetpassword"] == "1")
            {
                string name = form["username"] ?? string.Empty;
                string code = (form["code"] ?? string.Empty).Replace("[PLUS]", "+");
                if (!_resetCodes.TryGetValue(name, out string expected) || expected != code)
                {
                    return "Invalid code";
                }
                _resetCodes.Remove(name);
                _users[name]["Password"] = form["newpassword"];
                return "OK";
            }
            return "Unknown request";
        }
    }
}
