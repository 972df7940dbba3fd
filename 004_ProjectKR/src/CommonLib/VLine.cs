/*
 * Vertical rule w wide in color c, stretched to fill the height.
 */
using Xamarin.Forms;

namespace CommonLib
{
	public class VLine : BoxView
	{
		public VLine(int w, Color c) : base()
		{
			VerticalOptions = LayoutOptions.FillAndExpand;
			WidthRequest = w;
			Color = c;
		}
	}
}
