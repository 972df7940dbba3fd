using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using CommonLib;

namespace ProjectKR
{
    /// <summary>
    /// Shows a server-provided HTML page in a WebView above a two-state button. Navigation is
    /// intercepted: URLs containing one marker prefix have the remainder fetched as a URL, and URLs
    /// containing the other marker prefix have the remainder URL-decoded as HTML. Both cases then
    /// display the result and cancel the real navigation. The button text doubles as state: "Back
    /// to list" after an intercepted page, "Refresh" otherwise; both reload the visitor page.
    /// </summary>
    public class VisitorRoot:ContentPage
    {
        WebView web;
        bool isAdLoad;
        /// <summary>
        /// A single HtmlWebViewSource is reused for every load: its Html is replaced, then it is
        /// assigned to web.Source again.
        /// </summary>
        HtmlWebViewSource EmptyHTML = new HtmlWebViewSource { Html = string.Empty };
        DetailPageAdBannerView banner;
        Button btn;
        public VisitorRoot()
        {
            web = new WebView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            web.Navigating += (sender, e) =>
            {
                // The banner is shown and reloaded on the first navigation only, and only when the
                // config has at least one ad banner group.
                if (!isAdLoad)
                {
                    isAdLoad = true;
                    if (App.config != null)
                        if (App.config.adBannerGroup.Count > 0)
                            if (banner != null)
                            {
                                banner.IsVisible = true;
                                banner.Reload();
                            }
                }

                string url = e.Url;

                url = url.Replace("#", string.Empty);
                if (url.IndexOf("http://goto.com/") >= 0)
                {
                    EmptyHTML.Html = WebIO.shared.webClient.GetHttpWebResponse(url.Replace("http://goto.com/", string.Empty), "GET");
                    web.Source = EmptyHTML;
                    btn.Text = "Back to list";
                    // Cancelling keeps the WebView from requesting the marker URL itself; the
                    // fetched HTML is shown instead.
                    e.Cancel = true;


                    return;
                }
                else if (url.IndexOf("http://content.com/") >= 0)
                {
                    string h = url.Replace("http://content.com/", string.Empty);

                    EmptyHTML.Html = System.Web.HttpUtility.UrlDecode(h);
                    web.Source = EmptyHTML;
                    btn.Text = "Back to list";
                    e.Cancel = true;
                    return;
                }
            };
            // The width is read when each request is made, so this request and the later one from
            // DelayLoad can send different w values.
            EmptyHTML.Html = WebIO.shared.webClient.GetHttpWebResponse("http://kr.example/v1/app.php?action=visitor&w=" + this.Width, "GET");
            web.Source = EmptyHTML;

            btn = new Button
            {
                HeightRequest = 40,
                BackgroundColor = Color.Olive,
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = "Refresh",
            };
            btn.Clicked += (sender, e) =>
            {
                if (((Button)sender).Text == "Refresh")
                {
                    EmptyHTML.Html = WebIO.shared.webClient.GetHttpWebResponse("http://kr.example/v1/app.php?action=visitor&w=" + this.Width, "GET");
                    web.Source = EmptyHTML;
                }
                else if (((Button)sender).Text == "Back to list")
                {
                    EmptyHTML.Html = WebIO.shared.webClient.GetHttpWebResponse("http://kr.example/v1/app.php?action=visitor&w=" + this.Width, "GET");
                    web.Source = EmptyHTML;
                    btn.Text = "Refresh";
                }
            };
            banner = new DetailPageAdBannerView();
            banner.VerticalOptions = LayoutOptions.Start;
            // The banner starts with zero height and is only made visible on the first navigation.
            banner.HeightRequest = 0; 

            this.Content = new VStack
            {
                Children =
                    {
                        new SmallLabel
                        {
                            HeightRequest=20,
                        },
                        banner,
                        web,
                        btn,
                    }
            };
          

            // The call is not awaited, so the constructor returns immediately and the page reloads
            // about three seconds later.
            DelayLoad();
        }

        public async void DelayLoad()
        {
            await Task.Delay(3000);
            EmptyHTML.Html = WebIO.shared.webClient.GetHttpWebResponse("http://kr.example/v1/app.php?action=visitor&w=" + this.Width, "GET");
            web.Source = EmptyHTML;
        }
    }



    public class LanguageClass
    {
        public string tw = string.Empty;
        public string en = string.Empty;
    }
    public class Language
    {
    }
}
