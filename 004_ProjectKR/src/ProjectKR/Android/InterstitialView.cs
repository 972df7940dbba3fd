/*
 * Loads and shows full-screen ads from the configured list App.config.adInitInterstitialGroup. It
 * walks the list by adIndex and switches between the Google and Privotix interstitial SDKs by each
 * entry's exact sdk string. Preload drops any current ad and requests one for the current entry.
 * On failure it moves to the next entry and tries again; on success it calls Show if asked to show
 * at once. The shared integer App.adSeed ties each load chain to the preload that started it:
 * callbacks act only while their seed still matches, and Show sets the seed to -1 once it
 * proceeds.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Gms.Ads;
using Com.Privotix.Ads;

namespace ProjectKR.Android
{
    public class InterstitialView
    {
        PrivotixInterstitialAd dorlatorInterstitialAd;
        InterstitialAd admobInterstitialAd;
        /// <summary>
        /// Position in the configured list; it wraps back to 0 past the end.
        /// </summary>
        public int adIndex;
        /// <summary>
        /// Counts load failures since the last reset; Preload stops once this exceeds the list
        /// length.
        /// </summary>
        public int errorCnt;
        public InterstitialView()
        {
            // Ensures a list exists so the Count checks below never meet null.
            if(App.config.adInitInterstitialGroup ==null){
                App.config.adInitInterstitialGroup = new List<AdInterstitialConfig>();
            }
            RandomIndex();
        }
        /// <summary>
        /// Always restarts from the first configured entry.
        /// </summary>
        public void RandomIndex(){
            adIndex = 0;
        }

		public async void Show(int rand, int retry = 0)
		{
			if (App.config.adInitInterstitialGroup.Count == 0)
			{
				return;
			}
			bool isShown = false;
            // A value of -1 means adopt whatever seed is current, so the seed check below passes;
            // retries rely on this.
            if(rand == -1){
                rand = App.adSeed;
            }
            WebIO.shared.sendError("AdInterstrialShow_1_" + App.config.adInitInterstitialGroup[adIndex].sdk);
            if (adIndex < App.config.adInitInterstitialGroup.Count &&
				App.root.IsVisible && App.adSeed == rand)
			{
				
                // Consumes the seed, so load callbacks still holding the old seed no longer
                // auto-show, while retries passing -1 still match.
                App.adSeed = -1;
				if (App.config.adInitInterstitialGroup[adIndex].sdk == "admob")
				{
                    if ((admobInterstitialAd != null) && admobInterstitialAd.IsLoaded)
                    {
                        isShown = true;
                        WebIO.shared.sendError("AdInterstrialShow_2_" + App.config.adInitInterstitialGroup[adIndex].sdk);
                        admobInterstitialAd.Show();
					}
				}
				else if (App.config.adInitInterstitialGroup[adIndex].sdk == "dorlator")
				{
                    if ((dorlatorInterstitialAd != null) && dorlatorInterstitialAd.IsReady)
                    {
                        isShown = true;
                        WebIO.shared.sendError("AdInterstrialShow_2_" + App.config.adInitInterstitialGroup[adIndex].sdk);
                        dorlatorInterstitialAd.Show();
					}
				}
				// If the ad is not ready, poll every 2 seconds and give up if playback has
				// started. Retries 1 to 20 call Show again, about 40 seconds in all. On the 21st,
				// it moves to the next entry and preloads with the current seed, asking that load
				// to show.
				if(isShown == false){
                    await Task.Delay(2000);
                    if(App.isPlaying){
						return;
					}
                    retry = retry + 1;
					if (retry <= 20 )
					{
						Show(-1, retry);
					}else{
                        WebIO.shared.sendError("AdInterstrialShow_2_TooLongToGetAd");
                        adIndex++;
                        if (adIndex >= App.config.adInitInterstitialGroup.Count)
                        {
                            adIndex = 0;
                        }
                        Preload(true, App.adSeed);
					}
				}else{
                    // Once an ad is shown, the next preload starts from the first entry.
                    RandomIndex();
				}
			}
		}

        /// <summary>
        /// Clears the failure count and drops both ads, so the next Preload gets a full round of
        /// attempts.
        /// </summary>
        public void Reset(){
            errorCnt = 0;
            ReleaseAll();
        }
        public void ReleaseAll()
        {
            // Teardown errors from either SDK are logged and swallowed.
            try
            {
				if (dorlatorInterstitialAd != null)
				{
					dorlatorInterstitialAd.StopLoading();
					dorlatorInterstitialAd.Destroy();
					dorlatorInterstitialAd = null;
				}
				if (admobInterstitialAd != null)
				{
					admobInterstitialAd.Dispose();
					admobInterstitialAd = null;
				}
            }
            catch(Exception ex){
                System.Console.WriteLine(ex.Message);
            }
        }
        public void Preload(bool isShownow, int rand)
        {

            // Any previous ad is dropped first, so each call requests on freshly created ad
            // objects.
            ReleaseAll();
            // errorCnt <= Count allows Count+1 attempts per round. For example, with 2 entries,
            // failures at index 0 and 1 wrap back to 0, and a third failure makes errorCnt 3 and
            // ends the chain. An entry whose sdk matches neither name loads nothing, which also
            // ends the chain.
            if ((App.config.adInitInterstitialGroup.Count) > 0 && (adIndex < App.config.adInitInterstitialGroup.Count && (errorCnt <= App.config.adInitInterstitialGroup.Count)))
            {
                if (App.config.adInitInterstitialGroup[adIndex].sdk == "dorlator")
                {
                    if (dorlatorInterstitialAd == null)
                    {
                        dorlatorInterstitialAd = new PrivotixInterstitialAd
                            ((global::Android.App.Activity)MainActivity.MainContext,
                             App.config.adInitInterstitialGroup[adIndex].id, "TW");


                        dorlatorInterstitialAd.PrivotixReceiveAd += (object sender, PrivotixReceiveAdEventArgs e) =>
                        {
                            WebIO.shared.sendError("AdInterstrialLoadOK_"+App.config.adInitInterstitialGroup[adIndex].sdk);
                            // Auto-show only if no newer preload has replaced the seed and the
                            // caller asked to show now.
                            if ((App.adSeed == rand) && isShownow)
                            {
                                Show(rand);
                            }
                        };
                        dorlatorInterstitialAd.PrivotixFailedToReceiveAd += (object sender, PrivotixFailedToReceiveAdEventArgs e) =>
                        {
                            WebIO.shared.sendError("AdInterstrialLoadFail_"+App.config.adInitInterstitialGroup[adIndex].sdk);
							adIndex++;
                            errorCnt++;
							if (adIndex >= App.config.adInitInterstitialGroup.Count)
							{
								adIndex = 0;
							}
							// After advancing (with wraparound), retry only while the seed is
							// unchanged or was consumed by Show (-1). A newer preload's seed ends
							// this chain.
							if ((App.adSeed == rand) || App.adSeed == -1)
							{
                                Preload(isShownow, rand);
							}
                        };

                    }
                    PrivotixAdRequest request = new PrivotixAdRequest();
                    dorlatorInterstitialAd.LoadAd(request);
                    WebIO.shared.sendError("AdInterstrialLoadReq_"+App.config.adInitInterstitialGroup[adIndex].sdk);
                }
                else if (App.config.adInitInterstitialGroup[adIndex].sdk == "admob")
                {
                    if (admobInterstitialAd == null)
                    {
                        admobInterstitialAd =
                            new global::Android.Gms.Ads.InterstitialAd(MainActivity.MainContext);
                        admobInterstitialAd.AdUnitId =
                            App.config.adInitInterstitialGroup[adIndex].id;

                        admobListener adlistener = new admobListener();
                        adlistener.AdLoaded = delegate
                        {
                            WebIO.shared.sendError("AdInterstrialLoadOK_"+App.config.adInitInterstitialGroup[adIndex].sdk);
                            // Same rule as the Privotix branch: show only for the seed this
                            // preload was started with.
                            if ((App.adSeed == rand) && isShownow)
                            {
                                Show(rand);
                            }
                        };
                        adlistener.AdLoadFailed = delegate
                        {
                            WebIO.shared.sendError("AdInterstrialLoadFail_"+App.config.adInitInterstitialGroup[adIndex].sdk);
							adIndex++;
                            errorCnt++;
							if (adIndex >= App.config.adInitInterstitialGroup.Count)
							{
								adIndex = 0;
							}
							// Same failure rule as the Privotix branch: advance, wrap, and
							// continue only while the seed still belongs to this chain.
							if ((App.adSeed == rand) || App.adSeed == -1)
							{
                                Preload(isShownow, rand);
							}
                        };
                        admobInterstitialAd.AdListener = adlistener;
                    }
                    AdRequest.Builder builder =
                        new AdRequest.Builder();

                    admobInterstitialAd.LoadAd(builder.Build());
                    WebIO.shared.sendError("AdInterstrialLoadReq_"+App.config.adInitInterstitialGroup[adIndex].sdk);
                }
            }
        }
        /// <summary>
        /// Same adapter as in AdmobEx: SDK callbacks become parameterless delegates, and the error
        /// code is not passed on.
        /// </summary>
        class admobListener : AdListener
        {
            public AdLoadedEvent AdLoaded { get; set; }
            public AdLoadFailedEvent AdLoadFailed { get; set; }

            public override void OnAdFailedToLoad(int errorCode)
            {
                base.OnAdFailedToLoad(errorCode);
                if (AdLoadFailed != null)
                {
                    AdLoadFailed();
                }

            }
            public override void OnAdLoaded()
            {
                base.OnAdLoaded();
                if (AdLoaded != null)
                {
                    AdLoaded();
                }
            }
            public delegate void AdLoadFailedEvent();
            public delegate void AdLoadedEvent();
        }


    }
}
