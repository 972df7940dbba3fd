/*
 * A Xamarin.Forms View holding a native ad's sdk, id and zone plus a mainAd slot; its constructors
 * only store the strings and create no ad.
 */
using System;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace CommonLib
{
	public class AdsNativeView:View
    {
		public IAd mainAd;
		public Boolean isInit = false;
		public string sdk = string.Empty;
        public string id = string.Empty;
		public string zone = string.Empty;

        public AdsNativeView()
        {
        }

		public AdsNativeView(string _sdk, string _id, string _zone)
        {
            sdk = _sdk;
            id = _id;
            zone = _zone;
        }

    }
}
