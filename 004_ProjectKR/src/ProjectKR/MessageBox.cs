/*
 * Shows a yellow banner message that slides from its starting position to the top of the page,
 * then slides back and hides after a delay. Each show takes a new token, and only the timer
 * holding the newest token may hide the box. Tapping a message that contains a set keyword
 * navigates to the menu page.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace ProjectKR
{
    public class MessageBox : CommonLib.VStack, CommonLib.ViewInterface
    {
        /// <summary>
        /// InitX and InitY are the hidden resting position; the box starts each show from here and
        /// returns here when hidden.
        /// </summary>
        public double InitX;
        public double InitY;
        public int delayMS = 4000;
    	public CommonLib.MediumLabel message;
        public MessageBox(double X, double Y)
        {
            InitX = X;
            InitY = Y;
            this.message = new CommonLib.MediumLabel { XAlign = TextAlignment.Center, HorizontalOptions=LayoutOptions.FillAndExpand,LineBreakMode=LineBreakMode.WordWrap, 
                TextColor=Color.Black,
                Text = string.Empty,
                GestureRecognizers = {
                    new TapGestureRecognizer{
                        Command = new Command((Action)delegate{
                            if(this.message.Text.IndexOf("推廣")>=0)
                            {
                                App.root.NavTo("menu", true);
                            }
                        })
                    }
                }
            };
            this.Children.Add(this.message);
            this.BackgroundColor = Color.FromHex("ffd53e");
            this.WidthRequest = App.PageWidth - 20;
            this.Padding = new Thickness(10);
        }

        /// <summary>
        /// Starts at -1 so the first show uses token 0.
        /// </summary>
        int signal = -1;
        /// <summary>
        /// If shows run at 0 s and 2 s (tokens 0 and 1), the first timer wakes at 4 s, sees 1, and
        /// does nothing; the second hides the box at 6 s.
        /// </summary>
        async void DelayHide(int _i)
        {
            int now = _i;
            await Task.Delay(this.delayMS);
            if(this.signal == now)
                this._Show(false);
        }
        /// <summary>
        /// 防止連續訊息 有可能相當場面
        /// </summary>
        public async void _Show(bool show){
            Rectangle rect = this.Bounds;
            if(show)
            {
                // The box jumps to its resting position first, so every show slides in from the
                // same place.
                rect.X= this.InitX;
                rect.Y = this.InitY;
                this.Layout(rect);
                this.IsVisible = true;
                rect.X = 0;
                rect.Y = Config.TopNavPadding;
                // Each show takes a new token, so an older timer never hides a newer message.
                this.signal = this.signal + 1;
                DelayHide(this.signal);
                await this.LayoutTo(rect,500,Easing.SpringIn);
                
            }
            else
            {
                rect.X = this.InitX;
                rect.Y = this.InitY;
                await this.LayoutTo(rect,500,Easing.SpringOut);
                this.IsVisible = false;
            }
            // The final position is written to the AbsoluteLayout bounds with auto size, so a
            // later layout pass keeps the box where the animation ended.
            AbsoluteLayout.SetLayoutBounds(this, new Rectangle(rect.X,rect.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

        }
        
    } 

}
