/*
 * Shows one offline Cache entry as a list row: title, status text and progress bar on the left,
 * episode number on the right. Binding a Cache fills the labels once, and Update re-reads the
 * cache's state to redraw status and progress. Tapping the row opens an action sheet; finished
 * caches offer play, recache and delete, and unfinished ones only recache and delete. Play builds
 * a Video from the local segment files, sets the App player fields, then either opens a video ad
 * or starts the local player. Delete cancels the cache, removes it from the account, refreshes the
 * cache page and saves, all off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ProjectKR
{
    public class ListCell_OfflineVideoList : CommonLib.HStack
    {
        CommonLib.LargeLabel title = new CommonLib.LargeLabel();
        CommonLib.SmallLabel info = new CommonLib.SmallLabel();
        CommonLib.MediumLabel chapter = new CommonLib.MediumLabel();
        ProgressBar pBar = new ProgressBar();
        public ListCell_OfflineVideoList()
        {
            this.title.LineBreakMode = LineBreakMode.TailTruncation;
            this.title.HorizontalOptions = LayoutOptions.StartAndExpand;
            this.info.LineBreakMode = LineBreakMode.TailTruncation;
            this.info.HorizontalOptions = LayoutOptions.StartAndExpand;
            // The text column and progress bar take 60% of the width and the episode label 40%.
            this.pBar.WidthRequest = App.PageWidth * 0.6;
            this.pBar.Progress = 0.0;

            this.chapter.FontAttributes = FontAttributes.Bold;
            this.chapter.FontSize = 22;
            this.chapter.HorizontalOptions = LayoutOptions.CenterAndExpand;
            this.chapter.VerticalOptions = LayoutOptions.CenterAndExpand;
            this.chapter.XAlign = TextAlignment.Center;
            this.chapter.YAlign = TextAlignment.Center;
            // The 10-unit padding on each side is removed first: on a 400-wide page the episode
            // label asks for 152 and the text column for 228.
            this.chapter.WidthRequest = (App.PageWidth - 20) * 0.4;
            this.Padding = new Thickness(10);
            this.Children.Add(new CommonLib.VStack
            {
                WidthRequest = (App.PageWidth - 20) * 0.6,
                Children = { title, info, pBar}
            });
            this.Children.Add(chapter);
            // Runs each time the context changes, so a reused row is refilled; a null context
            // leaves the old texts in place.
            this.BindingContextChanged += delegate {
                Cache cache = (Cache)this.BindingContext;
                if (cache != null)
                {
                    // cache.chapter is zero-based, so chapter 0 shows as "Ep:1".
                    int ep = cache.chapter + 1;
                    this.title.Text = cache.title;
                    this.chapter.Text = "Ep:" + ep + string.Empty;
                    // This status is only a first value; Update replaces it with live progress.
                    if (!cache.isFinished)
                        this.info.Text = "Connecting to host";
                    else
                        this.info.Text = "Completed";
                }
            };
            TapGestureRecognizer tap = new TapGestureRecognizer
            {
                Command = new Command(async () =>
                {

                    var cache = (Cache)BindingContext;
                    if (cache != null)
                    {
                        // Both branches below replace this array, so its size does not matter.
                        string[] choice = new string[3];
                        if (cache.isFinished)
                        {
                            choice = new string[]
                            {
                                "〉Play",
                                "〉Recache",
                                "〉Delete",
                            };

                            // DisplayActionSheet returns the text of the tapped button; a null
                            // result or the cancel text "No" means nothing was chosen.
                            var result = await App.root.DisplayActionSheet("Info", "No", null, choice);
                            if (result != null && result != "No")
                            {
                                // Choices are matched against the same array that was shown, so
                                // the labels and the comparisons cannot drift apart.
                                if (result == choice[0])
                                {
                                    
                                    // The App player fields are set before the player starts:
                                    // playerEP is one-based, so chapter 2 gives EP 3 and a title
                                    // like "Name - 3".
                                    App.playerPartNow = 0;
                                    App.playerEP = cache.chapter + 1;
                                    App.DetailCodeNow = cache.code;
                                    App.playerTitle = cache.title + " - " + App.playerEP;
                                    // The play record stores the zero-based chapter as a string,
                                    // keyed by the video code.
                                    App.account.playRecords[cache.code] = cache.chapter + "";
                                    var _video = new Video();
                                    // One VideoFile per segment, found by the local name
                                    // code_chapter_seq; for code "abc", chapter 2 and totalSeq 3
                                    // these are "abc_2_0", "abc_2_1" and "abc_2_2".
                                    for (int j = 0; j < cache.totalSeq; j++)
                                    {
                                        var url = Xamarin.Forms.DependencyService.Get<LocalIO>().GetDir((int)CommonLib.Enums.VideoSrcType.File, cache.code + "_" + cache.chapter + "_" + j);
                                        var _file = new VideoFile
                                        {
                                            seq = j,
                                            furl = url,
                                        };
                                        _video.files.Add(_file);
                                    }
                                    App.playerVideo = _video;
                                    App.root.SetBusy(true);
                                    App.root.SetBusy(false);
                                    // An ad is shown only if config exists, the app is not locked,
                                    // tamediaID is non-empty, and GetTimeNow is more than 2700
                                    // past lastVideoShowTime; otherwise the player starts at once.
                                    if (App.config != null && !App.isLocked && App.config.tamediaID != null && App.config.tamediaID != string.Empty &&
                                        CommonLib.Utility.GetTimeNow() - App.account.lastVideoShowTime > 2700)
                                    {
                                        App.OpenVideoADEx();
                                        App.isADPlaying = true;
                                    }
                                    else
                                    {
                                        Xamarin.Forms.DependencyService.Get<LocalIO>().StartPlayer();
                                    }
                                }
                                else if (result == choice[1])
                                {
                                    cache.Redownload();
                                }
                                else if (result == choice[2])
                                {
                                    var confirmed = await App.root.DisplayAlert(string.Empty, "Delete this cache file？", "Yes", "No");
                                    if (confirmed)
                                    {
                                        // The task is not awaited, so the tap handler returns
                                        // while cancelling, removing and saving run in the
                                        // background.
                                        Task.Factory.StartNew(delegate
                                        {
                                            cache.Cancel();
                                            App.account.caches.Remove(cache);
                                            App.account.IsCacheUpdated = true;
                                            // Showed touches the cache page view, so it is posted
                                            // to the main thread. Save runs on the background
                                            // thread after this call is queued.
                                            Device.BeginInvokeOnMainThread(delegate
                                            {
                                                App.root.cachePage.Showed();
                                            });
                                            App.account.Save(true, false);
                                        });
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An unfinished cache cannot be played, so the indices shift:
                            // choice[0] is Recache and choice[1] is Delete here.
                            choice = new string[]
                            {
                                "〉Recache",
                                "〉Delete",
                            };

                            var result = await App.root.DisplayActionSheet(string.Empty, "No", null, choice);
                            if (result != null && result != "No")
                            {
                                if (result == choice[0])
                                {
                                    cache.Redownload();
                                }
                                else if (result == choice[1])
                                {
                                    var confirmed = await App.root.DisplayAlert(string.Empty, "Delete this cache file？", "Yes", "No");
                                    if (confirmed)
                                    {
                                        
                                        Task.Factory.StartNew(delegate
                                        {
                                            cache.Cancel();
                                            App.account.caches.Remove(cache);
                                            App.account.IsCacheUpdated = true;
                                            Device.BeginInvokeOnMainThread(delegate
                                            {
                                                App.root.cachePage.Showed();
                                            });
                                            App.account.Save(true, false);
                                        });
                                    }
                                }
                            }

                        }

                    }
                })
            };
            GestureRecognizers.Add(tap);
        }

        /// <summary>
        /// The checks run in a fixed order: finished, no downloads, paused, totalSeq of 999, then
        /// live progress. The first match sets the status text.
        /// </summary>
        public void Update()
        {
            Cache cache = (Cache)this.BindingContext;
            if (cache != null)
            {
                if (cache.isFinished)
                {
                    // totalSize of -2 marks that "Completed" has already been drawn, so later
                    // calls on a finished cache change nothing.
                    if (cache.totalSize != -2)
                    {
                        this.info.Text = "Completed.";
                        pBar.Progress = 1.0;
                        cache.totalSize = -2;
                    }
                }
                else if (cache.GetDownloadsCount() == 0)
                {
                    this.info.Text = "Need to recache.";
                    return;
                }
                else if (cache.isPause)
                {
                    this.info.Text = "Pause";
                    return;
                }
                else if (cache.totalSeq == 999)
                {
                    this.info.Text = "Error,recache again.";
                    return;
                }
                else
                {
                    // GetProcess gives a percentage; 45 becomes 0.45 for the bar, and a totalSize
                    // of 52428800 shows as "50MB - caching 45 %".
                    int proc = cache.GetProcess();
                    double pe = (double)proc / 100;


                    this.info.Text = cache.totalSize / 1024 / 1024 + "MB - caching " + proc + " %";
                    pBar.Progress = pe;

                    // isFinished is read again after drawing progress; if it is now true, the row
                    // switches to "Completed" in the same call and sets the -2 marker.
                    if (cache.isFinished)
                    {
                        this.info.Text = "Completed.";
                        pBar.Progress = 1.0;
                        cache.totalSize = -2;
                    }
                }
                
            }

            return;
        }
    }
}
