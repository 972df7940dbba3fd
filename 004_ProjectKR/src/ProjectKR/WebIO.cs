/*
 * Wraps every call to the app's web API and a few third-party page scrapers behind a per-instance
 * IWebClient, usually run on the thread pool through Task.Factory.StartNew. Failures are caught
 * inside each method and turn into null, false or an empty string, and many of them are also
 * reported back through sendError. Every API URL repeats the same query parameters (version,
 * account, device, language), read from Config and App.account at call time, so App.account must
 * be set before any request. The list and config calls go through ICache with a one-shot fallback
 * retry, and video lookups may run a server-driven script loop through RunScript and WebGetScript.
 */
using System;
using CommonLib;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Web;
using System.Collections.Specialized;
using Newtonsoft.Json.Linq;

namespace ProjectKR
{
	public class WebIO
	{
		/// <summary>
		/// Every method on this instance, including background tasks, issues its requests through
		/// this one client.
		/// </summary>
		public IWebClient webClient = new IWebClient();

		public WebIO ()
		{
			
		}

		/// <summary>
		/// Process-wide instance. WebGetScript.Get does not use it and builds its own client.
		/// </summary>
		public static WebIO shared = new WebIO();

		/// <summary>
		/// Returns the Location header of a 3xx reply, or an empty string for any other status or
		/// on failure.
		/// </summary>
		public string GetRedirectUrl(string url)
		{
			string redirectUrl = string.Empty;
			try{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				// Without this the redirect would be followed, and the 3xx status and its Location
				// header would never reach the check below.
				request.AllowAutoRedirect = false; 
				request.Timeout = 5000;
				request.Method = "GET";
				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
				{
					// Any status from 300 to 399 counts, so 301, 302, 307 and others are all read
					// the same way.
					if ((int)response.StatusCode >= 300 && (int)response.StatusCode <= 399)
					{
						redirectUrl = response.Headers["Location"];
						response.Close();
					}
				}
			}catch(Exception e){
				Console.WriteLine("[ERROR]GetRedirectUrl:" + e.Message);
			}
			return redirectUrl;
		}

		/// <summary>
		/// Gets the video.
		/// </summary>
		/// <returns>The video.</returns>
		/// <param name="url">URL.</param>
		/// <param name="hd">Hd.</param>
		public async Task<Video> getGGVideo(string url,int hd)
		{
			// Waits 5000 ms on every call before the request starts.
			await Task.Delay(5000);
			// Reads the "var info = ..." JSON from the page and tries tiers in the order HD, DVD,
			// VCD. It returns the first tier that has a URL and whose Config.VideoHD value hd
			// reaches. If none does, the result is null. For example, with hd equal to the DVD
			// value and both HD and DVD URLs present, the HD video is built and dropped, and the
			// DVD one is returned.
			return await Task.Factory.StartNew(() => {
				try
				{
					//////要抓取的目標網址
					string response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
					// Only the literal "Error" reply is caught here. A null response fails later,
					// in Search or Parse, and ends up in the catch block.
					if (response == "Error")
					{
						return null;
					}
					// The regex expects the JSON object to be followed by a newline, twelve spaces
					// and "fields =", so any change in the page's whitespace makes the match fail.
					string mContent = CommonLib.Utility.Search(response, "var info = (.*),\n            fields =");
					JObject jList = JObject.Parse(mContent);
					string stream_h264_hd_url = jList ["stream_h264_hd_url"].ToString();
					string stream_h264_hq_url = jList ["stream_h264_hq_url"].ToString();
					string stream_h264_url = jList ["stream_h264_url"].ToString();
					if(!Utility.isNull(stream_h264_hd_url))
					{
						Video video = new Video();
						video.quality = "HD";
						video.size = 0;
						VideoFile vf = new VideoFile();
						vf.furl = stream_h264_hd_url;
						vf.seq = 0;
						video.files.Add(vf);
						// When hd is below this tier's value, the built video is discarded and the
						// next tier is tried.
						if(hd >= (int)Config.VideoHD.HD)
							return video;
					}
					if(!Utility.isNull(stream_h264_hq_url))
					{
						Video video = new Video();
						video.quality = "DVD";
						video.size = 0;
						VideoFile vf = new VideoFile();
						vf.furl = stream_h264_hq_url;
						vf.seq = 0;
						video.files.Add(vf);
						if(hd >= (int)Config.VideoHD.DVD)
							return video;
					}
					if(!Utility.isNull(stream_h264_url))
					{
						Video video = new Video();
						video.quality = "VCD";
						video.size = 0;
						VideoFile vf = new VideoFile();
						vf.furl = stream_h264_url;
						vf.seq = 0;
						video.files.Add(vf);
						if(hd >= (int)Config.VideoHD.VCD)
							return video;
					}
					return null;
				}
				catch (Exception e) {
					Console.WriteLine ("[HTTP]" + e.Message);
					return null;
				}
			});
		}

		/// <summary>
		/// Same tier selection as getGGVideo, but without the initial delay, and a null response is
		/// checked explicitly.
		/// </summary>
		public async Task<Video> getDMVideo(string url,int hd)
		{
			return await Task.Factory.StartNew(() => {
				try
				{
					//////要抓取的目標網址
					string response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty ,string.Empty,string.Empty,string.Empty);
					if (response == null || response == "Error")
					{
						return null;
					}
					string mContent = CommonLib.Utility.Search(response, "var info = (.*),\n            fields =");
					JObject jList = JObject.Parse(mContent);
					string stream_h264_hd_url = jList ["stream_h264_hd_url"].ToString();
					string stream_h264_hq_url = jList ["stream_h264_hq_url"].ToString();
					string stream_h264_url = jList ["stream_h264_url"].ToString();
					if(!Utility.isNull(stream_h264_hd_url))
					{
						Video video = new Video();
						video.quality = "HD";
						video.size = 0;
						VideoFile vf = new VideoFile();
						vf.furl = stream_h264_hd_url;
						vf.seq = 0;
						video.files.Add(vf);
						if(hd >= (int)Config.VideoHD.HD)
							return video;
					}
					if(!Utility.isNull(stream_h264_hq_url))
					{
						Video video = new Video();
						video.quality = "DVD";
						video.size = 0;
						VideoFile vf = new VideoFile();
						vf.furl = stream_h264_hq_url;
						vf.seq = 0;
						video.files.Add(vf);
						if(hd >= (int)Config.VideoHD.DVD)
							return video;
					}
					if(!Utility.isNull(stream_h264_url))
					{
						Video video = new Video();
						video.quality = "VCD";
						video.size = 0;
						VideoFile vf = new VideoFile();
						vf.furl = stream_h264_url;
						vf.seq = 0;
						video.files.Add(vf);
						if(hd >= (int)Config.VideoHD.VCD)
							return video;
					}
					return null;
				}
				catch (Exception e) {
					Console.WriteLine ("[HTTP]" + e.Message);
					return null;
				}
			});
		}

		/// <summary>
		/// Gets the list.
		/// </summary>
		/// <returns>The list.</returns>
		/// <param name="index">Index.</param>
		/// <param name="args">Args.</param>
		public async Task<List<Drama>> getList(string index,string args = "")
		{
			// Serves a list from the cache when it is fresh, and otherwise fetches it. A failed
			// fetch or parse gets one retry that reads the cached copy. The goto re-enters the try
			// block with retry set to 1.
			return await Task.Factory.StartNew(() => {
				// Stays -1 only if GetFileTime throws. In that case the catch block skips the
				// retry.
				int cache = -1;
				int retry = 0;
				retry:
				try
				{
					string response = string.Empty;
					string listArgs = string.Empty;
					if(args != null) listArgs = args;
					// The cache key joins index and args with no separator, so "a"+"bc" and
					// "ab"+"c" share an entry.
					string cacheName = "LIST" + index + listArgs;
					cache = ICache.Shared.GetFileTime(cacheName);
					if(cache > 0)
					{
						// The cache is used when fewer than 1800 units of Utility.GetTimeNow have
						// passed since the file time, or unconditionally on the retry pass. For
						// example, an entry that is 2000 old is refetched on the first pass. If
						// that fetch fails to parse, the second pass reads the cached copy.
						if(retry == 1 || Utility.GetTimeNow() - cache < 1800)
						{
							response = ICache.Shared.GetCache(cacheName);
						}
						else
						{
							string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=list&name="+HttpUtility.UrlEncode(index)+"&args="+HttpUtility.UrlEncode(listArgs)+"&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
							response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
						}
					}
					else
					{
						string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=list&name="+HttpUtility.UrlEncode(index)+"&args="+HttpUtility.UrlEncode(listArgs)+"&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
						response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
					}
					
					// Any body that fails to deserialize, including an error text, throws here and
					// triggers the retry.
					List<Drama> list = JsonConvert.DeserializeObject<List<Drama>>(response);
					// The cache is written only after a successful parse, so a bad reply never
					// overwrites a good entry. A reply read from the cache is written back
					// unchanged.
					ICache.Shared.SetCache(cacheName, response);
					return list;
				}
				catch (Exception e) {
					// The retry needs a file time to have been read. With cache at 0 or below, the
					// retry pass fetches from the network again instead of reading the cache.
					if(cache != -1 && retry == 0)
					{
						retry = 1;
						goto retry;
					}
					Console.WriteLine ("[HTTP]" + e.Message);
					// The error report runs on its own background task and does not delay the null
					// return.
					sendError("error=GetList_" + e.Message);
					return null;
				}
			});
		}

		/// <summary>
		/// _code is appended without URL encoding, unlike the device field.
		/// </summary>
		public async Task<Drama> getAlbum(string _code)
		{
			return await Task.Factory.StartNew(() => {
				try
				{
					string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=get&code="+_code+"&device="+ HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
					string response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
					return JsonConvert.DeserializeObject<Drama>(response);
				}
				catch (Exception e) {
					Console.WriteLine ("[HTTP]" + e.Message);
					sendError("error=getAlbum_" + e.Message);
					return null;
				}
			});
		}

		/// <summary>
		/// Gets the video.
		/// </summary>
		/// <returns>The video.</returns>
		/// <param name="code">Code.</param>
		/// <param name="ep">Ep.</param>
		/// <param name="source">Source.</param>
		/// <param name="parts">Parts.</param>
		public async Task<Video> getVideo(string code,int ep,int source,int parts,int hd,int isdownload,string _url = null)
		{
			return await Task.Factory.StartNew(() => {
				try
				{
					// Any non-null _url makes the call return null at once, with no request.
					if(_url != null) return null;
					string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=getVideo&code="+code+"&ep="+ep+"&source="+source+"&hd="+hd+"&device="+ HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language+ "&isdownload="+isdownload;
					string response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
					if (response == null) {
						return null;
					}
					// The substring "Error" anywhere in the body rejects it, even inside otherwise
					// valid JSON.
					if (response.IndexOf ("Error") >= 0) {
						return null;
					}
					// A reply containing "nav=" is treated as a message for the user. Every "nav="
					// occurrence is removed, and the remaining text is stored in App.errorMessage
					// for the caller to show.
					if (response.IndexOf ("nav=") >= 0) {
						App.errorMessage = response.Replace ("nav=", string.Empty);
						return null;
					}
					return JsonConvert.DeserializeObject<Video>(response);
				}
				catch (Exception e) {
					Console.WriteLine ("[HTTP]" + e.Message);
					sendError("error=getVideo_" + e.Message);
					return null;
				}
			});
		}

		/// <summary>
		/// Runs synchronously, unlike the Task-returning fetchers. It reads the ytplayer.config
		/// JSON and splits url_encoded_fmt_stream_map on commas into query-string entries.
		/// </summary>
		public string DecodeYoutubeVideo(string url)
		{
			try
			{
				//////要抓取的目標網址
				string response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
				// A page containing "dmCode" is rejected like an error reply. The null check comes
				// after the "Error" comparison, which is fine because == on a null string does not
				// throw.
				if (response == "Error" || response == null || response.IndexOf("dmCode") >= 0)
				{
					return null;
				}
				string mContent = CommonLib.Utility.Search(response, "ytplayer.config = (.*);ytplayer.load = function");
				JObject jList = JObject.Parse(mContent);
				string url_stream_map = jList ["args"] ["url_encoded_fmt_stream_map"].ToString();
				string[] streams = url_stream_map.Split(new char[]{','});
				//先抓取高畫質
				if(App.playerHD >= (int)Config.VideoHD.HD)
				{
					for(int i=0;i<streams.Length;i++)
					{
						if(streams[i].IndexOf("http") >= 0)
						{
							if(streams[i].IndexOf("flv") >= 0 || streams[i].IndexOf("mp4") >= 0)
							{
								NameValueCollection array = HttpUtility.ParseQueryString(streams[i]);
								if(array["quality"].IndexOf("hd") >= 0)
								{
									return array["url"];
								}
							}
						}
					}
				}
				//抓取中畫質
				for(int i=0;i<streams.Length;i++)
				{
					if(streams[i].IndexOf("http") >= 0)
					{
						if(streams[i].IndexOf("flv") >= 0 || streams[i].IndexOf("mp4") >= 0)
						{
							NameValueCollection array = HttpUtility.ParseQueryString(streams[i]);
							if(array["quality"].IndexOf("medium") >= 0)
							{
								return array["url"];
							}
						}
					}
				}
				//最後抓取普通
				for(int i=0;i<streams.Length;i++)
				{
					if(streams[i].IndexOf("http") >= 0)
					{
						if(streams[i].IndexOf("flv") >= 0 || streams[i].IndexOf("mp4") >= 0 || streams[i].IndexOf("3gp") >= 0)
						{
							NameValueCollection array = HttpUtility.ParseQueryString(streams[i]);
							if(array["quality"].IndexOf("small") >= 0)
							{
								return array["url"];
							}
						}
					}
				}
				return null;
			}
			catch (Exception e) {
				Console.WriteLine ("[HTTP]" + e.Message);
				return null;
			}
		}

		/// <summary>
		/// Synchronous version of the tier choice in getDMVideo. HD is used only when App.playerHD
		/// allows it. The other tiers are taken in order, with no threshold.
		/// </summary>
		public string DecodeDMVideo(string url)
		{
			try
			{
				//////要抓取的目標網址
				string response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
				if (response == "Error" || response == null || response.IndexOf("dmCode") >= 0)
				{
					return null;
				}
				string mContent = CommonLib.Utility.Search(response, "var info = (.*),\n            fields =");
				JObject jList = JObject.Parse(mContent);
				string stream_h264_hd_url = jList ["stream_h264_hd_url"].ToString();
				string stream_h264_hq_url = jList ["stream_h264_hq_url"].ToString();
				string stream_h264_url = jList ["stream_h264_url"].ToString();
				if(App.playerHD >= (int)Config.VideoHD.HD && !Utility.isNull(stream_h264_hd_url))
				{
					return stream_h264_hd_url;
				}
				else if(!Utility.isNull(stream_h264_hq_url))
				{
					return stream_h264_hq_url;
				}
				else if(!Utility.isNull(stream_h264_url))
				{
					return stream_h264_url;
				}
				return null;
			}
			catch (Exception e) {
				Console.WriteLine ("[HTTP]" + e.Message);
				return null;
			}
		}

		/// <summary>
		/// Gets the ID.
		/// </summary>
		/// <returns>The ID.</returns>
		private string requestID()
		{
			try
			{
				string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=getID&device="+ HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
				return webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
			}
			catch (Exception e) {
				Console.WriteLine ("[HTTP]" + e.Message);
				sendError("error=getID_" + e.Message);
				return string.Empty;
			}
		}

		/// <summary>
		/// Runs the server-driven scraping loop. The server reply has the form "word*payload". For
		/// "getHtml", the payload is Base64 JSON describing pages to fetch. Each page is fetched,
		/// and the filled list is posted back, URL-encoded and compressed. The new reply is then
		/// handled by calling this method again. The loop ends on "videoList*json", which is parsed
		/// as the Video, or on an empty or unrecognised reply, which gives null.
		/// </summary>
		public Video RunScript(string code,string html)
		{
			try {
				string URL = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=getVideoScript&code=" + code + "&device=" + HttpUtility.UrlEncode (App.account.modelName) + "&lang=" + App.account.language;
				string[] html_split = html.Split (new char[]{ '*' });
				// Text without a '*' splits into a single element and falls through to null. Only
				// the segment after the first '*' is used as the payload.
				if (html != null && html != string.Empty && html_split.Length > 1) {
					string newData = string.Empty;
					string controlWord = html_split [0];
					if (string.Compare (controlWord, "getHtml") == 0) {
						var JsonData = JsonConvert.DeserializeObject<List<WebGetScript> > (Utility.Base64Decode (html_split [1]));
						if (JsonData != null && JsonData.Count > 0) {
							for (int i = 0; i < JsonData.Count; i++) {
								// Fetches run one after another on the calling thread, so the
								// total time is the sum of all page fetches.
								JsonData [i].Get ();
							}
							string JsonString = JsonConvert.SerializeObject (JsonData);
							string compressString = Utility.Compress (HttpUtility.UrlEncode (JsonString));
							newData = webClient.GetHttpWebResponse (URL, "POST", "postData=" + compressString,string.Empty,string.Empty,string.Empty,string.Empty);
						}
					} else if (string.Compare (controlWord, "videoList") == 0) {
						string decodeString = html_split [1];
						return JsonConvert.DeserializeObject<Video>(decodeString);
					}
					// A control word other than the two handled here leaves newData empty, which
					// ends the loop with null.
					if (newData == string.Empty) {
						return null;
					}
					return RunScript (code, newData);
				}
			} catch (Exception sEx) {
				Console.WriteLine ("[ERROR] run script:" + sEx.Message);
			}
			return null;
		}

		/// <summary>
		/// Gets the video.
		/// </summary>
		/// <returns>The video.</returns>
		/// <param name="code">Code.</param>
		/// <param name="ep">Ep.</param>
		/// <param name="source">Source.</param>
		/// <param name="parts">Parts.</param>
		public async Task<Video> getVideoScript(string code,int ep,int source,int parts,int hd,int isdownload)
		{
			// Same request and reply checks as getVideo, but uses the getVideoScript action and
			// passes the accepted reply to RunScript, which may make several more round trips.
			return await Task.Factory.StartNew(() => {
				try
				{
					string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=getVideoScript&code="+code+"&ep="+ep+"&source="+source+"&hd="+hd+"&device="+ HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language+ "&isdownload="+isdownload;
					string response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
					if (response == null) {
						return null;
					}
					if (response.IndexOf ("Error") >= 0) {
						return null;
					}
					if (response.IndexOf ("nav=") >= 0) {
						App.errorMessage = response.Replace ("nav=", string.Empty);
						return null;
					}
					return RunScript(code,response);
				}
				catch (Exception e) {
					Console.WriteLine ("[HTTP]" + e.Message);
					return null;
				}
			});
		}

		/// <summary>
		/// Fire and forget: the task is not returned, and its failures are only written to the
		/// console. Callers pass text such as "error=GetList_..." as the error value, and it is
		/// URL-encoded into the error parameter.
		/// </summary>
		public void sendError(string error)
		{
			Task.Factory.StartNew (() => {
				try
				{
					string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=error&error="+HttpUtility.UrlEncode(error)+"&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
					string response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
				}
				catch (Exception e) {
					Console.WriteLine ("[sendError]" + e.Message);
				}
				return;
			});
		}

		/// <summary>
		/// Unlike getList, this always tries the network first. The cached "CONFIG" copy is used
		/// only on the single retry after a failed fetch or parse, and only if a file time above 0
		/// was found.
		/// </summary>
		public OtherConfig getConfig()
		{
			int cache = -1;
			int retry = 0;
			retry:
			try
			{
				cache = ICache.Shared.GetFileTime("CONFIG");
				string response = string.Empty;
				// With retry at 1 but no cache file (time 0 or below), this fetches again from the
				// network instead.
				if(cache > 0 && retry == 1)
					response = ICache.Shared.GetCache("CONFIG");
				else
				{
					// Also sends App.account.playCnt as cnt, which no other request here includes.
					string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=getConfig&device="+ HttpUtility.UrlEncode(App.account.modelName) + "&cnt=" + App.account.playCnt + "&lang=" + App.account.language;
					response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
				}
				OtherConfig data = JsonConvert.DeserializeObject<OtherConfig>(response);
				ICache.Shared.SetCache("CONFIG", response);
				return data;
			}
			catch (Exception e) {
				if(cache != -1 && retry == 0)
				{
					retry = 1;
					goto retry;
				}
				Console.WriteLine ("[HTTP]" + e.Message);
				sendError("error=GetConfigWeb_" + e.Message);
				return null;
			}
		}

		public Account login()
		{
			try
			{
				string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=login&device="+ HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
				string response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
				// An empty body, a null body or one containing "Error" gives null without being
				// parsed or reported.
				if (response == null || response.IndexOf ("Error") >= 0 || response == string.Empty) {
					return null;
				}
				return JsonConvert.DeserializeObject<Account> (response);
			}
			catch (Exception e) {
				Console.WriteLine ("[HTTP]" + e.Message);
				sendError("error=Login_" + e.Message);
				return null;
			}
		}

		/// <summary>
		/// Posts the whole serialized App.account, URL-encoded and then compressed, in the postData
		/// field. Runs in the background, and its outcome is not returned.
		/// </summary>
		public void logout()
		{
			Task.Factory.StartNew (() => {
				try
				{
					string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=logout&device="+ HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
					string jsonString = JsonConvert.SerializeObject(App.account);
					string compressString = Utility.Compress(HttpUtility.UrlEncode(jsonString));
					string response = webClient.GetHttpWebResponse(url, "POST", "postData=" + compressString,string.Empty,string.Empty,string.Empty,string.Empty);
				}
				catch (Exception e) {
					Console.WriteLine ("[HTTP]" + e.Message);
				}
				return;
			});
		}

		public async Task<bool> postLike(string id,int add)
		{
			return await Task.Factory.StartNew(() => {
				try
				{
					string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=postLike&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language + "&id="+id+"&add="+add;
					string response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
					// Success is "ok" anywhere in the body. A null body throws here and gives
					// false through the catch block.
					if(response.IndexOf("ok") >= 0)
					{
						return true;
					}
					return false;
				}
				catch (Exception e) {
					Console.WriteLine ("[HTTP]" + e.Message);
					return false;
				}
			});
		}

		/// <summary>
		/// Same request pattern as postLike: the id is appended unencoded, and success means the
		/// body contains "ok".
		/// </summary>
		public async Task<bool> deleteComment(string id)
		{
			return await Task.Factory.StartNew(() => {
				try
				{
					string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=deleteComment&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language + "&id="+id;
					string response = webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
					if(response.IndexOf("ok") >= 0)
					{
						return true;
					}
					return false;
				}
				catch (Exception e) {
					Console.WriteLine ("[HTTP]" + e.Message);
					return false;
				}
			});
		}

		/// <summary>
		/// Sends the comment as URL-encoded JSON in a "data" form field, without compression,
		/// unlike logout and RunScript.
		/// </summary>
		public async Task<bool> postComment(Comment c)
		{
			return await Task.Factory.StartNew(() => {
				try
				{
					string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=postComment&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
					string jsonString = JsonConvert.SerializeObject(c);
					string dString = HttpUtility.UrlEncode(jsonString);
					string response = webClient.GetHttpWebResponse(url, "POST", "data=" + dString,string.Empty,string.Empty,string.Empty,string.Empty);
					if(response.IndexOf("ok") >= 0)
					{
						return true;
					}
					return false;
				}
				catch (Exception e) {
					Console.WriteLine ("[HTTP]" + e.Message);
					return false;
				}
			});
		}

		/// <summary>
		/// Gets the ID.
		/// </summary>
		/// <returns>The ID.</returns>
		public async Task<string> getID()
		{
			// Runs the synchronous requestID on the thread pool, so the raw body or an empty
			// string comes back as the task result.
			return await Task.Factory.StartNew(requestID);
		}

		/// <summary>
		/// Promote the specified id.
		/// </summary>
		/// <param name="id">Identifier.</param>
		public async Task<string> Promote(string id)
		{
			return await Task.Factory.StartNew(() => {
				try
				{
					string url = "http://app.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=promote&promoteID="+id+"&device="+ HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
					return webClient.GetHttpWebResponse(url, "GET", null,string.Empty,string.Empty,string.Empty,string.Empty);
				}
				catch (Exception e) {
					Console.WriteLine ("[HTTP]" + e.Message);
					sendError("error=getID_" + e.Message);
					return string.Empty;
				}
			});
		}

		/// <summary>
		/// One page fetch described by the server. Its fields arrive as JSON in RunScript, and html
		/// is filled by Get before the list is sent back. Every field defaults to an empty string,
		/// so fields missing from the JSON stay empty.
		/// </summary>
		public class WebGetScript
		{
			public string url = string.Empty;
			public string postData = string.Empty;
			public string remark = string.Empty;
			public string agent = string.Empty;
			public string refer = string.Empty;
			public string cookie = string.Empty;
			public string html = string.Empty;
			public string start = string.Empty;
			public string end = string.Empty;
			public string proxy = string.Empty;
			/// <summary>
			/// The argument is not stored, and html is already empty from its initializer.
			/// </summary>
			public WebGetScript(string _u)
			{
				html = string.Empty;
			}
			/// <summary>
			/// An entry with an empty url is left untouched. Otherwise, the page is fetched with
			/// this entry's postData, agent, refer, cookie and proxy.
			/// </summary>
			public void Get()
			{
				if(url != string.Empty)
				{
					IWebClient webClient = new IWebClient();
					html = webClient.GetHttpWebResponse(url, "GET", postData,agent,refer,cookie,proxy);
					// A null reply is stored as an empty string, so the serialized list always
					// carries a string for html.
					if(html == null || html == string.Empty)
					{
						html = string.Empty;
					}
					else if(start != string.Empty && end != string.Empty)
					{
						string subHtml = Utility.ExtractString(html, start, end);
						if(subHtml != null && subHtml != string.Empty)
							html = subHtml;
					}
				}
			}
		}
	}
}
