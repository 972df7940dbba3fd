/*
 * Holds the settings for a banner ad view: sdk, id and zone strings, an isInit flag, and mainAd,
 * which starts null.
 */
using Xamarin.Forms;

namespace CommonLib
{
	public class AdsBannerView : View
	{
		public IAd mainAd = null;
		public bool isInit = false;
		public string sdk = string.Empty;
		public string id = string.Empty;
		public string zone = string.Empty;

		public AdsBannerView()
		{
		}

		public AdsBannerView(string _sdk, string _id, string _zone)
		{
			sdk = _sdk;
			id = _id;
			zone = _zone;
		}
	}
}
