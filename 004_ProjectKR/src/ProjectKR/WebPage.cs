/*
 * Full-size WebView page, topped by a spacer of TopNavPadding height on iOS, where that value is
 * 20. Showed loads the given address, and hiding the page blanks the source.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using CommonLib;

namespace ProjectKR
{	
	public class WebPage :VStack, ViewInterface
	{	
		WebView web;

		public WebPage()
		{
			web = new WebView{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			web.Navigated += (object sender, WebNavigatedEventArgs args) => 
			{
			};

			this.HorizontalOptions = LayoutOptions.FillAndExpand;
			this.VerticalOptions = LayoutOptions.FillAndExpand;

			if(Config.TopNavPadding > 0)
			{

				this.Children.Add(new Label{ Text=string.Empty, HeightRequest = Config.TopNavPadding});
			}

			this.Children.Add(web);
		}

		#region main
		public void _Show(bool show)
		{
			if (show && !IsVisible) {
				IsVisible = true;

			} else if (!show && IsVisible) {
				IsVisible = false;

				if (web.Source != null) {
					web.Source = string.Empty;
				}

			}
		}

		public async Task Showed(string address)
		{
			try
			{
				App.root.SetBusy(true);

				// Busy is cleared right after the source is assigned, not when the page finishes
				// loading; Navigated has an empty handler.
				web.Source = new UrlWebViewSource { Url = address };

				App.root.SetBusy(false);
			}
			catch(Exception e)
			{
				Console.WriteLine (e.Message);
			}
		}
		#endregion
	}

}
