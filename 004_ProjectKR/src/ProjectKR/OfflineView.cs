using System;
using Xamarin.Forms;
using CommonLib;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ProjectKR
{
    public class OfflineVideoDownload
    {
        public OfflineVideoDownload() { }
        public double finish { get; set; }
        public String link { get; set; }
    }
    /// <summary>
    /// Episode button. A chapter of -1 marks a placeholder that the command ignores.
    /// </summary>
    public class ChapterFrame : Button
    {
        public int chapter = 0;
        public ChapterFrame()
        {
            BorderRadius = 0;
            BorderColor = Color.FromHex("FC75A2");
            BorderWidth = 1;
            BackgroundColor = Color.FromRgb(235, 235, 235);
            // A fifth of the page width after 4 units are taken off.
            WidthRequest = (App.PageWidth - 4) * 0.2;
            HeightRequest = 50;
            Font = Font.SystemFontOfSize(13);
            Command = new Command(() =>
            {
                if (chapter >= 0)
                {
                    App.root.detailPage.SourcePick(chapter);
                }
            });
        }
        public void Hide()
        {
            chapter = -1;
            Text = "-";
            TextColor = Color.Blue;
            BorderColor = Color.Gray;
            IsVisible = true;
        }
        /// <summary>
        /// Play records are keyed by the code and chapter joined together; for example, "abc" and
        /// 12 give "abc12". Watched chapters show purple.
        /// </summary>
        public async Task Update(String code, int _chapter = -1, String epName = null)
        {
            IsVisible = true;
            chapter = _chapter;
            if (epName == null)
            {
                Text = _chapter.ToString();
            }
            else
            {
                Text = epName;
            }
            if (App.account.playRecords.ContainsKey(code + _chapter.ToString()))
            {
                TextColor = Color.Purple;
                BorderColor = Color.Purple;
            }
            else
            {
                TextColor = Color.FromHex("FC75A2");
                BorderColor = Color.FromHex("FC75A2");
            }
        }
    }
}
