/*
 * Tab-style button: an image in a stack above a 5-unit bottom bar. Click highlights it with a dark
 * background, pink bar and full-opacity image; Unclick restores the transparent, dimmed look.
 */
using Xamarin.Forms;

namespace CommonLib
{
	public class NavButtonStack : AbsoluteLayout
	{
		Image image;
		public NavButtonStack(double _w, double _h, string _image)
		{
			WidthRequest = _w;
			HeightRequest = _h;

			bottomBox = new BoxView() {
				WidthRequest = WidthRequest,
				HeightRequest = 5
			};
			image = new Image () {
				HeightRequest = (HeightRequest - 5) * 0.8,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Source = ImageSource.FromFile(_image),
				Aspect = Aspect.AspectFit
			};
			VStack vStack = new VStack ();
			// For _h = 50 the image area is (50 - 5) * 0.8 = 36 high at y = 7.5, and the bar sits
			// at y = 45.
			vStack.HeightRequest = (HeightRequest - 5) * 0.8;
			vStack.WidthRequest = WidthRequest;
			vStack.Children.Add (image);
			Children.Add(vStack, new Point(0, HeightRequest * 0.15));
			Children.Add(bottomBox, new Point(0, HeightRequest - 5));
			// Runs last because it touches bottomBox and image, so every button starts unclicked.
			Unclick ();
		}

		BoxView bottomBox;
		bool isClicked;

		public void Click()
		{
			if (isClicked) {
				return;
			}
			BackgroundColor = Color.FromRgba (0, 0, 0, 180);
			bottomBox.Color = Color.FromHex("FC75A2");
			image.Opacity = 1.0;
			isClicked = true;
		}

		public void Unclick()
		{
			BackgroundColor = Color.FromRgba (0, 0, 0, 0);
			bottomBox.Color = Color.Transparent;
			image.Opacity = 0.7;
			isClicked = false;
		}
	}
}
