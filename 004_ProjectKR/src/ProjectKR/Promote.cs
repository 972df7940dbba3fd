using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using CommonLib;
using Xamarin.Forms;
using Newtonsoft.Json.Linq;
using System.Web;

namespace ProjectKR
{
    /// <summary>
    /// Title, image and link of one promotion, as held in Drama.prmotes.
    /// </summary>
    public class Promote
    {
        public Promote() { }
        public string title { get; set; }
        public string image { get; set; }
        public string link { get; set; }
    }
    public class ListRow
    {
        public int i;
        /// <summary>
        /// An ObservableCollection, so bound views follow additions and removals.
        /// </summary>
        public ObservableCollection<Drama> albums = new ObservableCollection<Drama>();
    }
}
