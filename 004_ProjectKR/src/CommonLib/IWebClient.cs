/*
 * Synchronous HTTP helpers built on HttpWebRequest. GetRedirectUrl makes one GET with redirects
 * turned off and returns the Location of a 3xx reply, or an empty string for any other reply or
 * error. GetHttpWebResponse sends a GET or POST with optional user agent, referrer, cookies and
 * proxy, and returns the UTF-8 body, or null when the url is empty or the request fails.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace CommonLib
{
	public class IWebClient
	{
		public IWebClient()
		{
		}

		string agent = "Lavf/55.19.104";

		public string GetRedirectUrl(string url)
		{
			string output = string.Empty;
			try {
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
				// With auto-redirect off, a 3xx reply comes back as the response instead of being
				// followed, so its Location header can be read.
				req.AllowAutoRedirect = false;
				req.Timeout = 5000;
				req.Method = "GET";
				req.KeepAlive = false;
				using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse()) {
					if (((int)resp.StatusCode >= 300) && ((int)resp.StatusCode <= 399)) {
						//redirect location
						output = resp.Headers["Location"];
						resp.Close();
					}
				}
			} catch (Exception ex) {
				System.Console.WriteLine("[ERROR]GetRedirectUrl:" + ex.Message);
			}
			return output;
		}

		public string GetHttpWebResponse(string url, string method = "GET", string postData = null, string _agent = "", string refer = "", string cookie = "", string proxy = "")
		{
			if (url == null || url == String.Empty) {
				return null;
			}
			// Any postData that Utility.isNull does not treat as null turns the call into a POST
			// whatever method was passed, and the JSON content type is then replaced with form
			// encoding.
			if (!Utility.isNull(postData)) {
				method = "POST";
			}
			HttpWebResponse rep = null;
			HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
			req.UserAgent = agent;
			req.Method = method;
			req.ContentLength = 0;
			req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
			req.ContentType = "application/json";
			req.Headers.Add("Accept-Encoding", "gzip,deflate");
			req.Timeout = 20000;
			req.KeepAlive = false;

			if (method == "POST") {
				req.ContentType = "application/x-www-form-urlencoded";
			}
			if (proxy != null && proxy != string.Empty) {
				if (proxy.IndexOf (":") >= 0) {
					string[] p = proxy.Split (':');
					string ip = p [0];
					int port = Convert.ToInt32 (p [1]);
					WebProxy proxyObj = new WebProxy(ip, port);
					req.Proxy = proxyObj;
				}
			}

			if (_agent != null && _agent != string.Empty) {
				req.UserAgent = _agent;
			}

			if (refer != null && refer != string.Empty) {
				req.Referer = refer;
			}

			try {
				if (cookie != null && cookie != string.Empty) {
					// A string like "a=1;b=2" becomes cookies a=1 and b=2; if any piece throws,
					// the container is never attached and the request goes without cookies.
					if (cookie.IndexOf ("=") >= 0) {
						CookieContainer cookieContainer = new CookieContainer ();
						string[] cookies = cookie.Split (';');
						for (int i = 0; i < cookies.Length; i++) {
							if (cookies [i].Length >= 2) {
								string[] c = cookies [i].Split ('=');
								string cName = c [0];
								string cValue = c [1];
								System.Net.Cookie cookieObject = new System.Net.Cookie (cName, cValue);
								cookieContainer.Add (req.RequestUri, cookieObject);
							}
						}
						req.CookieContainer = cookieContainer;
					}
				}
			} catch (Exception ex) {
				System.Console.WriteLine ("[INFO]Cookie Add Failed: " + ex.Message);
			}

			try {
				if (!string.IsNullOrEmpty(postData))
				{
					byte[] data = Encoding.UTF8.GetBytes(postData);

					req.ContentLength = data.Length;

					Stream stream = req.GetRequestStream();
					stream.Write(data, 0, data.Length);
					if (stream != null) {
						stream.Close ();
					}
				}

				// Every exception here, including those GetResponse throws for error statuses, is
				// logged and turned into null; finally still closes the response.
				rep = (HttpWebResponse)req.GetResponse();
				using (StreamReader reader = new StreamReader(rep.GetResponseStream(), System.Text.Encoding.UTF8)) {
					string data = reader.ReadToEnd();
					reader.Close();
					return data;
				}
			} catch(Exception ex) {
				System.Console.WriteLine ("[HTTP]" + ex.Message);
				return null;
			} finally {
				if (rep != null) {
					rep.Close();
				}
			}
		}
	}
}
