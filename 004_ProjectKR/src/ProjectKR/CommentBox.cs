/*
 * Shows a sliding panel for writing a comment or reply on the item coded App.DetailCodeNow and
 * posts it through WebIO. _Show moves the panel between (InitX, InitY) and the top of the page,
 * switching the shared screen mask on and off. The Yes command validates the input, posts it,
 * reloads the album, refreshes the detail page's comments and then hides the panel.
 */
using System;

using Xamarin.Forms;
using CommonLib;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ProjectKR
{
	public class CommentBox : VStack, ViewInterface
	{
		/// <summary>
		/// Resting point the panel snaps to before sliding in and returns to when hidden.
		/// </summary>
		public double InitX = 0;
		public double InitY = 0;
		public Editor entry;
		public Button btnok;
		public LargeLabel header;
		Entry nameEntry;
		/// <summary>
		/// Empty for a top-level comment; a non-empty id marks a reply, is sent as the comment's
		/// parent and brings in the 24-character limit.
		/// </summary>
		public string parentid = string.Empty;
		public CommentBox(double X,double Y)
		{
			InitX = X;
			InitY = Y;

			header = new LargeLabel (){ HorizontalOptions = LayoutOptions.CenterAndExpand, Text = "Comment", FontAttributes = FontAttributes.Bold };
			nameEntry = new Entry () {
				Text = string.Empty, 
				WidthRequest = App.PageWidth - 20,
				Placeholder = "Name",
				TextColor = Color.Black,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.Start
			};
			entry = new Editor (){ 
				WidthRequest = App.PageWidth - 20, 
				HeightRequest = App.PageHeight * 0.3,  
				Text = "content:",
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.Start
			};
			VStack vs = new VStack {
				WidthRequest = App.PageWidth - 20, 
				HorizontalOptions = LayoutOptions.FillAndExpand, 
				VerticalOptions = LayoutOptions.Start,
				Children = {
					nameEntry,
					new SpaceLabel(0, 10),
					entry
				}
			};
			// A remembered name prefills the name field and clears the "content:" seed text, so
			// the editor starts empty.
			if (App.account.name.Length > 0) {
				nameEntry.Text = App.account.name;
				entry.Text = string.Empty;
			}

			var btncancel = new Button () {
				WidthRequest = (App.PageWidth - 20) * 0.4,
				BorderRadius = 0,
				BackgroundColor = Color.FromHex("e5e4e1"),
				TextColor = Color.FromHex("00526b"),
				Font=Font.SystemFontOfSize(12),
				Text = "No",
				Command=new Command(()=>{
					_Show(false);
				})
			};
			btnok = new Button () {
				WidthRequest = (App.PageWidth -20 ) * 0.6,
				BackgroundColor = Color.FromHex("32b16c"),
				TextColor = Color.FromHex("00526b"),
				BorderRadius = 0,
				Font=Font.SystemFontOfSize(12),
				Text = "Yes",
				Command = new Command(async()=>{
					// The name must be 2 to 8 characters, but only while the field is editable;
					// _Show disables the field when it fills in a Facebook name, which skips this
					// check.
					if (nameEntry.Text.Length < 2 || nameEntry.Text.Length > 8) {
						if (nameEntry.IsEnabled) {
							App.root.NavTo("message@Your name too short / long@6000", true);
							return;
						}
					}
					// Strips the seed word before measuring, so an untouched "content:" leaves ":"
					// (length 1) and is rejected; the full editor text is still what gets posted.
					string val = entry.Text.Replace("content", string.Empty); 
					if (val.Length < 6) {
						App.root.NavTo("message@The content is too short@6000", true);
						return;
					}
					// Counts the characters of the whole editor text, so a 25-character reply is
					// refused.
					if (parentid.Length > 0 && entry.Text.Length > 24) {
						App.root.NavTo("message@Reply content is too long\n24 words limit for reply.@6000", true);
						return;
					}
					var comment = new Comment(){parent=parentid, code = App.DetailCodeNow, author = nameEntry.Text, content = entry.Text };
					if (App.account.facebookId != string.Empty) comment.author = App.account.facebookName + "@" + App.account.facebookId;
					// Disabled while the post runs, so a second tap does not post it twice.
					btnok.IsEnabled = false;
					var posted = await WebIO.shared.postComment(comment);
					btnok.IsEnabled = true;
					if (posted) {
						App.root.NavTo("message@Post success.@6000", true);
						App.account.name = nameEntry.Text;
						entry.Text = string.Empty;
						App.detailAlbum = null;
						App.detailAlbum = await WebIO.shared.getAlbum(App.DetailCodeNow);
						App.root.detailPage.UpdateCommentStack(true);
					} else {
						App.root.NavTo("message@Post failed.@6000", true);
					}
					_Show(false);
				})
			};
			var hs = new HStack {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.EndAndExpand,
				Children = {
					btncancel,
					btnok
				}
			};

			Children.Add (header);
			Children.Add (vs);
			Children.Add (new SpaceLabel (0, 10));
			Children.Add (hs);
			BackgroundColor = Color.FromHex("00a9fd");
			WidthRequest = App.PageWidth;
			Padding = new Thickness (10, 20);
		}

		/// <summary>
		/// async void, so callers cannot await it; showing snaps to the start point, slides to (0,
		/// TopNavPadding) over 500 ms, waits 500 ms more, then focuses the name field if it is
		/// empty, else the editor.
		/// </summary>
		public async void _Show(bool show) {
			var rect = this.Bounds;
			if (show) {
				rect.X = InitX;
				rect.Y = InitY;
				this.Layout (rect);
				this.IsVisible = true;
				App.root.screenMask.IsVisible = true;
				rect.X = 0;
				rect.Y = Config.TopNavPadding;
				await this.LayoutTo(rect, 500, Easing.SpringIn);
				await Task.Delay (500);
				if (App.account.facebookName.Length > 0) {
					nameEntry.IsEnabled = false;
					nameEntry.Text = App.account.facebookName;
					entry.Text = string.Empty;
				}
				if (nameEntry.Text.Length == 0) {
					nameEntry.Focus ();
				} else {
					entry.Focus ();
				}
			} else {
				rect.X = InitX;
				rect.Y = InitY;
				await this.LayoutTo(rect, 500, Easing.SpringOut);
				// show is false here, so the mask is hidden only if the panel was visible.
				if (this.IsVisible != show) App.root.screenMask.IsVisible = false;
				this.IsVisible = false;
			}
			// Stores the final position as the layout bounds so an enclosing AbsoluteLayout keeps
			// the panel there on later layout passes.
			AbsoluteLayout.SetLayoutBounds(this, new Rectangle(rect.X, rect.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
		}
	}
}
