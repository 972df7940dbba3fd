/*
 * A list cell that shows one drama's banner picture above a title and memo strip, scaled to the
 * page width. Binding a Drama stores the banner address and clears the old picture. The picture
 * itself is fetched only while the cell is on screen, through DelayLoadImage, which is called both
 * by a binding on a visible cell and by OnAppearing. The visible flag is set by OnAppearing and
 * cleared by OnDisappearing, and it is checked after a short delay so that cells scrolling past
 * quickly start no download.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Facebook;
using CommonLib;

namespace ProjectKR
{
    public class OnePicTemplate : ViewCell
    {
        private string imageAddress = string.Empty;
        private bool visible = false;
        private Image image;
        private AdNativeView NativeAd;
        private static Int32 lastHide = 0;
    
        public OnePicTemplate()
        {
            VStack Stack = new VStack { 
                Padding = new Thickness(10, 5), 
                WidthRequest = App.PageWidth - 20, 
                HeightRequest = 350, 
                VerticalOptions = LayoutOptions.CenterAndExpand, 
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            image = new Image { 
                HorizontalOptions = LayoutOptions.CenterAndExpand, 
                VerticalOptions = LayoutOptions.Start, 
                Aspect = Aspect.AspectFill
            };


            VStack topBox = new VStack { 
                WidthRequest = Stack.Width, 
                HeightRequest = 40, 
                BackgroundColor = Color.FromHex("ffd53e"), 
                VerticalOptions = LayoutOptions.End
            };
            SmallLabel title = new SmallLabel { 
                HeightRequest = 17,
                TextColor = Color.FromHex("00526b"),
                Text = string.Empty,
                LineBreakMode = LineBreakMode.TailTruncation,
                YAlign = TextAlignment.Center
            };
            SmallLabel memo = new SmallLabel { 
                HeightRequest = 17,
                TextColor = Color.FromHex("FFFFFF"),
                Text = string.Empty,
                LineBreakMode = LineBreakMode.TailTruncation,
                YAlign = TextAlignment.Center
            };
            topBox.Children.Add(title);
            topBox.Children.Add(memo);

            Stack.Children.Add(image);
            Stack.Children.Add(topBox);


            // Runs for every new item, including when a cell is reused for another row. Any
            // exception is written to the console and reported through WebIO with an
            // OnePicBinding_ prefix.
            BindingContextChanged += (sender, e) =>
            {
                try
                {
                    Drama data = ((Drama)BindingContext);
                    // With no banner, the handler returns before touching the picture, the text or
                    // the sizes.
                    if (Utility.isNull(data.banner)) return;

                    imageAddress = data.banner;
                    // A reused cell drops the picture of its earlier item; one already on screen
                    // loads this one's at once, any other when it appears.
                    image.Source = null;
                    if (visible)
                        DelayLoadImage();

                    title.Text = data.titleEx;
                    memo.Text = data.memo;

                    // 加大
                    double scale = (1 +  (Stack.WidthRequest- 690)/ 690);
                    image.WidthRequest = 690 * scale;
                    Stack.HeightRequest = (310 *scale) + 10 + 40;
                    image.HeightRequest = 310 * scale;
                }
                catch (Exception ex) 
                {
                    Console.WriteLine("[ERROR]" + ex.Message);
                    WebIO.shared.sendError("error=OnePicBinding_" + ex.Message); 
                }
            };
            View = Stack;
        }
        
        static int lastShow = 0;
        private async Task DelayLoadImage()
        {
            try
            {
                // Only an empty picture is fetched, so repeated appearances do not reload a source
                // that is already set.
                if(image.Source == null) 
                {
                    // The 150 ms wait and the recheck of visible skip the download for a cell that
                    // left the screen in the meantime, or whose item has no address.
                    await Task.Delay(150);
                    if (visible && imageAddress != string.Empty)
                    {
                        image.Source = ImageSource.FromUri(new Uri(imageAddress));
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[DelayLoadImage]" + e.Message); 
            }        
        }

        private async Task DelayRemoveImage()
        {
            try
            {
                // Clears the picture only if the cell is still off screen a second later.
                await Task.Delay(1000);
                if(!visible) 
                {
                    image.Source = null;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[DelayRemoveImage]" + e.Message); 
            }        
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            visible = true;
            DelayLoadImage();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            visible = false;
        }
    }
}
