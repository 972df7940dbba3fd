/*
 * A popup image panel that slides from its starting point to a centred spot and back, showing
 * App.root's screen mask while it is open. Load sets the image URI and an optional page to
 * navigate to. Tapping the image goes to that page if one is set and then hides the panel. The
 * close button only hides it. Load is called before _Show(true) so the picture and target are
 * ready.
 */
using System;
using Xamarin.Forms;
using Newtonsoft.Json;


namespace ProjectKR
{
	public class PictureBox : AbsoluteLayout,CommonLib.ViewInterface
	{
		public double InitX;
		public double InitY;

		public CommonLib.SmallLabel message;       
		public ProgressBar bar;
		public Image bg;
		/// <summary>
		/// An empty value means a tap on the image only closes the panel.
		/// </summary>
		string navTo= string.Empty;
		public PictureBox (double X,double Y)
		{
			InitX = X;
			InitY = Y;

			WidthRequest = App.PageWidth * 0.9;
			HeightRequest = App.PageHeight *0.8;

			BackgroundColor = Color.Transparent;
			Padding = new Thickness (0);

			IsVisible = false;
			navTo = string.Empty;

			bg = new Image
			{
				WidthRequest=WidthRequest,
				HeightRequest=HeightRequest,
				Aspect=Aspect.AspectFit,
				GestureRecognizers={
					new TapGestureRecognizer{Command=new Command(()=>{					
							if(navTo!=string.Empty)
							{
								App.root.NavTo(navTo, true);
							}
							// Cleared after each tap, so a second tap without a new Load cannot
							// navigate again.
							navTo= string.Empty;
						    _Show(false);
					})}
				}
			};

			Image closeButton = new Image
			{
				WidthRequest=30,
				HeightRequest=30,
				Source=ImageSource.FromFile("close.png"),
				GestureRecognizers={
					new TapGestureRecognizer{Command=new Command(()=>{						
							navTo= string.Empty;
							_Show(false);
					})}
				}
			};

			Children.Add(bg,new Point(0,0));
			// The close button is placed from WidthRequest because Width is not laid out yet,
			// which puts it in the top-right corner.
			Children.Add(closeButton,new Point(WidthRequest-closeButton.WidthRequest,0));
		}

		public async void _Show(bool show)
		{			
			var destination = this.Bounds;

			if (show) {
				App.root.screenMask.IsVisible = true;
				IsVisible = true;
				// The panel is 90% wide and 80% tall, so margins of 5% and 10% centre it. For
				// example, a 400x800 page puts it at (20,80).
				destination.X = App.PageWidth * 0.05;
				destination.Y = App.PageHeight * 0.1;

				await this.LayoutTo(destination,500,Easing.BounceIn);
				this.Layout(destination);

			} else {
				destination.X = InitX;
				destination.Y = InitY;

				await this.LayoutTo(destination,500,Easing.BounceOut);
				this.Layout(destination);
				// IsVisible is read after the animation. The mask is cleared only if the panel was
				// visible, so hiding a panel that is already hidden leaves the mask alone.
				if (IsVisible != show) {
					App.root.screenMask.IsVisible = false;	
				}
				this.IsVisible = false;
			}
				

			// Stores the final position in the parent AbsoluteLayout so that later layout passes
			// keep it and do not snap it back. AutoSize keeps the requested size.
			SetLayoutBounds(this, new Rectangle(destination.X,destination.Y,AutoSize, AutoSize));
		}

		public void Load(string _img,string _navto)
		{
			navTo = _navto;
			if (bg != null) {

				if (bg.Source != null) {
					bg.Source = null;
				}

				bg.Source = ImageSource.FromUri(new Uri(_img));
			}
		}
	}
}
