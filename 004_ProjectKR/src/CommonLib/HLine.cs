/*
 * Horizontal rule h high in color c, stretched to fill the width.
 */
using Xamarin.Forms;

namespace CommonLib
{
	public class HLine : BoxView
	{
		public HLine(int h, Color c) : base()
		{
			HorizontalOptions = LayoutOptions.FillAndExpand;
			HeightRequest = h;
			Color = c;
		}
	}
}
