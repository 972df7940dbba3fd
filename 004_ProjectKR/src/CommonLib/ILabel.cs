/*
 * Label presets: ILabel gives black, start-aligned, vertically centered text in a Micro font on
 * iOS and Small elsewhere, and each subclass then replaces that size with a fixed FontSize.
 */
using Xamarin.Forms;

namespace CommonLib
{
	public class ILabel : Label
	{
		public ILabel ()
		{
			TextColor = Color.Black;
			HorizontalOptions = LayoutOptions.Start;
			VerticalOptions = LayoutOptions.Center;
			Text = string.Empty;
			Font = Font.SystemFontOfSize (Device.OnPlatform(NamedSize.Micro, NamedSize.Small, NamedSize.Small));
		}
	}

	public class SmallLabel : ILabel
	{
		public SmallLabel() : base()
		{
			// This runs after the base constructor, so 12 on iOS and 13 on Android or Windows
			// Phone replaces the named size.
			FontSize = Device.OnPlatform (12, 13, 13);	
		}
	}

	public class MediumLabel : ILabel
	{
		public MediumLabel() : base()
		{
			FontSize = Device.OnPlatform (14, 16, 16);	
		}
	}

	public class LargeLabel : ILabel
	{
		public LargeLabel() : base()
		{
			FontSize = Device.OnPlatform (16, 18, 18);	
		}
	}

	public class HeaderLabel : ILabel
	{
		public HeaderLabel() : base()
		{
			FontSize = Device.OnPlatform (18, 18, 18);	
		}
	}

	public class DeleteLabel : Label
	{
		public DeleteLabel() : base()
		{
			Font = Font.SystemFontOfSize (Device.OnPlatform(NamedSize.Micro, NamedSize.Small, NamedSize.Small));
		}
	}
}
