/*
 * Builds a layout for one comment, or for an ad banner when the author carries an "adEx=" marker.
 * The constructor picks a role from the comment data, creates its labels and optional avatar, and
 * pins them with constraints. Tapping a comment opens an action sheet whose Like and Delete
 * choices call WebIO, refetch the current album and rebuild the detail page's comment stack.
 * Top-level comments nest a CommentFrame for each reply and stack them under the Reply label.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
namespace ProjectKR
{
    public class CommentFrame:RelativeLayout
	{
		public CommentFrame (Comment _comment=null)
		{
			// A null argument gets a placeholder comment so the rest of the constructor can read
			// its fields without null checks.
			if (_comment == null) {
				_comment = new Comment {
					author = "bubuTv",
					date = "@2d",
					content = "NA",
					like = 0,
					dislike = 0
				};
			}
			this.WidthRequest = App.PageWidth;
			this.HorizontalOptions = LayoutOptions.FillAndExpand;
			this.VerticalOptions = LayoutOptions.StartAndExpand;
			if (_comment.author.IndexOf ("adEx=") >= 0) {
				int w = 728;
				int h = 114;
				// Scales the 728x114 banner to the page width; with a floating-point width of 364,
				// ratio = 1 + (364-728)/728 = 0.5, giving 364x57.
				double ratio = 1 + (App.PageWidth - w) / w;
				this.Children.Add (new Image {
					WidthRequest = w*ratio,
					HeightRequest = h*ratio,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					Aspect=Aspect.AspectFill,
					Source=ImageSource.FromUri(new Uri(_comment.author.Replace("adEx=",string.Empty))),
					GestureRecognizers={new TapGestureRecognizer{Command=new Command(()=>{
						// Tapping the banner navigates to the comment content with its "nav="
						// prefix removed.
						App.root.NavTo(_comment.content.Replace("nav=",string.Empty),true);
							})}}
				}, Constraint.Constant (0), Constraint.Constant (0));
				// Ad frames stop here, so they get no labels, separator or tap menu.
				return;
			}
			View myhead=null;
			Image myheadpic = null;
			if (_comment.author.IndexOf ("@") >= 0) {
				string fbid = string.Empty;
				// An author such as "name@123" yields id "123" for the avatar URL and is rewritten
				// to "name" on the shared comment object.
				fbid = _comment.author.Split ('@') [1];
				_comment.author = _comment.author.Split ('@') [0];
				myheadpic = new Image {
					WidthRequest = 30,
					HeightRequest = 30,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					Aspect = Aspect.AspectFill,
					Source=ImageSource.FromUri(new Uri("https://graph.facebook.com/"+fbid+"/picture?width=30&height=30"))
				};
				myhead = myheadpic;
			}


			var myauthor = new CommonLib.SmallLabel {
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.Fill,
				Text = _comment.author,
				FontSize=Device.OnPlatform(14,15,15),
				FontAttributes=FontAttributes.Bold
			};
			// Without an avatar, the author label becomes the anchor that content and the Reply
			// label are positioned from.
			if (myhead == null) {
				myhead = myauthor;
			}
			var mydate = new CommonLib.SmallLabel {
				Text=_comment.date
			};
			var mylikecount = new CommonLib.SmallLabel {
				WidthRequest = (App.PageWidth-20)*0.3,
				TextColor=Color.FromHex("FC75A2"),
				Text = "Like: "+_comment.like.ToString()
			};

			var myreply = new CommonLib.SmallLabel {
				WidthRequest=(App.PageWidth-20)*0.3,
				TextColor=Color.Green,
				Text = "Reply"
			};
			var mycontent = new CommonLib.SmallLabel {
				WidthRequest = App.PageWidth - 20,
				MinimumHeightRequest=30,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.Fill,
				Text = _comment.content,
			};
			this.GestureRecognizers.Add (new TapGestureRecognizer {
				Command = new Command(async()=>{
					string myaction = string.Empty;
					// Only the comment's author is offered Delete.
					if(_comment.isAuthor){
						myaction = await App.root.DisplayActionSheet(_comment.author+"'s comment","No",null,new string[]{
							"〉Reply",
							"〉Like",
							"〉Delete"
						});
					}else{
					myaction = await App.root.DisplayActionSheet(_comment.author+"'s comment","No",null,new string[]{
							"〉Reply",
							"〉Like"
						});
					}
					// Choices other than the three listed entries, including the cancel entry, do
					// nothing.
					if(myaction!=null){
						if(string.Compare(myaction,"〉Reply")==0){
							App.root.commentBox.header.Text = "Reply"+_comment.author+string.Empty;
							// Replying to a reply targets its parent, so threads stay one level
							// deep.
							if(_comment.parent.Length>0){
								App.root.commentBox.parentid = _comment.parent;
							}else{
								App.root.commentBox.parentid = _comment.id;
							}
							App.root.NavTo("comment",false);						
						}else if(string.Compare(myaction,"〉Like")==0){
							var result = await WebIO.shared.postLike(_comment.id,1);
							if(result == true){
								// After a successful like, the album is refetched so the rebuilt
								// stack shows updated counts; the UI update is marshalled to the
								// main thread.
								App.detailAlbum = null;
								App.detailAlbum = await WebIO.shared.getAlbum(App.DetailCodeNow);
								Device.BeginInvokeOnMainThread(()=>{
									App.root.detailPage.UpdateCommentStack(true);
								});
							}

						}else if(string.Compare(myaction,"〉Delete")==0){
							var result = await WebIO.shared.deleteComment(_comment.id);
							if(result == true){
								App.detailAlbum = null;
								App.detailAlbum = await WebIO.shared.getAlbum(App.DetailCodeNow);
								Device.BeginInvokeOnMainThread(()=>{
									App.root.detailPage.UpdateCommentStack(true);
								});
							}
						}
					}
				})
			});
			// An empty parent marks a top-level comment with avatar, like count, Reply label,
			// nested replies and a separator.
			if (_comment.parent.Length == 0) {
				myauthor.Text = "#1" + ": " + myauthor.Text;
				if (myheadpic != null) {

					// The 30-wide avatar sits at x=10, so the author label starts at x=50 beside
					// it.
					this.Children.Add (myheadpic, Constraint.Constant (10), Constraint.Constant (2));
					this.Children.Add (myauthor, Constraint.Constant (50), Constraint.Constant (0));
				} else {
					this.Children.Add (myauthor, Constraint.Constant (10), Constraint.Constant (0));
				}
				this.Children.Add (mydate, Constraint.RelativeToView (myauthor, (parent, sibling) => {
					return sibling.X + sibling.Width + 10;
				}), Constraint.RelativeToView (myauthor, (parent, sibling) => {
					return sibling.Y;
				}));
				// The like count is pinned at 70% of the inner width, level with the author.
				this.Children.Add (mylikecount, Constraint.Constant ((App.PageWidth - 20) * 0.7), Constraint.RelativeToView (myauthor, (parent, sibling) => {
					return sibling.Y;
				}));
				this.Children.Add (mycontent, Constraint.RelativeToView (myhead, (parent, sibling) => {
					return sibling.X;
				}), Constraint.RelativeToView (myhead, (parent, sibling) => {
					return sibling.Y + sibling.Height + 10;
				}));
				this.Children.Add (myreply, Constraint.RelativeToView (myhead, (parent, sibling) => {
					return sibling.X;
				}), Constraint.RelativeToView (mycontent, (parent, sibling) => {
					return sibling.Y + sibling.Height + 5;
				}));
				// Tracks the last placed view so each reply is stacked 5 units below the one
				// before it.
				View mypreview = myreply;
				if (_comment.replys.Count > 0) {
					for (int j = 0; j < _comment.replys.Count; j++) {
						var reply = _comment.replys [j];
						// Each nested frame is built from a reply, so it takes the else branch
						// below and does not recurse further.
						var newreply = new CommentFrame (reply);
						this.Children.Add (newreply, Constraint.RelativeToView (myhead, (parent, sibling) => {
							return sibling.X + 20;
						}), Constraint.RelativeToView (mypreview, (parent, sibling) => {
							return sibling.Y + sibling.Height + 5;
						}));
						mypreview = newreply;
					}


				}
				// The separator goes below the last reply, or below the Reply label when there are
				// none.
				this.Children.Add (new CommonLib.HLine (1, Color.Gray){WidthRequest=App.PageWidth-20}, Constraint.RelativeToView (myhead, (parent, sibling) => {
					return sibling.X;
				}), Constraint.RelativeToView (mypreview, (parent, sibling) => {
					return sibling.Y + sibling.Height + 5;
				}));
			} else {
				// Reply frames drop the avatar, bold text and Reply label, showing author, date,
				// content and like count in a compact column.
				myauthor.Text = myauthor.Text + ":";
				myauthor.FontAttributes=FontAttributes.None;
				this.Children.Add (myauthor, Constraint.Constant (10), Constraint.Constant (0));
				this.Children.Add (mydate, Constraint.RelativeToView (myauthor, (parent, sibling) => {
					return sibling.X + sibling.Width + 10;				
				}), Constraint.RelativeToView (myauthor, (parent, sibling) => {
					return sibling.Y;
				}));
				this.Children.Add (mycontent, Constraint.RelativeToView (myauthor, (parent, sibling) => {
					return sibling.X ;
				}), Constraint.RelativeToView (myauthor, (parent, sibling) => {
					return sibling.Y + sibling.Height + 3;
				}));
				this.Children.Add (mylikecount, Constraint.RelativeToView (mycontent, (parent, sibling) => {
					return sibling.X ;
				}), Constraint.RelativeToView (mycontent, (parent, sibling) => {
					return sibling.Y + sibling.Height + 3;
				}));


			}

		}
			
	}
}
