// Stand-in for the app's server, which can't be had: app.example (v1/app.php), the pages of
// announce.example, updates.example, share.example and kr.example, and the media host that the
// Videos' furl name. A small working replacement written from the app's WebIO calls: its albums,
// comments, likes and accounts live in one JSON data file, and each answer is computed from the
// request and that data. The app reaches it through the proxy setting http_proxy=http://127.0.0.1:PORT.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Web;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace AppServer
{
	public class Server
	{
		readonly string dataFile;
		readonly string mediaDir;
		readonly JsonObject data;
		readonly object gate = new object ();

		public Server (string dataFile, string mediaDir)
		{
			this.dataFile = dataFile;
			this.mediaDir = mediaDir;
			data = JsonNode.Parse (File.ReadAllText (dataFile)).AsObject ();
		}

		public static WebApplication Start (string dataFile, string mediaDir, string url)
		{
			var server = new Server (dataFile, mediaDir);
			var builder = WebApplication.CreateBuilder ();
			builder.Logging.ClearProviders ();
			builder.WebHost.UseUrls (url);
			var app = builder.Build ();
			app.Run (server.Handle);
			app.Start ();
			return app;
		}

		public static void Main (string[] args)
		{
			string home = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".projectkr-server");
			string dataFile = Path.Combine (home, "data.json");
			string port = "8780";
			for (int i = 0; i + 1 < args.Length; i += 2) {
				if (args [i] == "--data")
					dataFile = args [i + 1];
				else if (args [i] == "--port")
					port = args [i + 1];
			}
			// The shipped data file is copied once, so that the running state never changes it.
			if (!File.Exists (dataFile)) {
				Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (dataFile)));
				File.Copy (Path.Combine (AppContext.BaseDirectory, "data.json"), dataFile);
			}
			var app = Start (dataFile, Path.Combine (AppContext.BaseDirectory, "media"), "http://127.0.0.1:" + port);
			Console.WriteLine ("[server] listening on 127.0.0.1:" + port + ", data " + dataFile);
			app.WaitForShutdown ();
		}

		async Task Handle (HttpContext ctx)
		{
			var req = ctx.Request;
			string body = string.Empty;
			if (req.Method == "POST")
				using (var reader = new StreamReader (req.Body))
					body = await reader.ReadToEndAsync ();
			Console.WriteLine ("[server] " + req.Method + " " + req.Host.Host + req.Path + req.QueryString);
			var q = HttpUtility.ParseQueryString (req.QueryString.Value ?? string.Empty);
			string answer, media = null;
			string type = "text/html; charset=utf-8";
			lock (gate) {
				switch (req.Host.Host) {
				case "app.example":
					answer = App (q, body);
					type = "text/plain; charset=utf-8";
					break;
				case "announce.example":
					answer = Page ((string) data ["pages"] [q ["action"] ?? "announce"] ?? "No page.");
					break;
				case "updates.example":
					string apk = Path.Combine (mediaDir, Path.GetFileName (req.Path.Value ?? string.Empty));
					if (req.Path.Value.EndsWith (".apk") && File.Exists (apk)) {
						media = apk;
						answer = null;
						break;
					}
					string ver = (string) data ["config"] ["verNow"];
					answer = Page (q ["ver"] == ver ? "This is the latest version." : "New version " + ver + " is out.");
					break;
				case "share.example":
					var shared = Album (q ["code"]);
					answer = shared == null ? null : Page ("<h1>" + shared ["titleEx"] + "</h1><p>" + shared ["desc"] + "</p>");
					break;
				case "kr.example":
					answer = req.Path == "/play" ? PlayPage (q) : q ["action"] == "visitor" ? Visitor (q ["w"]) : null;
					break;
				case "media.example":
					string file = Path.Combine (mediaDir, Path.GetFileName (req.Path.Value ?? string.Empty));
					if (req.Path.StartsWithSegments ("/media") && File.Exists (file))
						media = file;
					answer = null;
					break;
				default:
					answer = null;
					break;
				}
			}
			if (media != null) {
				ctx.Response.ContentType = media.EndsWith (".apk") ? "application/vnd.android.package-archive" : "video/mp4";
				ctx.Response.ContentLength = new FileInfo (media).Length;
				await ctx.Response.SendFileAsync (media);
				return;
			}
			if (answer == null) {
				ctx.Response.StatusCode = 404;
				return;
			}
			ctx.Response.ContentType = type;
			await ctx.Response.WriteAsync (answer);
		}

		static string Page (string html)
		{
			return "<html><body>" + html + "</body></html>";
		}

		// Written aside and moved into place, so a reader of the file never sees it half written.
		void Save ()
		{
			File.WriteAllText (dataFile + ".tmp", data.ToJsonString (new System.Text.Json.JsonSerializerOptions { WriteIndented = true }));
			File.Move (dataFile + ".tmp", dataFile, true);
		}

		JsonArray Albums {
			get { return data ["albums"].AsArray (); }
		}

		JsonObject Album (string code)
		{
			return Albums.Select (a => a.AsObject ()).FirstOrDefault (a => (string) a ["code"] == code);
		}

		JsonObject Account (string id, bool create)
		{
			var accounts = data ["accounts"].AsObject ();
			if (accounts [id] == null && create)
				accounts [id] = new JsonObject { ["loginCnt"] = 0 };
			return accounts [id]?.AsObject ();
		}

		IEnumerable<JsonObject> Comments {
			get { return data ["comments"].AsArray ().Select (c => c.AsObject ()); }
		}

		// An album as the lists show it: no episodes and no comments.
		JsonObject Summary (JsonObject album)
		{
			var s = album.DeepClone ().AsObject ();
			s.Remove ("eps");
			s ["commentCnt"] = Comments.Count (c => (string) c ["code"] == (string) album ["code"]);
			return s;
		}

		JsonObject PublicComment (JsonObject c, string account)
		{
			var p = c.DeepClone ().AsObject ();
			p.Remove ("account");
			p ["isAuthor"] = (string) c ["account"] == account;
			p ["replys"] = new JsonArray (Comments.Where (r => (string) r ["parent"] == (string) c ["id"]).Select (r => (JsonNode) PublicComment (r, account)).ToArray ());
			return p;
		}

		JsonObject Source (JsonObject album, string ep, string source)
		{
			int e, s;
			var eps = album ["eps"].AsArray ();
			if (!int.TryParse (ep, out e) || !int.TryParse (source, out s) || e < 0 || e >= eps.Count)
				return null;
			var sources = eps [e] ["epSources"].AsArray ();
			return s < 0 || s >= sources.Count ? null : sources [s].AsObject ();
		}

		JsonObject Video (IEnumerable<string> furls, string hd)
		{
			var files = furls.Select ((f, i) => (JsonNode) new JsonObject { ["furl"] = f, ["seq"] = i }).ToArray ();
			long size = furls.Select (f => Path.Combine (mediaDir, Path.GetFileName (new Uri (f).AbsolutePath)))
				.Where (File.Exists).Sum (f => new FileInfo (f).Length);
			return new JsonObject {
				["quality"] = hd == "3" ? "HD" : hd == "2" ? "DVD" : "VCD",
				["files"] = new JsonArray (files),
				["size"] = size
			};
		}

		// postData is Utility.Compress of the URL-encoded JSON: base64 of the deflated bytes.
		static string Decompress (string body)
		{
			string b64 = body.StartsWith ("postData=") ? body.Substring ("postData=".Length) : body;
			using (var input = new DeflateStream (new MemoryStream (Convert.FromBase64String (b64)), CompressionMode.Decompress))
			using (var reader = new StreamReader (input, Encoding.UTF8))
				return HttpUtility.UrlDecode (reader.ReadToEnd ());
		}

		string App (System.Collections.Specialized.NameValueCollection q, string body)
		{
			string id = q ["account"] ?? string.Empty;
			switch (q ["action"]) {
			case "getConfig": {
				var config = data ["config"].DeepClone ().AsObject ();
				var acc = Account (id, false);
				if (acc != null && acc ["location"] != null)
					config ["location"] = (string) acc ["location"];
				if (acc != null && acc ["promotedBy"] != null)
					config ["cacheCnt"] = (int) data ["affiliateCacheCnt"];
				return config.ToJsonString ();
			}
			case "login": {
				var acc = Account (id, true);
				acc ["loginCnt"] = (int) acc ["loginCnt"] + 1;
				Save ();
				var saved = acc ["saved"]?.DeepClone ().AsObject () ?? new JsonObject ();
				saved ["account"] = id;
				saved ["loginCnt"] = (int) acc ["loginCnt"];
				return saved.ToJsonString ();
			}
			case "logout": {
				var saved = JsonNode.Parse (Decompress (body)).AsObject ();
				Account (id, true) ["saved"] = saved;
				Save ();
				return "ok";
			}
			case "list": {
				string name = q ["name"], args = q ["args"] ?? string.Empty;
				IEnumerable<JsonNode> list;
				if (name == "new")
					list = data ["home"].AsArray ().Select (h => {
						var album = Album ((string) h ["code"]);
						var entry = album == null ? new JsonObject () : Summary (album);
						foreach (var kv in h.AsObject ())
							entry [kv.Key] = kv.Value.DeepClone ();
						return (JsonNode) entry;
					});
				else if (name == "name")
					list = Albums.Where (a => args.Length > 0 && (((string) a ["title"] ?? string.Empty).IndexOf (args, StringComparison.OrdinalIgnoreCase) >= 0
						|| ((string) a ["titleEx"] ?? string.Empty).IndexOf (args, StringComparison.OrdinalIgnoreCase) >= 0)).Select (a => (JsonNode) Summary (a.AsObject ()));
				else
					list = Albums.Select (a => (JsonNode) Summary (a.AsObject ()));
				return new JsonArray (list.ToArray ()).ToJsonString ();
			}
			case "get": {
				var album = Album (q ["code"]);
				if (album == null)
					return "Error: no album " + q ["code"];
				var full = album.DeepClone ().AsObject ();
				var top = Comments.Where (c => (string) c ["code"] == (string) album ["code"] && string.IsNullOrEmpty ((string) c ["parent"])).Reverse ();
				full ["comments"] = new JsonArray (top.Select (c => (JsonNode) PublicComment (c, id)).ToArray ());
				full ["commentCnt"] = Comments.Count (c => (string) c ["code"] == (string) album ["code"]);
				return full.ToJsonString ();
			}
			case "getVideo":
			case "getVideoScript": {
				bool script = q ["action"] == "getVideoScript";
				if (script && body.Length > 0) {
					// The pages the app fetched, each cut down to the media address between start and end.
					var pages = JsonNode.Parse (Decompress (body)).AsArray ();
					var urls = pages.Select (p => ((string) p ["html"] ?? string.Empty).Trim ()).ToList ();
					if (urls.Count == 0 || urls.Any (u => !Uri.IsWellFormedUriString (u, UriKind.Absolute)))
						return "Error: page without video";
					return "videoList*" + Video (urls, q ["hd"] ?? "2").ToJsonString ();
				}
				var album = Album (q ["code"]);
				var source = album == null ? null : Source (album, q ["ep"], q ["source"]);
				if (source == null)
					return "Error: no source";
				if (source ["nav"] != null)
					return "nav=" + (string) source ["nav"];
				var parts = source ["epParts"].AsArray ();
				if (parts.Count > 0 && parts.All (p => p ["furl"] != null))
					return (script ? "videoList*" : string.Empty) + Video (parts.Select (p => (string) p ["furl"]), q ["hd"]).ToJsonString ();
				if (!script)
					return "Error: no direct video";
				var scripts = parts.Select (p => (JsonNode) new JsonObject {
					["url"] = (string) p ["link"], ["postData"] = string.Empty, ["remark"] = string.Empty, ["agent"] = string.Empty,
					["refer"] = string.Empty, ["cookie"] = string.Empty, ["html"] = string.Empty,
					["start"] = "<source src=\"", ["end"] = "\"", ["proxy"] = string.Empty });
				return "getHtml*" + Convert.ToBase64String (Encoding.UTF8.GetBytes (new JsonArray (scripts.ToArray ()).ToJsonString ()));
			}
			case "error":
				data ["errors"].AsArray ().Add (new JsonObject { ["account"] = id, ["error"] = q ["error"], ["time"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds () });
				Save ();
				return "ok";
			case "postComment": {
				var c = JsonNode.Parse (HttpUtility.ParseQueryString (body) ["data"] ?? "{}").AsObject ();
				string parent = (string) c ["parent"] ?? string.Empty;
				if (Album ((string) c ["code"]) == null || string.IsNullOrWhiteSpace ((string) c ["content"]) || string.IsNullOrWhiteSpace ((string) c ["author"])
					|| (parent.Length > 0 && !Comments.Any (p => (string) p ["id"] == parent)))
					return "Error: comment refused";
				int next = (int) data ["nextCommentId"];
				data ["nextCommentId"] = next + 1;
				data ["comments"].AsArray ().Add (new JsonObject {
					["id"] = next.ToString (), ["parent"] = parent, ["code"] = (string) c ["code"], ["author"] = (string) c ["author"],
					["content"] = (string) c ["content"], ["date"] = DateTime.UtcNow.ToString ("yyyy-MM-dd HH:mm"),
					["like"] = 0, ["dislike"] = 0, ["account"] = id });
				Save ();
				return "ok";
			}
			case "postLike": {
				var c = Comments.FirstOrDefault (x => (string) x ["id"] == q ["id"]);
				if (c == null)
					return "Error: no comment";
				var likes = data ["likes"].AsArray ();
				var mine = likes.FirstOrDefault (l => (string) l ["account"] == id && (string) l ["id"] == q ["id"]);
				bool add = q ["add"] != "0" && !q ["add"].StartsWith ("-");
				if (add == (mine != null))
					return add ? "Error: liked already" : "Error: not liked";
				if (add)
					likes.Add (new JsonObject { ["account"] = id, ["id"] = q ["id"] });
				else
					likes.Remove (mine);
				c ["like"] = (int) c ["like"] + (add ? 1 : -1);
				Save ();
				return "ok";
			}
			case "deleteComment": {
				var c = Comments.FirstOrDefault (x => (string) x ["id"] == q ["id"]);
				if (c == null || (string) c ["account"] != id)
					return "Error: not your comment";
				var comments = data ["comments"].AsArray ();
				foreach (var r in Comments.Where (x => (string) x ["id"] == q ["id"] || (string) x ["parent"] == q ["id"]).ToList ())
					comments.Remove (r);
				Save ();
				return "ok";
			}
			case "getID": {
				var acc = Account (id, true);
				if (acc ["promoteID"] == null) {
					string pid;
					do
						pid = "KR" + new Random ().Next (100000, 999999);
					while (data ["accounts"].AsObject ().Any (a => (string) a.Value ["promoteID"] == pid));
					acc ["promoteID"] = pid;
					Save ();
				}
				return "Your ID: " + (string) acc ["promoteID"] + (acc ["promotedBy"] != null ? " ~affiliate" : string.Empty);
			}
			case "promote": {
				string pid = q ["promoteID"] ?? string.Empty;
				var acc = Account (id, true);
				var owner = data ["accounts"].AsObject ().FirstOrDefault (a => (string) a.Value ["promoteID"] == pid);
				if (owner.Value == null)
					return "Error: ID not found";
				if (owner.Key == id)
					return "Error: this is your own ID";
				if (acc ["promotedBy"] != null)
					return "~Already an affiliate";
				acc ["promotedBy"] = pid;
				Save ();
				return "OK, you are an affiliate now ~";
			}
			}
			return "Error: unknown action";
		}

		string PlayPage (System.Collections.Specialized.NameValueCollection q)
		{
			var album = Album (q ["code"]);
			var source = album == null ? null : Source (album, q ["ep"], q ["source"]);
			int part;
			if (source == null || !int.TryParse (q ["part"], out part) || part < 0 || part >= source ["epParts"].AsArray ().Count)
				return null;
			string file = (string) source ["epParts"] [part] ["file"];
			return Page ("<video controls><source src=\"http://media.example/media/" + file + "\" type=\"video/mp4\"></video>");
		}

		string Visitor (string width)
		{
			var items = Albums.Select (a => "<li><a href=\"http://content.com/" + HttpUtility.UrlEncode ("<h1>" + a ["titleEx"] + "</h1><p>" + a ["desc"] + "</p>") + "\">" + a ["titleEx"] + "</a></li>");
			return Page ("<div style=\"width:" + HttpUtility.HtmlEncode (width) + "px\"><ul>" + string.Concat (items) + "</ul></div>");
		}
	}
}
