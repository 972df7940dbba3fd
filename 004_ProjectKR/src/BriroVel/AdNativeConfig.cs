/*
 * Holds one native ad slot's settings and lazily builds an AdsNativeView from sdk, id and zone.
 * Release frees that view's mainAd and drops the view, so the next Init builds a new one.
 */
using Newtonsoft.Json;

namespace BriroVel
{
    public class AdNativeConfig
    {
        public int percent = 0;
        public CommonLib.AdsNativeView ad;


        public AdNativeConfig()
        {
           
        }

        public string sdk = string.Empty;
        public string id = string.Empty;
        public string zone = string.Empty;

        public void Init()
        {
            // Changes to sdk, id or zone take effect only after Release, because an existing view
            // is kept.
            if (ad == null)
            {
                ad = new CommonLib.AdsNativeView(sdk, id, zone);
            }
        }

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
