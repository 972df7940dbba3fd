/*
 * Shows one banner ad at a time from the shared App.config.adBannerGroup list, and stays hidden
 * until an ad arrives. Refresh runs Release then Reload. Release hides the banner and resets the
 * index and error count. Reload initialises the entry at adIndex, places it between two 1-high
 * labels and hooks its success and fail callbacks. A failure moves adIndex to the next network and
 * calls Reload again, so control walks the list until one network succeeds or every entry has
 * failed.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Collections.Generic;

namespace ProjectKR
{
	public class DetailPageAdBannerView : CommonLib.VStack
	{
		public bool isLoadAd = false;
		public int adIndex = 0;
		public bool isEnd = false;
		public int errorCnt = 0;

		public DetailPageAdBannerView()
		{
			// Guarantees a non-null list, so the Count checks in the other methods work even when
			// no networks are configured.
			if(App.config.adBannerGroup == null)
			{
				App.config.adBannerGroup = new List<AdBannerConfig>();
			}

			RandomIndex();

			Spacing = 0;
			Padding = 0;
			BackgroundColor = Color.Black;
			//init prepare
			IsVisible = false;
		}

		public void Refresh()
		{
			if(App.config.adBannerGroup.Count == 0)
				return;
			Release();
			Reload();
		}

		public void Release()
		{
			if(App.config.adBannerGroup.Count == 0)
				return;
			IsVisible = false;
			for(int i=0; i< App.config.adBannerGroup.Count; i++)
			{
				App.config.adBannerGroup[i].Release();
			}
			errorCnt = 0;
			RandomIndex();
			Console.WriteLine("[INFO]Next AdNetwork "+App.config.adBannerGroup[adIndex].sdk);
		}

		public void Reload()
		{
			if(App.config.adBannerGroup.Count == 0)
				return;
			IsVisible = true;
			for(int i=0; i< App.config.adBannerGroup.Count; i++)
			{
				App.config.adBannerGroup[i].Release();
			}

			// An entry is only initialised and given handlers while its ad is null; otherwise this
			// block is skipped and just its mainAd is reloaded below.
			if(adIndex < App.config.adBannerGroup.Count && App.config.adBannerGroup[adIndex].ad == null)
			{
				App.config.adBannerGroup[adIndex].Init();

				if(this.Children.Count>0)
				{
					this.Children.Clear();
				}

				Children.Add(new Label{ HeightRequest = 1, Text = String.Empty});
				Children.Add(App.config.adBannerGroup[adIndex].ad);
				Children.Add(new Label{ HeightRequest = 1,  Text = String.Empty});

				if(App.config.adBannerGroup[adIndex].ad != null && App.config.adBannerGroup[adIndex].ad.mainAd != null)
				{
					App.config.adBannerGroup[adIndex].ad.mainAd.ReceiveAdSuccessDelegate +=  () =>{
						if(adIndex >= 0 && adIndex < App.config.adBannerGroup.Count&&App.config.adBannerGroup[adIndex].ad != null)
						{
							System.Console.WriteLine("[INFO]Load Banner AdNetwork Success "+App.config.adBannerGroup[adIndex].sdk);
							App.config.adBannerGroup[adIndex].ad.WidthRequest = App.config.adBannerGroup[adIndex].ad.mainAd.w;
							App.config.adBannerGroup[adIndex].ad.HeightRequest = App.config.adBannerGroup[adIndex].ad.mainAd.h;
							App.config.adBannerGroup[adIndex].ad.IsVisible = true;
							App.config.adBannerGroup[adIndex].ad.HorizontalOptions = LayoutOptions.CenterAndExpand;
							App.config.adBannerGroup[adIndex].ad.VerticalOptions = LayoutOptions.StartAndExpand;
							this.WidthRequest = App.PageWidth;
							// Adds 2 for the two 1-high spacer labels, so a 50-high ad gives a
							// 52-high banner.
							this.HeightRequest = App.config.adBannerGroup[adIndex].ad.mainAd.h + 2;
							IsVisible = true;
						}
					};

					App.config.adBannerGroup[adIndex].ad.mainAd.ReceiveAdFailDelegate +=  async () =>{
						if(adIndex >= 0 && adIndex < App.config.adBannerGroup.Count &&App.config.adBannerGroup[adIndex].ad != null)
						{
							System.Console.WriteLine("[INFO]Load Banner AdNetwork Failed "+App.config.adBannerGroup[adIndex].sdk);
							IsVisible = false;

							adIndex++;
							errorCnt++;
							// With adIndex starting at 0 and three networks, the third failure
							// leaves errorCnt at 3 and stops here, before any wrap-around.
							if(errorCnt >= App.config.adBannerGroup.Count){
								return;
							}
							if(adIndex < App.config.adBannerGroup.Count)
							{
								Reload();
							}
							else
							{
								// Once past the end of the list, waits 1.5 seconds and starts
								// again from the first network.
								await Task.Delay(1500);
								adIndex = 0;
								Reload();
							}
						}
					};
				}

			}

			if(App.config.adBannerGroup[adIndex].ad != null && App.config.adBannerGroup[adIndex].ad.mainAd != null)
			{
				App.config.adBannerGroup[adIndex].ad.mainAd.Reload();
			}
		}

		public void RandomIndex()
		{
			adIndex = 0;
		}
	}
}
