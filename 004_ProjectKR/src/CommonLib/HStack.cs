using Xamarin.Forms;

namespace CommonLib
{
	/// <summary>
	/// Horizontal stack with no spacing that fills the available width.
	/// </summary>
	public class HStack : StackLayout
	{
		public HStack()
		{
			this.Spacing = 0;
			this.Orientation = StackOrientation.Horizontal;
			this.HorizontalOptions = LayoutOptions.FillAndExpand;
		}
	}
}
