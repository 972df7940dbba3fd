/*
 * Invisible empty label used as a fixed-size spacer; the one-argument form has zero height.
 */
using Xamarin.Forms;

namespace CommonLib
{
	public class SpaceLabel : Label
	{
		public SpaceLabel(int w) : this(w, 0)
		{
		}

		public SpaceLabel(int w, int h)
		{
			Text = string.Empty;
			WidthRequest = w;
			HeightRequest = h;
			TextColor = Color.Transparent;
			BackgroundColor = Color.Transparent;
		}
	}
}
