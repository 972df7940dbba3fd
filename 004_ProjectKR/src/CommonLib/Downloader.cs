/*
 * Wraps WebClient to download one URL into one local file, keeping the URL, the target path and a
 * queue index. Start begins the transfer, Pause and Cancel both stop it through CancelAsync, and
 * Resume simply calls Start again.
 */
using System;
using System.Net;
using System.IO;
using Xamarin.Forms;

namespace CommonLib
{
    public class Downloader : WebClient
    {
        public string path = string.Empty;
        public string url = string.Empty;
        public Uri uri;
        public int percent;
        public int size;
        public int que;
        /// <summary>
        /// new Uri throws here if the URL string is not a valid absolute URI.
        /// </summary>
        public Downloader(string _url, string _path, int i)
        {
            url = _url;
            uri = new Uri(_url);
            path = _path;
            que = i;
        }

        public async void Start()
        {
            // Any existing file at the path is removed first, so a Resume through Start downloads
            // from the beginning rather than continuing a partial file.
            if (File.Exists(path) == true)
            {
                File.Delete(path);
            }
            this.DownloadFileAsync(uri, path);
        }

        public void Pause()
        {
            this.CancelAsync();
        }

        public void Resume()
        {
            this.Start();
        }

        public void Cancel()
        {
            this.CancelAsync();
        }
    }
}
