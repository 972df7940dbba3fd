/*
 * Android renderer for AdNativeView: on first attachment it runs the base setup and casts the
 * element to AdNativeView, but sets no native control.
 */
using CommonLib;
using ProjectKR.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(AdNativeView), typeof(AdNativeViewRender))]
namespace ProjectKR.Android
{
	public class AdNativeViewRender : Xamarin.Forms.Platform.Android.ViewRenderer
	{
		public AdNativeViewRender()
		{
		}

		protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.View> e)
		{
			base.OnElementChanged(e);
			if (e.OldElement == null)
			{
				var adview = (AdNativeView)Element;
			}
		}
	}
}
