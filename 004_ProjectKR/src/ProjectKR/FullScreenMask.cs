/*
 * A page-sized, semi-transparent black overlay that starts hidden; _Show flips its visibility and
 * re-pins its layout bounds at its current position.
 */
using System;
using Xamarin.Forms;
using CommonLib;

namespace ProjectKR
{
    public class FullScreenMask : AbsoluteLayout
    {
        static Action hideAction;
        
        public FullScreenMask()
        {
            HeightRequest = App.Height;
            WidthRequest = App.Width;
            // An alpha of 180 out of 255 lets the page beneath show through, dimmed.
            BackgroundColor = Color.FromRgba(0, 0, 0, 180);

            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;


            // The tap recognizer's command does nothing, so a tap on the mask runs no action.
            GestureRecognizers.Add(
                new TapGestureRecognizer
                {
                    Command = new Command(() =>
                    {
                        // for null function
                        int i = 0;
                    })
                }   
            );
            IsVisible = false;
        }
        
        async public void _Show(bool show)
        {
            Rectangle pos = Bounds;
            if (show)
            {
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
