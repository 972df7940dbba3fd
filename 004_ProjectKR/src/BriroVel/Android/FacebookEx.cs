/*
 * Wraps a Facebook Ads banner AdView behind IAd. The constructor stores the context and id, then
 * builds the view. Load results set isloaded and fire the success or fail delegate. Release
 * destroys the view, and Reload rebuilds it when needed before requesting an ad.
 */
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Xamarin.Facebook;
using Xamarin.Facebook.Ads;

using Xamarin.Forms;
using CommonLib;

namespace BriroVel.Android
{
    public class FacebookEx:IAd
    {
        public AdView ad;
        Context context;

        public FacebookEx(Context _context, string _id)
        {
            context = _context;
            id = _id;
            this.Init();
        }


        public override void Init()
        {
            
            AdSize adsize = AdSize.Banner32050;
            this.w = App.PageWidth;
            // Pages at least 728 wide get a 90-high banner; width 768, for example, gives h 90.
            // Narrower pages keep the 320x50 size with h 50.
            if (App.PageWidth >= 728)
            {
                this.h = 90;
                adsize = AdSize.BannerHeight90;
            }
            else {
                this.h = 50;
            }

            ad = new AdView(context, id, adsize);
            ad.AdLoaded += (sender, e) =>{
                this.isloaded = true;
                if (ReceiveAdSuccessDelegate != null)
                {
                    ReceiveAdSuccessDelegate();
                }
            };
            ad.Error += (sender, e) =>{
                this.isloaded = false;
                if (ReceiveAdFailDelegate != null)
                {
                    ReceiveAdFailDelegate();
                }
            };

        }

        public override void Release()
        {
            if (ad != null)
            {
                ad.RemoveAllViews();
                ad.Destroy();
                ad = null;
            }
        }

        public override void Reload()
        {
            if (ad == null){
                this.Init();
            }
            // Cleared before each request, so isloaded stays false until an AdLoaded event fires.
            this.isloaded = false;
            ad.LoadAd();
        }

    }
}
