using System;
using System.IO;
using System.Collections.Generic;
using Xamarin.Forms;
using CommonLib;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace ProjectKR
{
    /// <summary>
    /// One offline episode split into totalSeq part files named code_chapter_index. Each part
    /// downloads under a .tmp name and is renamed when done. The cache is saved inside
    /// account.json; public members persist, while downloaders, errorCnt and the cancel flag do
    /// not.
    /// </summary>
    public class Cache
    {
        public string title { get; set; }
        public string code { get; set; }
        public string img { get; set; }
        public int source { get; set; }
        public int chapter { get; set; }
        public int totalSeq { get; set; }
        public int finishSeq { get; set; }
        public int percent = 0;
        public long totalSize = 0;
        public int speed = 0;

        public bool isPause { get; set; }
        private List<Downloader> downloaders = new List<Downloader>();
        public bool isFinished { get; set; }
        public Source _source { get; set; }
        private int errorCnt = 0;
        private bool isCancelled = false;
        public Cache() { }
        /// <summary>
        /// Starts the download at once through Redownload. v and _hd are not used here.
        /// </summary>
        public Cache(Video v, Drama a, String _code, int _chapter, int __source, int _hd, Source Ss)
        {
            percent = 0;
            finishSeq = 0;
            isPause = false;
            isFinished = false;

            title = a.titleEx;
            code = a.code;
            chapter = _chapter;
            img = a.poster_s.img;
            source = __source;
            _source = Ss;

            Redownload();
        }
        /// <summary>
        /// Starts every part at the same time. The cancel flag is reset here, so any earlier set of
        /// downloaders must already be cancelled.
        /// </summary>
        public void SetupDownloaders(Video v)
        {
            isCancelled = false;
            totalSeq = v.files.Count;

            for (int i = 0; i < v.files.Count; i++)
            {
                string partPath = DependencyService.Get<LocalIO>().GetDir((int)CommonLib.Enums.VideoSrcType.File, code + "_" + chapter.ToString() + "_" + i.ToString());

                Downloader downloader = new Downloader(v.files[i].furl, partPath + ".tmp", i);
                // Headers are '|'-separated. In each one the first ':' becomes '$' and the text is
                // split at the first '$'; for example, "headers=A:b:c|D:e" gives A -> "b:c" and
                // D -> "e". An entry with no ':' is skipped. Without this list, only the default
                // User-Agent is sent.
                if (v.quality != null && v.quality != String.Empty && v.quality.IndexOf("headers=") >= 0)
                {
                    String headerList = v.quality.Replace("headers=", String.Empty);
                    if (headerList != null && headerList.Length > 1)
                    {
                        String[] data = headerList.Split('|');
                        for (int j = 0; j < data.Length; j++)
                        {
                            if (data[j].Length > 1)
                            {
                                var firstColon = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(":"));
                                var result = firstColon.Replace(data[j], "$", 1);
                                String[] kv = result.Split(new char[] { '$' }, 2);
                                if (kv.Length == 2)
                                    downloader.Headers.Add(kv[0], kv[1]);
                            }
                        }
                    }
                }
                else
                {
                    downloader.Headers["User-Agent"] = Config.USERAGENT;
                }

                downloader.DownloadProgressChanged += (sender, e) =>
                {
                    downloader.percent = e.ProgressPercentage;
                    // Size is taken from the first progress event only, so each part is added to
                    // totalSize once.
                    if (downloader.size == 0)
                    {
                        downloader.size = Convert.ToInt32(e.TotalBytesToReceive);
                        totalSize += downloader.size;
                    }
                };
                downloader.DownloadFileCompleted += (sender, e) =>
                {
                    // Completions that arrive after Cancel are ignored, so they neither count
                    // toward finishSeq nor rename files.
                    if (isCancelled == true) return;

                    if (e.Error == null)
                    {
                        finishSeq++;

                        try
                        {
                            if (File.Exists(downloader.path))
                            {
                                // Dropping ".tmp" gives the final name that Check looks for. A
                                // failed rename is only logged, and the part still counts as
                                // finished.
                                File.Move(downloader.path, downloader.path.Replace(".tmp", String.Empty));
                            }
                        }
                        catch (Exception s)
                        {
                            Console.WriteLine("[ERROR]" + s.Message);
                        }
                        // The last part marks the whole cache finished and saves the account so
                        // isFinished persists.
                        if (finishSeq >= totalSeq)
                        {
                            percent = 100;
                            isFinished = true;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                App.root.NavTo("message@" + title + " download completed", true);
                            });
                            App.account.Save(true);
                            downloaders.Clear();
                        }
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            App.root.NavTo("message@Error when caching anime " + title + ",Please recache.\nError:" + e.Error.Message + "\n\nIf keep getting error occurred.\nPlease retry again later or try another source.\nOr contact us.@6000", true);
                        });
                        Console.WriteLine("[DOWNLOADER] Error " + e.Error.Message);
                        // One failed part cancels every part. Because isFinished is still false,
                        // Cancel also deletes their files.
                        totalSize = 999L;
                        Cancel();
                        WebIO.shared.sendError("videoerror=NoVideo&code=" + code + "&ep=" + chapter + "&source=" + source + "&sourcename=NA&file=" + downloader.url);
                    }
                };

                downloader.Start();
                downloaders.Add(downloader);
            }
        }
        /// <summary>
        /// Called on load. If a finished cache is missing any part file, it is reset to unfinished
        /// and its leftover files are deleted.
        /// </summary>
        public void Check()
        {
            if (!isFinished) return;
            bool err = false;
            for (int i = 0; i < totalSeq; i++)
            {
                string partPath = DependencyService.Get<LocalIO>().GetDir((int)CommonLib.Enums.VideoSrcType.File, code + "_" + chapter.ToString() + "_" + i.ToString());
                if (!File.Exists(partPath))
                {
                    err = true;
                }
            }
            if (err)
            {
                isFinished = false;
                Cancel();
            }
        }
        /// <summary>
        /// The flag is set before stopping the downloaders so their completion handlers return
        /// early. Files are deleted only while unfinished, so cancelling a finished cache keeps its
        /// parts.
        /// </summary>
        public void Cancel()
        {
            isCancelled = true;
            for (int i = 0; i < downloaders.Count; i++)
            {
                try
                {
                    downloaders[i].Cancel();
                }
                catch (Exception s)
                {
                    Console.WriteLine(s.Message);
                }
            }
            try
            {
                if (!isFinished)
                {
                    for (int i = 0; i < totalSeq; i++)
                    {
                        string partPath = DependencyService.Get<LocalIO>().GetDir((int)CommonLib.Enums.VideoSrcType.File, code + "_" + chapter.ToString() + "_" + i.ToString());
                        if (File.Exists(partPath))
                        {
                            File.Delete(partPath);
                        }
                        partPath = DependencyService.Get<LocalIO>().GetDir((int)CommonLib.Enums.VideoSrcType.File, code + "_" + chapter.ToString() + "_" + i.ToString() + ".tmp");
                        if (File.Exists(partPath))
                        {
                            File.Delete(partPath);
                        }
                    }
                }
            }
            catch (Exception s)
            {
                Console.WriteLine(s.Message);
            }
            downloaders.Clear();
        }

        /// <summary>
        /// async void: callers, the constructor included, return before the video lookup ends and
        /// never see later exceptions. If the script lookup gives null, getVideo is tried next.
        /// The cache is marked unfinished before Cancel, so the old parts go and the new ones can
        /// take their names.
        /// </summary>
        public async void Redownload()
        {
            isFinished = false;
            Cancel();
            finishSeq = 0;
            isPause = false;
            percent = 0;
            totalSize = 0;
            totalSeq = 0;
            Video v = await WebIO.shared.getVideoScript(code, chapter, source, 0, App.playerHD, 1);
            if (v == null)
            {
                v = await WebIO.shared.getVideo(code, chapter, source, 0, App.playerHD, 1, null);
            }
            if (v == null)
            {
                // A pending App.errorMessage is shown once and then cleared; otherwise a generic
                // message is shown.
                if (App.errorMessage == String.Empty)
                {

                    App.root.NavTo("message@Error when caching anime " + title + ",Please try recache again later.@6000", true);
                }
                else
                {
                    App.root.NavTo(App.errorMessage, true);
                    App.errorMessage = String.Empty;
                }
                return;
            }
            try
            {
                SetupDownloaders(v);
            }
            catch (Exception)
            {
                App.root.NavTo("message@Error when caching anime " + title + ",Please recache.\n\nIf keep getting error occurred.\nPlease retry again later or try another source.\nOr contact us.@6000", true);
                Cancel();
            }
        }
        /// <summary>
        /// Each downloader's percent is divided by the count in integer math before summing; for
        /// example, 50 and 75 over two parts give 25+37=62. Returns 0 when there are no
        /// downloaders.
        /// </summary>
        public int GetProcess()
        {
            percent = 0;
            for (int i = 0; i < downloaders.Count; i++)
            {
                percent += downloaders[i].percent / downloaders.Count;
            }
            return percent;
        }
        public int GetDownloadsCount()
        {
            return downloaders.Count;
        }
    }
    /// <summary>
    /// cacheCnt defaults to 3, the same limit Account.AddCache compares against.
    /// </summary>
    public class OtherConfig
    {
        public int serverAnnounceNum = 0;
        public String location = "TW";
        public String serverAnnounce = String.Empty;
        public String inmobiID = String.Empty;
        public String tamediaID = String.Empty;
        public String store = "https://play.google.com/store";
        public String announcePage = "http://announce.example/v1/announce.php";
        public int cacheCnt = 3;

        public List<AdInterstitialConfig> adInitInterstitialGroup;
        public List<AdInterstitialConfig> adEndInterstitialGroup;

        public List<AdBannerConfig> adBannerGroup;
        public List<AdBannerConfig> adLoadingBannerGroup;
        public String verNow = String.Empty;
        public String facebookID = "YOUR_FACEBOOK_APP_ID";
    }
    public class AdInterstitialConfig
    {
        public int percent = 0;
        public String sdk = String.Empty;
        public String id = String.Empty;
        public String zone = String.Empty;
    }
    public class AdBannerConfig
    {
        public int percent = 0;
        public AdsBannerView ad;
        public String sdk = String.Empty;
        public String id = String.Empty;
        public String zone = String.Empty;
        /// <summary>
        /// Builds the banner view only once; later calls keep the existing one.
        /// </summary>
        public void Init()
        {
            if (ad == null)
            {
                ad = new AdsBannerView(sdk, id, zone);
            }
        }
        /// <summary>
        /// Releases the native ad if there is one and drops the view, so the next Init builds a new
        /// one.
        /// </summary>
        public void Release()
        {
            if (ad != null)
            {
                if (ad.mainAd != null)
                {
                    ad.mainAd.Release();
                }
                ad = null;
            }
        }
    }
}
