/*
 * Builds one menu row: an icon 30 high loaded from the given file, followed by a label with the
 * given text, laid out horizontally across the page width.
 */
using Xamarin.Forms;
using CommonLib;

namespace ProjectKR
{
	public class MenuRow : HStack
	{
		public MenuRow (string _img,string _text)
		{
			var img = new Image () {
				HeightRequest = 30,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Aspect = Aspect.AspectFit,
				Source = ImageSource.FromFile (_img)
			};
			var lbl = new LargeLabel (){ HeightRequest = 25, YAlign = TextAlignment.Center, XAlign = TextAlignment.Start, HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, Text = _text };

			// The row height matches the icon's 30, so the label, 25 high, centres vertically
			// beside it.
			HeightRequest = 30;
			WidthRequest = App.PageWidth;
			HorizontalOptions = LayoutOptions.StartAndExpand;
			VerticalOptions = LayoutOptions.Start;
			Padding = 10;
			Spacing = 20;
			Children.Add (img);
			Children.Add (lbl);

		}
	}

}
