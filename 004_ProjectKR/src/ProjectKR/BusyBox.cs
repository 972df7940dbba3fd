/*
 * A centred loading spinner: a 50-by-50 absolute layout holding a background image with a running
 * activity indicator on top. It starts hidden. _Show(true) moves it to the middle of the page and
 * makes it visible, and _Show(false) hides it where it stands.
 */
using Xamarin.Forms;
using CommonLib;

namespace ProjectKR
{
    public class BusyBox : AbsoluteLayout, ViewInterface
    {
        public double InitX = 0;
        public double InitY = 0;

        public SmallLabel message;
        public ProgressBar bar;

        public BusyBox(double X, double Y)
        {
            InitX = X;
            InitY = Y;

            Image spinner = new Image {
                Source = ImageSource.FromFile("background.png"),
            };
            ActivityIndicator indicator = new ActivityIndicator {
                WidthRequest = 30,
                HeightRequest = 30,
                Color = Color.White,
                IsVisible = true,
                IsRunning = true
            };
            
            Children.Add(spinner, new Point(0, 0));
            // The 30-pixel indicator is offset by 25 - 15 = 10 on each axis, which centres it in
            // the 50-pixel box.
            Children.Add(indicator, new Point(25 - indicator.WidthRequest / 2 , 25 - indicator.HeightRequest/ 2));

            BackgroundColor = Color.Transparent;
            WidthRequest = 50;
            HeightRequest = 50;
            Padding = new Thickness(0);
            IsVisible = false;
        }
        
        async public void _Show(bool show)
        {
            Rectangle pos = Bounds;
            if (show)
            {
                // Subtracting half the box size centres it on the page; a 400 by 700 page puts it
                // at (175, 325).
                pos.X = App.PageWidth/2 - 25;
                pos.Y = App.PageHeight/2 - 25;
                Layout(pos); 
                IsVisible = true;   
            }
            else
            {
                IsVisible = false;
            }
            SetLayoutBounds(this, new Rectangle(pos.X, pos.Y, AutoSize, AutoSize)); 
        } 

    }
}
