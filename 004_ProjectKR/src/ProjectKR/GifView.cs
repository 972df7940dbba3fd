/*
 * Image of the given width and height, filled to its bounds and centered, with a tap recognizer
 * whose command has no visible effect.
 */
using Xamarin.Forms;

namespace ProjectKR
{
	public class GifView: Image
	{
		private string action = string.Empty;

		public GifView(string gif, int w, int h, string _action)
		{
			WidthRequest = w;
			HeightRequest = h;
			Aspect = Aspect.AspectFill;
			HorizontalOptions = LayoutOptions.Center;
			VerticalOptions = LayoutOptions.Center;

			GestureRecognizers.Add(new TapGestureRecognizer(){ Command = new Command(()=>{
				int o = 0;
			})});
		}

		public void Loop()
		{
		}
	}
}
