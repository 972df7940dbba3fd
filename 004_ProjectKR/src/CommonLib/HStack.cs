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

		/// <summary>
		/// Adds the view and returns this stack, so that adds can be chained.
		/// </summary>
		public HStack Add(View view)
		{
			Children.Add(view);
			return this;
		}
	}
}
