/*
 * Vertical stack with no spacing between children that expands to fill its height.
 */
using Xamarin.Forms;

namespace CommonLib
{
	public class VStack : StackLayout
	{
		public VStack()
		{
			this.Spacing = 0;
			this.Orientation = StackOrientation.Vertical;
			this.VerticalOptions = LayoutOptions.FillAndExpand;
		}
	}
}
