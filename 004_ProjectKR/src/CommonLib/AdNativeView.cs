/*
 * Describes a native ad slot as a Xamarin.Forms view: the constructor stores the ad sdk, id and
 * requested size, while title, body and iconUrl start empty and both result callbacks start null.
 */
using Xamarin.Forms;

namespace CommonLib
{
	public class AdNativeView : View
	{
		public bool isInit = false;
		public double w, h;
		public string sdk = string.Empty;
		public string id = string.Empty;
		public string title = string.Empty;
		public string body = string.Empty;
		public string iconUrl = string.Empty;

		public AdNativeView(string _sdk, string _id, double _w, double _h)
		{
			ReceiveAdSuccessDelegate = null;
			ReceiveAdFailDelegate = null;
			sdk = _sdk;
			id = _id;
			w = _w;
			h = _h;
		}

		public _AdViewDelegate ReceiveAdSuccessDelegate { get; set; }

		public _AdViewDelegate ReceiveAdFailDelegate { get; set; }

		public delegate void _AdViewDelegate();
	}
}
