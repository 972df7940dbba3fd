/*
 * Fetches catalogue lists, album details, video stream descriptions, app configuration, login data
 * and comment or like results from one backend endpoint. It also pulls playable stream URLs out of
 * third-party player pages. Many public methods wrap a blocking IWebClient call in
 * Task.Factory.StartNew so callers can await them, and the instance methods share the single
 * webClient field. getList and getConfig store the raw JSON reply in ICache and, after a failure,
 * fall back once to the stored copy. Each backend URL is built from Config.Ver and App.account
 * (account, modelName, language), so App.account must be set before any backend call.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using CommonLib;
using System.Web;
using Newtonsoft.Json;
using ProjectKR;

namespace BriroVel
{
    public class WebIO
    {
        /// <summary>
        /// Process-wide instance used by callers; the constructor is public, so any other instance
        /// gets its own IWebClient.
        /// </summary>
        public static WebIO shared = new WebIO();

        /// <summary>
        /// One client reused by every request of this instance, including requests made at the same
        /// time from the background tasks started by StartNew.
        /// </summary>
        private IWebClient webClient = new IWebClient();

        public WebIO()
        {

        }

        /// <summary>
        /// Sends a GET with automatic redirects turned off and returns the Location header of a 3xx
        /// reply. For a 2xx reply, a timeout or any exception (HttpWebRequest raises WebException
        /// for 4xx and 5xx) it returns string.Empty, so an empty result cannot tell "no redirect"
        /// apart from "request failed".
        /// </summary>
        public string GetRedirectUrl(string url)
        {
            string redirectUrl = string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.AllowAutoRedirect = false;
                // Milliseconds, so a slow host gives up after five seconds and yields an empty
                // string.
                request.Timeout = 5000;
                request.Method = "GET";
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Only the numeric range 300–399 counts as a redirect; the Location header is
                    // read only in that case.
                    if ((int)response.StatusCode >= 300 && (int)response.StatusCode <= 399)
                    {
                        redirectUrl = response.Headers["Location"];
                        response.Close();
                    }
                }
                
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ERROR]GetRedirectUrl:" + ex.Message);
            }
            return redirectUrl;
        }

        /// <summary>
        /// Resolves a player page into a one-file Video, choosing the best stream that the hd
        /// threshold allows. Before any work it waits five seconds, so each call takes at least
        /// that long.
        /// </summary>
        public async Task<Video> getGGVideo(string url,int hd)
        {
            await Task.Delay(5000);
            return await Task.Factory.StartNew<Video>(() =>
            {
                try
                {
                    // The page is fetched synchronously on the task thread.
                    string result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                    // Only the exact body "Error" is treated as a failed fetch here; a null body
                    // reaches the parser, throws, and ends in the catch with null.
                    if (result == "Error")
                    {
                        return null;
                    }
                    // The same fragment is searched and parsed three times, once per key. The
                    // search text contains a literal newline and twelve spaces before "fields =",
                    // so the page must keep exactly that layout. A missing key gives a null token
                    // whose ToString throws, which discards all three qualities.
                    string stream_h264_hd_url = Newtonsoft.Json.Linq.JObject.Parse(Utility.Search(result, "var info = (.*),\n            fields ="))["stream_h264_hd_url"].ToString();
                    string stream_h264_hq_url = Newtonsoft.Json.Linq.JObject.Parse(Utility.Search(result, "var info = (.*),\n            fields ="))["stream_h264_hq_url"].ToString();
                    string stream_h264_url = Newtonsoft.Json.Linq.JObject.Parse(Utility.Search(result, "var info = (.*),\n            fields ="))["stream_h264_url"].ToString();
                    // Candidates are tried best first. Each present one builds a Video but returns
                    // it only if hd reaches that tier's Config.VideoHD value; otherwise control
                    // falls to the next lower tier. For example, if hd is below the HD value but
                    // at least the DVD value, the HD video is built and dropped and the hq stream
                    // is returned.
                    if (!Utility.isNull(stream_h264_hd_url))
                    {
                        var video = new Video();
                        video.quality = "HD";
                        // Size is left at 0 and the single file gets seq 0; the Video holds
                        // exactly one file.
                        video.size = 0;
                        VideoFile vf = new VideoFile();
                        vf.furl = stream_h264_hd_url;
                        vf.seq = 0;
                        video.files.Add(vf);
                        if(hd>=(int)Config.VideoHD.HD)return video;
                    }

                    if (!Utility.isNull(stream_h264_hq_url))
                    {
                        var video = new Video();
                        video.quality = "DVD";
                        video.size = 0;
                        VideoFile vf = new VideoFile();
                        vf.furl = stream_h264_hq_url;
                        vf.seq = 0;
                        video.files.Add(vf);
                        if(hd>=(int)Config.VideoHD.DVD)return video;
                    }

                    if (!Utility.isNull(stream_h264_url))
                    {
                        var video = new Video();
                        video.quality = "VCD";
                        video.size = 0;
                        VideoFile vf = new VideoFile();
                        vf.furl = stream_h264_url;
                        vf.seq = 0;
                        video.files.Add(vf);
                        if(hd>=(int)Config.VideoHD.VCD)return video;
                    }

                    // Reached when no present stream meets its tier threshold, for example when hd
                    // is below every Config.VideoHD value used here.
                    return null;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[HTTP]" + ex.Message);
                    return null;
                }
            });
            
        }

        /// <summary>
        /// Same selection as getGGVideo, but with no initial delay, and a null body is rejected up
        /// front instead of throwing in the parser.
        /// </summary>
        public async Task<Video> getDMVideo(string url,int hd)
        {
            return await Task.Factory.StartNew<Video>(() =>
            {
                try
                {
                    string result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                    if (result == null || result == "Error")
                    {
                        return null;
                    }
                    string stream_h264_hd_url = Newtonsoft.Json.Linq.JObject.Parse(Utility.Search(result, "var info = (.*),\n            fields ="))["stream_h264_hd_url"].ToString();
                    string stream_h264_hq_url = Newtonsoft.Json.Linq.JObject.Parse(Utility.Search(result, "var info = (.*),\n            fields ="))["stream_h264_hq_url"].ToString();
                    string stream_h264_url = Newtonsoft.Json.Linq.JObject.Parse(Utility.Search(result, "var info = (.*),\n            fields ="))["stream_h264_url"].ToString();
                    if (!Utility.isNull(stream_h264_hd_url))
                    {
                        var video = new Video();
                        video.quality = "HD";
                        video.size = 0;
                        VideoFile vf = new VideoFile();
                        vf.furl = stream_h264_hd_url;
                        vf.seq = 0;
                        video.files.Add(vf);
                        if(hd>=(int)Config.VideoHD.HD)return video;
                    }

                    if (!Utility.isNull(stream_h264_hq_url))
                    {
                        var video = new Video();
                        video.quality = "DVD";
                        video.size = 0;
                        VideoFile vf = new VideoFile();
                        vf.furl = stream_h264_hq_url;
                        vf.seq = 0;
                        video.files.Add(vf);
                        if(hd>=(int)Config.VideoHD.DVD)return video;
                    }

                    if (!Utility.isNull(stream_h264_url))
                    {
                        var video = new Video();
                        video.quality = "VCD";
                        video.size = 0;
                        VideoFile vf = new VideoFile();
                        vf.furl = stream_h264_url;
                        vf.seq = 0;
                        video.files.Add(vf);
                        if(hd>=(int)Config.VideoHD.VCD)return video;
                    }

                    return null;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[HTTP]" + ex.Message);
                    return null;
                }
            });
            
        }

        /// <summary>
        /// Returns the list named by index (with optional args), serving it from ICache when the
        /// cached copy is fresh and going to the backend otherwise. The cache key is "LIST" + index
        /// + args. For example, index "new" with args "2" is stored as "LISTnew2".
        /// </summary>
        public async Task<List<Drama>> getList(string index, string args = "")
        {
            return await Task.Factory.StartNew<List<Drama>>(() =>
            {
                // -1 marks that GetFileTime has not yet produced a value; the catch block relies
                // on this to decide whether a cached fallback is possible.
                int cache = -1;
                // 0 on the first pass, 1 on the single fallback pass that forces the cached copy
                // to be used.
                int retry = 0;

                while (true)
                {
                    try
                    {
                        string result = string.Empty;
                        string listArgs = string.Empty;
                        // A null args becomes empty, so the cache key and the args query parameter
                        // use the same text.
                        if (args != null)
                        {
                            listArgs = args;
                        }

                        string cacheName = "LIST" + index + listArgs;
                        cache = ICache.Shared.GetFileTime(cacheName);
                        if (cache > 0)
                        {
                            // The cached copy is used when it is younger than 1800 on the scale
                            // shared by Utility.GetTimeNow and GetFileTime, or unconditionally on
                            // the retry pass after a failed network attempt.
                            if (retry == 1 || (Utility.GetTimeNow() - cache < 1800))
                            {
                                result = ICache.Shared.GetCache(cacheName);
                            }
                            else
                            {
                                string url = "http://media.example/v1/app.php?ver="+Config.Ver+"&account=" + App.account.account + "&action=list&name=" + index + "&args=" + listArgs + "&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang="+App.account.language;
                                result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                            }
                        }
                        else
                        {
                            string url = "http://media.example/v1/app.php?ver="+Config.Ver+"&account=" + App.account.account + "&action=list&name=" + index + "&args=" + listArgs + "&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang="+App.account.language;
                            result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                        }
                        // Parsing happens before SetCache, so a reply that throws during parsing
                        // is never written over the previous cached copy. A reply read from the
                        // cache is written back unchanged.
                        List<Drama> list = JsonConvert.DeserializeObject<List<Drama>>(result);
                        ICache.Shared.SetCache(cacheName, result);
                        return list;
                    }
                    catch (Exception ex)
                    {
                        // One retry is allowed only when GetFileTime returned something other than
                        // -1 on this or an earlier pass. The second pass takes the cached branch
                        // if that value is positive. Otherwise, or if that pass also fails, the
                        // error is logged and reported and null is returned.
                        if (cache != -1 && retry == 0)
                        {
                            retry = 1;
                            continue;
                        }
                        Console.WriteLine("[HTTP]" + ex.Message);
                        // The whole string, including the literal "error=" prefix, becomes the
                        // URL-encoded value of sendError's error parameter.
                        sendError("error=GetList_" + ex.Message);
                        return null;
                    }
                }
            });
        }

        /// <summary>
        /// Fetches one album by code with no caching. Any reply that is not valid Drama JSON
        /// throws, is reported through sendError, and yields null.
        /// </summary>
        public async Task<Drama> getAlbum(string _code)
        {
            return await Task.Factory.StartNew<Drama>(() =>
            {
                try
                {
                    string url = "http://media.example/v1/app.php?ver="+Config.Ver+"&account=" + App.account.account + "&action=get&code=" + _code + "&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
                    string result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                    
                    return JsonConvert.DeserializeObject<Drama>(result);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[HTTP]" + ex.Message);
                    sendError("error=getAlbum_" + ex.Message);
                    return null;
                }
            });
        }

        /// <summary>
        /// Asks the backend for a ready-made Video for an episode and source. When _url is supplied
        /// it returns null without any request.
        /// </summary>
        public async Task<Video> getVideo(string code, int ep, int source, int parts, int hd, string _url = null)
        {
            return await Task.Factory.StartNew<Video>(() =>
            {
                try
                {
                    if (_url != null)
                    {
                        return null;
                    }
                    else
                    {
                        string url = "http://media.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=getVideo&code=" + code + "&ep=" + ep + "&source=" + source + "&hd=" + hd + "&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
                        string result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                        // Reply screening runs in this order: null, then any occurrence of
                        // "Error", then a "nav=" message, then JSON. A nav message that contains
                        // "Error" therefore never reaches App.errorMessage.
                        if (result == null) return null;
                        if (result.IndexOf("Error") >= 0) return null;
                        if (result.IndexOf("nav=") >= 0){
                            // Every "nav=" occurrence is removed and the rest is kept for display.
                            // For example, the body "nav=Please update" sets App.errorMessage to
                            // "Please update".
                            App.errorMessage = result.Replace("nav=", string.Empty);
                            return null;
                        }else{
                            return JsonConvert.DeserializeObject<Video>(result);
                        }   
                         
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[HTTP]" + ex.Message);
                    sendError("error=getVideo_" + ex.Message);
                }
                return null;
            });
        }

        /// <summary>
        /// Returns one stream URL from a page holding a ytplayer.config object, or null. The page's
        /// url_encoded_fmt_stream_map is split on commas into entries, and each entry is itself a
        /// query string with quality and url fields.
        /// </summary>
        public string DecodeYoutubeVideo(string url)
        {
            try
            {
                string result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                if (result == null)
                {
                    return null;
                }
                // A body containing "dmCode" is rejected the same way as a failed fetch.
                if (result == "Error" || result.IndexOf("dmCode") >= 0)
                {
                    return null;
                }
                string mContent = Utility.Search(result, "ytplayer.config = (.*);ytplayer.load = function");
                // Navigates args.url_encoded_fmt_stream_map; a missing level throws and the method
                // returns null from the catch.
                string url_stream_map = Newtonsoft.Json.Linq.JObject.Parse(mContent)["args"]["url_encoded_fmt_stream_map"].ToString();
                string[] streams = url_stream_map.Split(new char[]
			    {
				    ','
                });
                // Three passes in falling quality: entries whose quality contains "hd" (only when
                // App.playerHD reaches the HD value), then "medium", then "small". The first
                // matching entry wins. Only the last pass also accepts 3gp entries.
                if (App.playerHD >= (int)Config.VideoHD.HD)
                {
                    for (int k = 0; k < streams.Length; k++)
                    {
                        if (streams[k].IndexOf("http") >= 0)
                        {
                            if (streams[k].IndexOf("flv") >= 0 || streams[k].IndexOf("mp4") >= 0)
                            {
                                System.Collections.Specialized.NameValueCollection query = System.Web.HttpUtility.ParseQueryString(streams[k], System.Text.Encoding.UTF8);
                                if (query["quality"].IndexOf("hd") >= 0)
                                {
                                    return query["url"];
                                }
                            }
                        }
                    }
                }
                for (int k = 0; k < streams.Length; k++)
                {
                    if (streams[k].IndexOf("http") >= 0)
                    {
                        if (streams[k].IndexOf("flv") >= 0 || streams[k].IndexOf("mp4") >= 0)
                        {
                            System.Collections.Specialized.NameValueCollection query = System.Web.HttpUtility.ParseQueryString(streams[k], System.Text.Encoding.UTF8);
                            if (query["quality"].IndexOf("medium") >= 0)
                            {
                                return query["url"];
                            }
                        }
                    }
                }
                for (int k = 0; k < streams.Length; k++)
                {
                    if (streams[k].IndexOf("http") >= 0)
                    {
                        if (streams[k].IndexOf("flv") >= 0 || streams[k].IndexOf("mp4") >= 0 || streams[k].IndexOf("3gp") >= 0)
                        {
                            System.Collections.Specialized.NameValueCollection query = System.Web.HttpUtility.ParseQueryString(streams[k], System.Text.Encoding.UTF8);
                            if (query["quality"].IndexOf("small") >= 0)
                            {
                                return query["url"];
                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[HTTP]" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns a bare stream URL from a page with the "var info" object, or null. The HD stream
        /// is offered only when App.playerHD reaches the HD value; hq and then plain are taken
        /// whatever App.playerHD is. Unlike getDMVideo, it returns a URL string, not a Video.
        /// </summary>
        public string DecodeDMVideo(string url)
        {
            try
            {
                string result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                if (result == null)
                {
                    return null;
                }
                if (result == "Error" || result.IndexOf("dmCode") >= 0)
                {
                    return null;
                }
                string stream_h264_hd_url = Newtonsoft.Json.Linq.JObject.Parse(Utility.Search(result, "var info = (.*),\n            fields ="))["stream_h264_hd_url"].ToString();
                string stream_h264_hq_url = Newtonsoft.Json.Linq.JObject.Parse(Utility.Search(result, "var info = (.*),\n            fields ="))["stream_h264_hq_url"].ToString();
                string stream_h264_url = Newtonsoft.Json.Linq.JObject.Parse(Utility.Search(result, "var info = (.*),\n            fields ="))["stream_h264_url"].ToString();
                if (App.playerHD >= (int)Config.VideoHD.HD && !Utility.isNull(stream_h264_hd_url))
                {
                    return stream_h264_hd_url;
                }
                if (!Utility.isNull(stream_h264_hq_url))
                {
                    return stream_h264_hq_url;
                }
                if (!Utility.isNull(stream_h264_url))
                {
                    return stream_h264_url;
                }
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[HTTP]" + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Builds a Video with quality "Local" from the parts of _source, one VideoFile per part,
        /// in list order. Each file gets seq 0, so playback order comes only from the list
        /// position.
        /// </summary>
        public async Task<Video> getVideoLocal(string code, int ep, int source, int parts, int hd, Source _source)
        {
            return await Task.Factory.StartNew<Video>(() =>
            {
                try
                {
                    Video video = new Video();
                    video.quality = "Local";
                    video.size = 0;
                    for (int i = 0; i < _source.epParts.Count; i++)
                    {
                        string url = _source.epParts[i].link;
                        string file = _source.epParts[i].furl;
                        // A part with no furl must have its file derived from its link. If any
                        // part cannot be resolved, the whole Video is discarded and null is
                        // returned, not a partial list.
                        if (file == null || file == string.Empty)
                        {
                            // Matching is case-insensitive through ToLower. A null link throws
                            // here and ends in the catch with null.
                            if(url.ToLower().IndexOf("youtube")>=0){
                                // DecodeYoutubeVideo already gets a decoded value from
                                // ParseQueryString, and the result is URL-decoded once more here.
                                file = HttpUtility.UrlDecode(DecodeYoutubeVideo(url));
                            }
                            else if (url.ToLower().IndexOf("redirector") >= 0)
                            {
                                // Links containing "redirector" are played as they are, without
                                // fetching. Any other link leaves file empty and triggers the null
                                // return below.
                                file = url;
                            }

                            if (file == null || file == string.Empty)
                            {
                                return null;
                            }
                        }
                        VideoFile vf = new VideoFile();
                        vf.furl = file;
                        vf.seq = 0;
                        video.files.Add(vf);
                    }
                    // Reached with no files only when _source.epParts is empty.
                    if (video.files.Count == 0)
                    {
                        return null;
                    }
                    return video;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[HTTP]" + ex.Message);
                    return null;
                }
            });
        }

        /// <summary>
        /// One page fetch described by the backend inside a getHtml command: url, agent, refer and
        /// cookie are inputs, start and end optionally narrow the page, and html carries the
        /// fetched text back. remark is not read by Get and is simply serialized back with the
        /// rest.
        /// </summary>
        public class WebGetScript
        {
            public string url = string.Empty;
            public string remark = string.Empty;
            public string agent = string.Empty;
            public string refer = string.Empty;
            public string cookie = string.Empty;

            public string html = string.Empty;

            public string start = string.Empty;
            public string end = string.Empty;


            public WebGetScript(string _u)
            {
                html = string.Empty;

            }

            /// <summary>
            /// Does nothing when url is empty, leaving html as it was. The fetch uses a fresh
            /// IWebClient, not the WebIO instance's client.
            /// </summary>
            public void Get()
            {
                if (url != string.Empty)
                {
                    IWebClient webClient = new IWebClient();
                    html = webClient.GetHttpWebResponse(url, "GET", null, agent, refer, cookie);
                    // A null reply is normalized to empty, so the serialized result never carries
                    // a null html.
                    if (html == null || html == string.Empty)
                    {
                        html = string.Empty;
                    }
                    else
                    {
                        // Narrowing happens only when both markers are set. If the markers are not
                        // found and the result is empty, the full page is kept rather than an
                        // empty string.
                        if (start != string.Empty && end != string.Empty)
                        {
                            string subHtml = Utility.ExtractString(html, start, end);
                            if (subHtml != null && subHtml != string.Empty)
                            {
                                html = subHtml;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Interprets a backend reply of the form "command*payload". For example, "videoList*{...}"
        /// returns the JSON after the star as a Video. For "getHtml*&lt;base64 JSON&gt;" it runs
        /// each WebGetScript, posts the filled list back, and processes the new reply by calling
        /// itself. This repeats for as long as the backend keeps answering with getHtml, each round
        /// being another blocking request.
        /// </summary>
        public Video RunScript(string code, string html, int isDownload = 0)
        {
            try
            {
                // Unlike getVideoScript's request, this posting URL has no ep, source or hd, only
                // code and isdownload.
                string getScriptUrl = "http://media.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=getVideoScript&code=" + code + "&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language+"&isdownload="+isDownload;
                // Only htmls[0] and htmls[1] are used, so any text after a second '*' is ignored.
                // A null html throws here, before the null check, and the catch returns null.
                string[] htmls = html.Split('*');
                if (html != null && html != string.Empty && htmls.Length > 1 && htmls != null)
                {
                    string newData = string.Empty;
                    string sCmd = htmls[0];
                    if (string.Compare(sCmd, "getHtml") == 0)
                    {
                        // The payload is Base64-decoded before JSON parsing; a null or empty list
                        // skips the post, leaves newData empty, and leads to null.
                        List<WebGetScript> scripts = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WebGetScript>>(Utility.Base64Decode(htmls[1]));
                        if (scripts != null)
                        {
                            if (scripts.Count > 0)
                            {
                                for (int i = 0; i < scripts.Count; i++)
                                {
                                    // Pages are fetched one after another on the current thread;
                                    // each Get fills its script's html in place before the list is
                                    // serialized.
                                    scripts[i].Get();
                                }
                                string data = Newtonsoft.Json.JsonConvert.SerializeObject(scripts);

                                // The JSON is URL-encoded first and then passed through
                                // Utility.Compress, and the result is sent as the postData form
                                // field.
                                string postData = Utility.Compress(HttpUtility.UrlEncode(data));

                                newData = webClient.GetHttpWebResponse(getScriptUrl, "POST", "postData=" + postData, string.Empty, string.Empty, string.Empty);
                            }
                        }
                    }
                    else if (string.Compare(sCmd, "videoList") == 0)
                    {
                        string _json = htmls[1];

                        return JsonConvert.DeserializeObject<Video>(_json);

                    }

                    // Also reached for an unknown command, since only getHtml sets newData.
                    if (newData == string.Empty) return null;

                    return RunScript(code, newData,isDownload);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ERROR] run script:" + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Asks the backend for the first script step of an episode and, if the reply passes the
        /// same screening as in getVideo, hands it to RunScript on the background thread.
        /// </summary>
        public async Task<Video> getVideoScript(string code, int ep, int source, int parts, int hd, int isDownload = 0)
        {
            return await Task.Factory.StartNew<Video>(() =>
            {
                try
                {
                        string url = "http://media.example/v1/app.php?ver="+Config.Ver+"&account=" + App.account.account + "&action=getVideoScript&code=" + code + "&ep=" + ep + "&source=" + source + "&hd=" + hd + "&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language+"&isdownload="+isDownload;
                        string result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                        
                        if (result == null) return null;
                        if (result.IndexOf("Error") >= 0) return null;
                        if (result.IndexOf("nav=") >= 0)
                        {
                            App.errorMessage = result.Replace("nav=", string.Empty);
                            return null;
                        }
                        else
                        {
                            return RunScript(code, result,isDownload);
                        }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[HTTP]" + ex.Message);
                }
                return null;
            });
        }

        /// <summary>
        /// Fire-and-forget report to the backend; the caller does not wait and cannot learn the
        /// outcome. A failure here is only logged, never reported again, so reporting cannot loop.
        /// </summary>
        public void sendError(string error)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    string url = "http://media.example/v1/app.php?ver="+Config.Ver+"&account=" + App.account.account + "&action=error&error=" + HttpUtility.UrlEncode(error) + "&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
                    string result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[sendError]" + ex.Message);
                }
            });
        }

        /// <summary>
        /// Fetches the app configuration synchronously on the caller's thread. Unlike getList it
        /// always tries the network first and reads the "CONFIG" cache only on the retry pass after
        /// a failure, and only when GetFileTime gave a positive time. The request also sends
        /// App.account.playCnt as cnt.
        /// </summary>
        public OtherConfig getConfig()
        {

            int cache = -1;
            int retry = 0;

            while (true)
            {
                try
                {
                    cache = ICache.Shared.GetFileTime("CONFIG");
                    string result = string.Empty;
                    if (cache > 0 && retry==1)
                    {
                        result = ICache.Shared.GetCache("CONFIG");
                    }
                    else
                    {
                        string url = "http://media.example/v1/app.php?ver="+Config.Ver+"&account=" + App.account.account + "&action=getConfig&device=" + HttpUtility.UrlEncode(App.account.modelName)+"&cnt="+App.account.playCnt + "&lang="+App.account.language;
                        result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                    }

                    // Parsed before SetCache, so a reply that throws during parsing never replaces
                    // the cached copy.
                    OtherConfig _config = JsonConvert.DeserializeObject<OtherConfig>(result);

                    ICache.Shared.SetCache("CONFIG", result);

                    return _config;

                }
                catch (Exception ex)
                {
                    // Same single-retry rule as getList. If no cache time was read, or the cached
                    // copy also fails, the error is reported and null is returned.
                    if (cache != -1 && retry == 0)
                    {
                        retry = 1;
                        continue;
                    }

                    Console.WriteLine("[HTTP]" + ex.Message);
                    sendError("error=GetConfigWeb_" + ex.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the raw reply body as the ID without any checks; on an exception it reports and
        /// returns string.Empty.
        /// </summary>
        private string requestID()
        {
            try
            {
                string url = "http://media.example/v1/app.php?ver="+Config.Ver+"&account=" + App.account.account + "&action=getID&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
                string result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[HTTP]" + ex.Message);
                sendError("error=getID_" + ex.Message);

                return string.Empty;
            }
        }

        /// <summary>
        /// Runs requestID on a background task so the caller can await it.
        /// </summary>
        public async Task<string> getID()
        {
            return await Task.Factory.StartNew<string>(() => {
                return requestID();
            });
        }

        /// <summary>
        /// Success means the reply contains "ok" anywhere. A null reply throws inside the try and
        /// yields false. add is sent as its integer text.
        /// </summary>
        public async Task<bool> postLike(string id, int add)
        {
            return await Task.Factory.StartNew<bool>(() =>
            {
                try
                {
                    string url = "http://media.example/v1/app.php?ver="+Config.Ver+"&account=" + App.account.account + "&action=postLike&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang="+App.account.language+"&id=" + id + "&add=" + add;
                    string result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                    if (result.IndexOf("ok") >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[HTTP]" + ex.Message);
                    return false;
                }
            });
            
        }

        /// <summary>
        /// Same "ok" substring test and null handling as postLike.
        /// </summary>
        public async Task<bool> deleteComment(string id)
        {
            return await Task.Factory.StartNew<bool>(() =>
            {
                try
                {
                        string url = "http://media.example/v1/app.php?ver="+Config.Ver+"&account=" + App.account.account + "&action=deleteComment&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang="+App.account.language+"&id=" + id ;
                        string result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                        if (result.IndexOf("ok") >= 0)
                        {
                            return true;
                        }
                        return false;

                }
                catch (Exception ex)
                {
                    Console.WriteLine("[HTTP]" + ex.Message);
                    return false;
                }
            });
        }

        /// <summary>
        /// The comment is serialized to JSON, URL-encoded, and posted as the data field without
        /// compression, unlike the compressed postData used by logout and RunScript.
        /// </summary>
        public async Task<bool> postComment(Comment c)
        {
            return await Task.Factory.StartNew<bool>(() =>
            {
                try
                {
                    string url = "http://media.example/v1/app.php?ver="+Config.Ver+"&account=" + App.account.account + "&action=postComment&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang="+App.account.language;
                    string data = Newtonsoft.Json.JsonConvert.SerializeObject(c);
                    string postData = HttpUtility.UrlEncode(data);
                    string result = webClient.GetHttpWebResponse(url, "POST", "data=" + postData, string.Empty, string.Empty, string.Empty);
                    if (result.IndexOf("ok") >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[HTTP]" + ex.Message);
                    return false;
                }
            });
        }

        /// <summary>
        /// Fire-and-forget: posts the whole serialized App.account, URL-encoded then compressed,
        /// and ignores the reply. The caller cannot tell when or whether it finished.
        /// </summary>
        public void logout()
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                        string url = "http://media.example/v1/app.php?ver="+Config.Ver+"&account=" + App.account.account + "&action=logout&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang="+App.account.language;
                        string data = Newtonsoft.Json.JsonConvert.SerializeObject(App.account);
                        string postData = Utility.Compress(HttpUtility.UrlEncode(data));
                        string result = webClient.GetHttpWebResponse(url, "POST", "postData=" + postData, string.Empty, string.Empty, string.Empty);
                    
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[HTTP]" + ex.Message);
                }
            });
        }

        /// <summary>
        /// Synchronous login using the current App.account fields. A null, empty or
        /// "Error"-containing reply gives null; any other reply is parsed as Account JSON, and
        /// parse failures are reported and give null.
        /// </summary>
        public Account login()
        {
            try
            {
                string url = "http://media.example/v1/app.php?ver="+Config.Ver+"&account=" + App.account.account + "&action=login&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang="+App.account.language;
                string result = webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                if (result == null || result.IndexOf("Error") >= 0  || result == string.Empty)
                {
                    return null;
                }
                return Newtonsoft.Json.JsonConvert.DeserializeObject<Account>(result);
            }
            catch (Exception ex)
            {
                Console.WriteLine("[HTTP]" + ex.Message);
                sendError("error=Login_" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the backend's raw reply for the promote request. On an exception it returns
        /// string.Empty and reports under the same "getID_" label that requestID uses.
        /// </summary>
        public async Task<string> Promote(string id)
        {
            return await Task.Factory.StartNew<string>(() =>
            {
                try
                {
                    string url = "http://media.example/v1/app.php?ver=" + Config.Ver + "&account=" + App.account.account + "&action=promote&promoteID=" + id + "&device=" + HttpUtility.UrlEncode(App.account.modelName) + "&lang=" + App.account.language;
                    return webClient.GetHttpWebResponse(url, "GET", null, string.Empty, string.Empty, string.Empty);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[HTTP]" + ex.Message);
                    sendError("error=getID_" + ex.Message);

                    return string.Empty;
                }
            });
        }
    }
}
