// Stand-in for the tracking API server and the geocoding service, which can't be had here. It
// answers POST /API/pelbetia_xts/ACTION and GET .../geocode/xml from its own data file
// (data.json), filtering on each request's values. Times in the data are relative to the moment
// of the request: live fixes are some minutes old and a route is repeated on each of the last
// routeDays days. Start: mono PelbetiaServer.exe PORT (listens on 127.0.0.1).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelbetiaServer
{
    public class Server
    {
        private readonly JObject data;
        private readonly HttpListener listener = new HttpListener();

        public Server(string dataFile)
        {
            data = JObject.Parse(File.ReadAllText(dataFile));
        }

        public static void Main(string[] args)
        {
            new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")).Start(int.Parse(args[0]));
            Console.WriteLine("PelbetiaServer listening on 127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string answer = null;
                int status = 200;
                try
                {
                    using (StreamReader reader = new StreamReader(context.Request.InputStream))
                    {
                        answer = Answer(context.Request.Url.AbsolutePath, context.Request.Url.Query, reader.ReadToEnd());
                    }
                    if (answer == null)
                        status = 404;
                }
                catch (Exception)
                {
                    status = 400;
                }
                byte[] body = Encoding.UTF8.GetBytes(answer ?? "");
                context.Response.StatusCode = status;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// The body is split on '&' and '=' and each value is URL-decoded, as a form is; a
        /// date-time sent with a plain space keeps it.
        /// </summary>
        public string Answer(string path, string query, string body)
        {
            if (path.EndsWith("/geocode/xml"))
                return Geocode(Parse(query.TrimStart('?'))["latlng"]);
            const string prefix = "/API/pelbetia_xts/";
            if (!path.StartsWith(prefix))
                return null;
            Dictionary<string, string> form = Parse(body);
            switch (path.Substring(prefix.Length).ToLowerInvariant())
            {
                case "globaldata/validatehost": return ValidateHost(form);
                case "user/login": return Login(form);
                case "assets/getallassetsubasset": return AssetsOrGroups(form);
                case "assets/getallassetslivedata": return LiveData(form);
                case "asset/getassetdvrdetail": return DvrDetail(form);
                case "track/playbackroute": return PlayBackRoute(form);
            }
            return Json(new { success = "1004", message = "Unknown action" });
        }

        private static Dictionary<string, string> Parse(string text)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    values[pair.Substring(0, eq)] = WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
            return values;
        }

        private static string Value(Dictionary<string, string> form, string key)
        {
            string value;
            return form.TryGetValue(key, out value) ? value : "";
        }

        private static string Json(object answer)
        {
            return JsonConvert.SerializeObject(answer);
        }

        private string ValidateHost(Dictionary<string, string> form)
        {
            JToken parent = data["parents"].FirstOrDefault(p => (string)p["webURL"] == Value(form, "hostName"));
            if (parent == null)
                return Json(new { success = "1002", message = "Host not registered" });
            return Json(new { success = "1001", message = "Host validated", data = new[] { parent } });
        }

        private string Login(Dictionary<string, string> form)
        {
            JToken user = data["users"].FirstOrDefault(u => (string)u["username"] == Value(form, "username")
                && (string)u["password"] == Value(form, "password") && (string)u["parentID"] == Value(form, "parentID"));
            if (user == null)
                return Json(new { success = "1002", message = "Invalid username or password", xsgts = new object[0] });
            return Json(new { success = "1001", message = "Login successful", xsgts = new[] { user } });
        }

        /// <summary>
        /// The assets of the account whose user sent the request; an unknown account or user
        /// gives none.
        /// </summary>
        private IEnumerable<JToken> AccountAssets(Dictionary<string, string> form)
        {
            string accountID = Value(form, "accountID");
            bool known = data["users"].Any(u => (string)u["accountID"] == accountID && (string)u["username"] == Value(form, "useremail"));
            return data["assets"].Where(a => known && (string)a["accountID"] == accountID);
        }

        private string AssetsOrGroups(Dictionary<string, string> form)
        {
            string groupIDs = Value(form, "assetGroupID");
            List<JToken> assets = AccountAssets(form).ToList();
            if (groupIDs == "0")
            {
                List<JToken> groups = data["groups"].Where(g => assets.Any(a => (string)a["groupId"] == (string)g["assetGroupID"])).ToList();
                if (groups.Count == 0)
                    return Json(new { success = "1002", message = "No groups found" });
                return Json(new { success = "1001", message = "Groups found", asset_group = groups });
            }
            string[] wanted = groupIDs.Split(',');
            List<JObject> found = assets.Where(a => wanted.Contains((string)a["groupId"]))
                .Select(a => new JObject(((JObject)a).Properties().Where(p => p.Value.Type != JTokenType.Object && p.Value.Type != JTokenType.Array))).ToList();
            if (found.Count == 0)
                return Json(new { success = "1002", message = "No assets found" });
            return Json(new { success = "1001", message = "Assets found", asset_group = found });
        }

        private string LiveData(Dictionary<string, string> form)
        {
            string[] devices = Value(form, "deviceID").Split(',');
            List<JObject> fixes = new List<JObject>();
            foreach (JToken asset in AccountAssets(form).Where(a => devices.Contains((string)a["deviceID"])))
            {
                JObject fix = (JObject)asset["live"].DeepClone();
                fix["deviceID"] = asset["deviceID"];
                fix["deviceTime"] = DateTime.Now.AddMinutes(-(double)fix["minutesAgo"]).ToString("yyyy-MM-dd HH:mm:ss");
                fix.Remove("minutesAgo");
                fixes.Add(fix);
            }
            if (fixes.Count == 0)
                return Json(new { code = "1002", message = "No live data" });
            return Json(new { code = "1001", message = "Live data", data = fixes });
        }

        private JToken RequestedAsset(Dictionary<string, string> form)
        {
            return data["assets"].FirstOrDefault(a => (string)a["assetID"] == Value(form, "assetID"));
        }

        private string DvrDetail(Dictionary<string, string> form)
        {
            JToken asset = RequestedAsset(form);
            if (asset == null || asset["dvr"] == null)
                return Json(new { code = 1002, message = "No recorder for this asset" });
            JObject dvr = (JObject)asset["dvr"].DeepClone();
            dvr["assetID"] = asset["assetID"];
            return Json(new { code = 1001, message = "Recorder found", data = dvr });
        }

        /// <summary>
        /// The asset's route is repeated on each of the last routeDays days before the request's
        /// day; the fixes inside the requested window are answered.
        /// </summary>
        private string PlayBackRoute(Dictionary<string, string> form)
        {
            JToken asset = RequestedAsset(form);
            List<object> points = new List<object>();
            DateTime start, end;
            if (asset != null && DateTime.TryParse(Value(form, "sdateTime"), out start) && DateTime.TryParse(Value(form, "edateTime"), out end))
            {
                string otherInfo = asset["engine"] == null ? "" : asset["engine"].ToString(Formatting.None);
                for (int day = (int)asset["routeDays"]; day >= 1; day--)
                {
                    foreach (JToken fix in asset["route"])
                    {
                        DateTime time = DateTime.Today.AddDays(-day).Add(TimeSpan.Parse((string)fix["time"]));
                        if (time >= start && time <= end)
                            points.Add(new { DeviceTime = time.ToString("yyyy-MM-dd HH:mm:ss"), Latitude = fix["lat"], Longitude = fix["lng"], Speed = fix["speed"], mileAge = fix["mileAge"], BatteryLevel = fix["battery"], RawInputs = fix["rawInputs"], otherInfo });
                    }
                }
            }
            if (points.Count == 0)
                return Json(new { success = "1002", message = "Data not available" });
            return Json(new { success = "1001", message = "Route found", DeviceName = asset["assetName"], PlayBack = points });
        }

        private string Geocode(string latlng)
        {
            string[] parts = latlng.Split(',');
            double lat = double.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture);
            double lng = double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture);
            // Any coordinates get the nearest place in the data file, however far away, as a
            // single result that holds only formatted_address. Google's reverse geocoding answers
            // with several results for most points, and each result also carries address
            // components, types and geometry.
            JToken place = data["places"].OrderBy(p => Math.Pow((double)p["lat"] - lat, 2) + Math.Pow((double)p["lng"] - lng, 2)).FirstOrDefault();
            if (place == null)
                return "<GeocodeResponse><status>ZERO_RESULTS</status></GeocodeResponse>";
            return "<GeocodeResponse><status>OK</status><result><formatted_address>" + WebUtility.HtmlEncode((string)place["name"]) + "</formatted_address></result></GeocodeResponse>";
        }
    }
}
