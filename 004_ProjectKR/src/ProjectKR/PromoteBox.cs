/*
 * A popup form for promoting a friend ID. It stacks a status label, a text entry, an OK image
 * button and a decorative image from top to bottom using RelativeLayout constraints, with a close
 * button at the top right. Showing the form slides it in as PictureBox does, then calls Update,
 * which fetches the account ID from WebIO and locks the form if the ID contains '!' or '~'. OK
 * sends the entered text to WebIO.Promote and shows the reply. A reply with '~' locks the form,
 * and a reply with "OK" reloads App.config.
 */
using System;
using Xamarin.Forms;
using Newtonsoft.Json;
using CommonLib;

namespace ProjectKR
{
	public class PromoteBox : RelativeLayout,CommonLib.ViewInterface
	{
		public double InitX;
		public double InitY;

		LargeLabel accountInfo;
		Image okBtn;
		Entry entry;
		public PromoteBox (double X,double Y)
		{			
			InitX = X;
			InitY = Y;

			WidthRequest = App.PageWidth * 0.9;
			HeightRequest = App.PageHeight *0.8;

			BackgroundColor = Color.White;
			Padding = new Thickness (0);

			IsVisible = false;

			accountInfo = new LargeLabel{
				BackgroundColor = Color.Gray,
				WidthRequest = WidthRequest,
				XAlign = TextAlignment.Center,
				YAlign = TextAlignment.Center,
				FontAttributes= FontAttributes.Bold,
				Text="...",
				FontSize=14,
				TextColor=Color.Red,
				HeightRequest=30
			};

			entry = new Entry {
				Text=string.Empty,
				WidthRequest = WidthRequest,
				BackgroundColor=Color.Black,
				Placeholder="Friend ID",
				TextColor=Color.White,
				HorizontalOptions=LayoutOptions.StartAndExpand,
				VerticalOptions=LayoutOptions.Start
			};

			int bg_width =1024;
			int bg_height = 1024;
			// The formula reduces to WidthRequest/1024, which scales the 1024-wide artwork to the
			// box width. For example, a width of 360 gives a ratio of about 0.352 and a 360x360
			// image.
			double ratio = 1 + (WidthRequest - bg_width) / bg_width;

			var okBg = new Image{
				WidthRequest=bg_width*ratio,
				HeightRequest =bg_height*ratio,
				Aspect=Aspect.AspectFit,							
				Source=ImageSource.FromFile("menu100.png")
			};

			var closeBtn=	new Image
			{
				WidthRequest=30,
				HeightRequest=30,
				Source=ImageSource.FromFile("close.png"),
				GestureRecognizers={
					new TapGestureRecognizer{Command=new Command(()=>{						
						_Show(false);
					})}
				}
			};

			bg_width =1024;
			bg_height = 150;
			// The same scaling for the 1024x150 button art. A width of 360 gives about 360x52.7.
			ratio = 1 + (WidthRequest - bg_width) / bg_width;

			okBtn= new Image{
				WidthRequest=bg_width*ratio,
				HeightRequest =bg_height*ratio,
				Source=ImageSource.FromFile("menuOK.png"),
				GestureRecognizers={
					new TapGestureRecognizer{Command=new Command(async()=>{						
					    // The button is disabled and dimmed for the length of the request. Both
					    // are restored at the end, whether or not a request was sent.
					    okBtn.IsEnabled=false;		
						await	okBtn.FadeTo(0.6,250);
					    okBtn.Opacity=0.6;

					    if(entry.Text.Length>0){

							var result = await WebIO.shared.Promote(entry.Text);
							accountInfo.Text=result;		
							// Update(false) re-reads the ID and locks the form without overwriting
							// the reply just shown in the label.
							if(result.IndexOf("~")>=0) Update(false);							
							if(result.IndexOf("OK")>=0)App.config = WebIO.shared.getConfig();
					    }					   

						okBtn.IsEnabled=true;
						okBtn.Opacity=1;
					})}
				}
			};

			Children.Add(accountInfo,Constraint.Constant(0), Constraint.Constant(0),null,null);

			Children.Add(entry,Constraint.RelativeToView(accountInfo, (parent, sibling) => {return sibling.X;}), 
				Constraint.RelativeToView(accountInfo, (parent, sibling) => {return sibling.Y + sibling.Height;}), null, null);

			Children.Add(okBtn,Constraint.Constant(0),Constraint.RelativeToView(entry,(parent,sibling)=>{return sibling.Y+sibling.Height;}));
			Children.Add(okBg,Constraint.RelativeToView(okBtn,(parent,sibling)=>{return sibling.X;}),
				Constraint.RelativeToView(okBtn,(parent,sibling)=>{return sibling.Y+sibling.Height;}));
			Children.Add(closeBtn,Constraint.Constant(WidthRequest-closeBtn.WidthRequest),Constraint.Constant(0));
		}

		/// <summary>
		/// A null ID returns and leaves the label untouched, while an empty ID shows an error
		/// message. Locking clears and disables the entry, swaps the button image and removes its
		/// tap handler. Nothing here undoes the lock, so the form stays locked for this instance.
		/// </summary>
		public async void Update(bool isChange=true)
		{
			var aid = await WebIO.shared.getID();
			if (aid == null) {
				return;
			}

			if (aid != string.Empty) {

				if (isChange) accountInfo.Text = aid;

				if ((aid.IndexOf ("!") >= 0) || (aid.IndexOf ("~") >= 0)) {
					entry.Text = "";
					entry.IsEnabled = false;
					entry.Placeholder = string.Empty;
					okBtn.Source = ImageSource.FromFile("menu98.png");
					okBtn.GestureRecognizers.Clear();
				}
			} else {
				accountInfo.Text = "Can not Get ID, try again later.";
			}
		}


		public async void _Show(bool show)
		{			
			var destination = this.Bounds;

			if (show) {
				App.root.screenMask.IsVisible = true;
				IsVisible = true;
				destination.X = App.PageWidth * 0.05;
				destination.Y = App.PageHeight * 0.1;

				await this.LayoutTo(destination,500,Easing.BounceIn);
				this.Layout(destination);
				// This is not awaited, so the label shows its previous text until the ID arrives.
				this.Update(true);

			} else {
				destination.X = InitX;
				destination.Y = InitY;

				await this.LayoutTo(destination,500,Easing.BounceOut);
				this.Layout(destination);
				// Clears the mask only if the form was visible when the slide-out finished.
				if (IsVisible != show) {
					App.root.screenMask.IsVisible = false;	
				}
				this.IsVisible = false;
			}


			// The call is qualified because this class is a RelativeLayout. It records the
			// position in the parent AbsoluteLayout.
			AbsoluteLayout.SetLayoutBounds(this, new Rectangle(destination.X,destination.Y,AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
		}	


	}

}
