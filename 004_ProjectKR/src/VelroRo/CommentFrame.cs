/*
 * Builds the view for one comment as a RelativeLayout, either as a tappable ad banner or as a
 * comment row. A null comment is replaced by a placeholder with empty content and zero likes. The
 * author string carries markers: "adEx=" turns the frame into an image ad whose content holds the
 * navigation target, and "@" separates a display name from a Facebook id used for an avatar. A
 * comment with an empty parent gets the full layout with nested frames for its replies, while
 * other comments get a compact layout. Tapping a comment offers reply, like or delete actions;
 * like and delete call WebIO, reload the album and rebuild the detail page's comment stack.
 */
using System;
using Xamarin.Forms;
using CommonLib;
using ProjectKR;

namespace VelroRo
{
	public class CommentFrame: RelativeLayout
	{
		public CommentFrame(Comment _comment=null)
		{
			Comment comment = _comment;
			if (comment == null) {
				comment = new Comment () {
					author = "SyleVia",
					date = "@2d",
					content=string.Empty,
					like = 0, dislike=0
				};
			}
			WidthRequest = App.PageWidth;
			HorizontalOptions = LayoutOptions.FillAndExpand;
			VerticalOptions = LayoutOptions.StartAndExpand;
			if (comment.author.IndexOf ("adEx=") >= 0) {
				const int adWidth = 728;
				const int adHeight = 114;
				// 1 + (PageWidth - 728) / 728 is the page width over 728, so both banner
				// dimensions scale by the same factor and the 728 by 114 shape is kept.
				double rate = 1+((App.PageWidth-adWidth)/adWidth);
				//top ad
				var adImage = new Image
				{
					WidthRequest = adWidth*rate,
					HeightRequest = adHeight*rate,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					Aspect = Aspect.AspectFit,
					Source = ImageSource.FromUri (new Uri (comment.author.Replace ("adEx=","")))
				};
				var adTap = new TapGestureRecognizer();
				// The ad's content field stores its target as "nav=" plus a route; the prefix is
				// stripped before navigating.
				adTap.Command = new Command ( ()=>App.root.NavTo(comment.content.Replace("nav=",string.Empty),true) );
				adImage.GestureRecognizers.Add(adTap);
				Children.Add (adImage, Constraint.Constant (0), Constraint.Constant (0));
			} else {
				View profileImage = null;
				Image avImage = null;
				if (comment.author.IndexOf ("@") >= 0) {
					string fbid = string.Empty;
					// For an author of "Ana@123", the id becomes "123" and the name becomes "Ana",
					// so the label never shows the id. Any text after a second "@" is dropped.
					fbid = comment.author.Split (new string[]{ "@" }, StringSplitOptions.None) [1];
					comment.author = comment.author.Split (new string[]{ "@" }, StringSplitOptions.None) [0];
					avImage = new Image {
						WidthRequest = 30,
						HeightRequest = 30,
						HorizontalOptions = LayoutOptions.CenterAndExpand,
						VerticalOptions = LayoutOptions.CenterAndExpand,
						Aspect = Aspect.AspectFit,
						Source = ImageSource.FromUri (new Uri ("https://graph.facebook.com/" + fbid + "/picture?width=30&height=30"))
					};
					profileImage = avImage;
				}
				var nameLbl = new SmallLabel {
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.Fill,
					Text = comment.author,FontSize=Device.OnPlatform(14,15,15),
					FontAttributes=FontAttributes.Bold
				};
				// Without an avatar, the name label becomes the anchor whose X and bottom edge
				// position the text and reply label.
				if (profileImage == null)
					profileImage = nameLbl;
				var dateLbl = new SmallLabel {
					Text = comment.date
				};

				var likeLbl = new SmallLabel {
					WidthRequest = (App.PageWidth - 20) * 0.3,
					TextColor=Color.FromHex("00A5FF"), Text = "Gusta: " + comment.like.ToString()
				};
				var replyLbl = new SmallLabel {
					WidthRequest = (App.PageWidth - 20) * 0.3, TextColor=Color.Green, 
					Text = "Respuesta"
				};
				var textLbl = new SmallLabel {
					WidthRequest = App.PageWidth - 20,
					MinimumHeightRequest=30,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.Fill,
					Text = comment.content
				};
				var tapGestureRecognizer = new TapGestureRecognizer();
				tapGestureRecognizer.Command = new Command (async () => {
					string action = string.Empty;
					// Only the comment's author is offered the delete option.
					if (comment.isAuthor)
						action = await App.root.DisplayActionSheet (comment.author + "'s comentario", "No", null, 
							new string[]{"〉Respuesta","〉Gusta","〉Borrar"});
					else
						action = await App.root.DisplayActionSheet (comment.author + "'s comentario", "No", null, 
							new string[]{"〉Respuesta","〉Gusta"});
					if (action != null && string.Compare (action, "〉Respuesta") == 0) {
						App.root.commentBox.header.Text = "Respuesta" + comment.author + string.Empty;
						// Replying to a reply attaches the new comment to the same top-level
						// parent, so threads stay one level deep.
						if (comment.parent.Length > 0)
							App.root.commentBox.parentid = comment.parent;
						else
							App.root.commentBox.parentid = comment.id;
						App.root.NavTo ("comment",false);
					} else if (action != null && string.Compare (action, "〉Gusta") == 0) {
						//付喜歡
                        bool success = await WebIO.shared.postLike(comment.id, 1);
						// On success the album for App.DetailCodeNow is fetched again. The comment
						// stack is then rebuilt through BeginInvokeOnMainThread.
						if (success) {
							App.detailAlbum = null;
							App.detailAlbum = await WebIO.shared.getAlbum (App.DetailCodeNow);
							Device.BeginInvokeOnMainThread (() => {
								App.root.detailPage.UpdateCommentStack (true);
							});
						}
					} else if (action != null && string.Compare (action, "〉Borrar") == 0) {
						//刪除
						bool success = await WebIO.shared.deleteComment(comment.id);
						if (success) {
							App.detailAlbum = null;
							App.detailAlbum = await WebIO.shared.getAlbum (App.DetailCodeNow);
							Device.BeginInvokeOnMainThread (()=>{
								App.root.detailPage.UpdateCommentStack (true);
							});
						}
					}
				});
				GestureRecognizers.Add (tapGestureRecognizer);

				//left (top) floor
				if (comment.parent.Length == 0) {
					// Every top-level comment gets the same "#1: " prefix.
					nameLbl.Text = "#1: " + nameLbl.Text;
					if (avImage != null) {
						// The 30-pixel avatar sits at X 10, so the name label starts at 50,
						// leaving a 10-pixel gap.
						Children.Add (avImage, Constraint.Constant (10), Constraint.Constant (2));
						Children.Add (nameLbl, Constraint.Constant (50), Constraint.Constant (0));
					} else
						Children.Add (nameLbl, Constraint.Constant (10), Constraint.Constant (0));
					Children.Add (dateLbl, Constraint.RelativeToView (nameLbl, (parent, sibling) => {
						return sibling.X + sibling.Width + 10;
					}), Constraint.RelativeToView (nameLbl, (parent,sibling) => {
						return sibling.Y;
					}));
					// The like label is 30% of the content width and starts at 70%, so it ends at
					// the right edge of the PageWidth - 20 area.
					Children.Add (likeLbl, Constraint.Constant ((App.PageWidth - 20) * 0.7), Constraint.RelativeToView (nameLbl, (parent,sibling) => {
						return sibling.Y;
					}));
					Children.Add (textLbl, Constraint.RelativeToView (profileImage, (parent, sibling) => {
						return sibling.X;
					}),Constraint.RelativeToView (profileImage, (parent,sibling) => {
						return sibling.Y + sibling.Height + 10;
					}));
					Children.Add (replyLbl, Constraint.RelativeToView (profileImage, (parent, sibling) => {
						return sibling.X;
					}),Constraint.RelativeToView (textLbl, (parent,sibling) => {
						return sibling.Y + sibling.Height+5;
					}));
					// viewAbove tracks the lowest placed view. Each reply frame goes 5 below it,
					// indented 20 from the anchor, and then becomes the new lowest view.
					View viewAbove = replyLbl;
					//manage replys
					if (comment.replys.Count > 0) {
						for(int i=0;i<comment.replys.Count;i++)
						{
							var rep=comment.replys[i];
							// 加入新留言
							var room = new CommentFrame(rep);
							Children.Add (room, Constraint.RelativeToView (profileImage,(parent, sibling) => {
								return sibling.X + 20;
							}), Constraint.RelativeToView (viewAbove,(parent, sibling) => {
								return sibling.Y + sibling.Height+5;
							}));
							viewAbove = room;
						}
					}
					// The separator goes 5 below the last reply, or below the reply label when
					// there are no replies.
					Children.Add (new HLine(1,Color.Gray){WidthRequest=App.PageWidth-20},
						Constraint.RelativeToView (profileImage,(parent, sibling) => {
							return sibling.X;
						}),Constraint.RelativeToView (viewAbove,(parent,sibling) => {
							return sibling.Y + sibling.Height+5;
						}));
					viewAbove = null;
				} else {
					//right floor
					nameLbl.Text = nameLbl.Text + ":";
					nameLbl.FontAttributes = FontAttributes.None;
					Children.Add (nameLbl, Constraint.Constant (10), Constraint.Constant (0));
					Children.Add (dateLbl, Constraint.RelativeToView (nameLbl, (parent, sibling) => {
						return sibling.X + sibling.Width + 10;
					}), Constraint.RelativeToView (nameLbl, (parent,sibling) => {
						return sibling.Y;
					}));
					Children.Add (textLbl, Constraint.RelativeToView (nameLbl, (parent, sibling) => {
						return sibling.X;
					}),Constraint.RelativeToView (nameLbl, (parent, sibling) => {
						return sibling.Y + sibling.Height + 3;
					}));
					Children.Add (likeLbl, Constraint.RelativeToView (textLbl, (parent, sibling) => {
						return sibling.X;
					}),Constraint.RelativeToView (textLbl, (parent,sibling) => {
						return sibling.Y + sibling.Height+3;
					}));
				}
			}
		}
	}
}
