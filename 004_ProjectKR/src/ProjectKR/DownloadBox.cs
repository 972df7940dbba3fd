/*
 * A full-width yellow banner showing a wrapping message over a progress bar. _Show(true) snaps it
 * to its start position and slides it down to the top navigation padding, and _Show(false) slides
 * it back before hiding it. The message and bar are public fields, so their text and progress can
 * be set while the box is shown.
 */
using System;
using Xamarin.Forms;
using CommonLib;

namespace ProjectKR
{
    public class DownloadBox : VStack, ViewInterface
    {
        public double InitX = 0;
        public double InitY = 0;

        public SmallLabel message;
        public ProgressBar bar;

        public DownloadBox(double X, double Y)
        {
            InitX = X;
            InitY = Y;


            message = new SmallLabel { 
                XAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                LineBreakMode = LineBreakMode.WordWrap,
                TextColor = Color.FromHex("e9faff"),
                Text = "Downloading..."
            };
            Children.Add(message);


            // The bar is half the padded page width; a 400-wide page gives (400 - 20) * 0.5 = 190.
            bar =  new ProgressBar { 
                WidthRequest = (App.PageWidth - 20) * 0.5,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Progress = 0,
            };
            Children.Add(bar);

            BackgroundColor = Color.FromHex("ffd53e");
            WidthRequest = App.PageWidth;
			Padding = new Thickness(10);
        }
        
        async public void _Show(bool show)
        {
            Rectangle pos = Bounds;
            if (show)
            {
                pos.X = InitX;
                pos.Y = InitY;
                Layout(pos); IsVisible = true;   
                
                pos.X = 0;
                pos.Y = Config.TopNavPadding;
                await this.LayoutTo(pos, 500, Easing.SpringIn);

            }
            else
            {
                pos.X = InitX;
                pos.Y = InitY;                
                await this.LayoutTo(pos, 500, Easing.SpringOut);

                // Hiding waits for the 500 ms slide to finish, so the box stays visible while it
                // moves away.
                IsVisible = false;
            }
            // Recording the end position in the parent absolute layout keeps the box where the
            // animation left it on later layout passes.
            AbsoluteLayout.SetLayoutBounds(this, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize)); 
        } 
    }
}
