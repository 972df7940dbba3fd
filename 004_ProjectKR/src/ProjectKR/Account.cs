using System;
using System.Collections.Generic;
using System.Linq;
using CommonLib;
using Xamarin.Forms;

namespace ProjectKR
{
    /// <summary>
    /// Per-device user state saved as account.json. Save serializes every public field with
    /// Json.NET, and Load copies them back by hand, so a new field must be added in both places.
    /// </summary>
    public class Account
    {
        public string name = String.Empty;
        public string account = String.Empty;
        public Dictionary<string, string> playRecords = new Dictionary<string, string>();
        public List<Drama> favourite = new List<Drama>();
        public List<Cache> caches = new List<Cache>();

        public string lastPage = "new";
        public string dramasDefaultSort = "default";
        public string dramasDefaultSortArg = String.Empty;
        public string showsDefaultSort = "default";
        public string showsDefaultSortArg = String.Empty;
        public string modelName = String.Empty;
        public int loginCnt;
        public string language = "zh";
        public int lastVideoShowTime = 0;

        /// <summary>
        /// Static, so the Save throttle is shared by all Account instances, including the temporary
        /// one Load deserializes into.
        /// </summary>
        static double lastSave = 0;

        public string facebookToken = String.Empty;
        public string facebookId = String.Empty;
        public string facebookName = String.Empty;

        public int announceRead = 0;
        public int watchCnt = 0, playCnt = 0;
        public bool IsLikeUpdated = false, IsCacheUpdated = false;

        /// <summary>
        /// The device's unique code overwrites the "test" account value. Both update flags start
        /// true, so a fresh account reports likes and caches as changed.
        /// </summary>
        public Account()
        {
            lastPage = "new";
            account = "test";
            modelName = DependencyService.Get<LocalIO>().getDeviceName();
            account = DependencyService.Get<LocalIO>().GetUniCode();
            language = DependencyService.Get<LocalIO>().GetLanguage();
            IsLikeUpdated = IsCacheUpdated = true;
        }
        public bool Like_Get(Drama a)
        {
            // A null list, an empty list or a null drama all count as "not liked".
            if (favourite == null || favourite.Count == 0 || a == null) return false;
            for (int i = 0; i < favourite.Count; i++)
            {
                if (favourite[i].code == a.code) return true;
            }
            return false;
        }
        /// <summary>
        /// Only the first entry with a matching code is removed. Save runs even when nothing
        /// matched.
        /// </summary>
        public void Like_Remove(Drama a)
        {
            for (int i = 0; i < favourite.Count; i++)
            {
                if (favourite[i].code == a.code)
                {
                    IsLikeUpdated = true;
                    favourite.RemoveAt(i);
                    break;
                }
            }
            Save(true);
        }
        /// <summary>
        /// A drama whose code is already present is ignored. Only the code, posters and titleEx are
        /// copied; memo and updateString are cleared, and maxEps and updateTime are set to -1.
        /// </summary>
        public void Like_Add(Drama a)
        {
            for (int i = 0; i < favourite.Count; i++)
            {
                if (favourite[i].code == a.code) return;
            }
            IsLikeUpdated = true;
            Drama d = new Drama();
            d.code = a.code;
            d.poster_s = a.poster_s;
            d.poster = a.poster;
            d.titleEx = a.titleEx;            
            d.memo = String.Empty;
            d.maxEps = -1;
            d.updateString = String.Empty;
            d.updateTime = -1;
            favourite.Add(d);
            Save(true);
        }
        /// <summary>
        /// Each code and chapter pair is cached at most once. When the count has reached
        /// App.config.cacheCnt, the user gets a message and nothing is added.
        /// </summary>
        public void AddCache(Video v, Drama drama, string _code, int chapter, int source, int hd, Source Ss)
        {
            for (int i = 0; i < caches.Count; i++)
            {
                if (caches[i].code == _code && caches[i].chapter == chapter) return;
            }

            if (caches.Count >= App.config.cacheCnt)
            {
                App.root.NavTo("message@Your cache limit:" + App.config.cacheCnt + "\n\nYou can delete the old cached files.\nOr be an affiliate to be cache unlimit\nTo know more click the \"Setting\" on the bottom@10000", true);
                return;
            }
            // If building the Cache throws, nothing is added or saved.
            try
            {
                Cache c = new Cache(v, drama, _code, chapter, source, hd, Ss);

                caches.Add(c);

                IsCacheUpdated = true;
                Save(true);
            }
            catch (Exception e)
            {
                Console.WriteLine("[ERROR]" + e.Message);
                App.root.NavTo("message@Video source unstable , can not be download.@6000", true);
            }
        }
        /// <summary>
        /// True for any entry with this code and chapter, finished or not. GetCache, by contrast,
        /// returns finished entries only.
        /// </summary>
        public bool CheckCache(string code, int chapter)
        {
            try
            {
                for (int i = 0; i < caches.Count; i++)
                {
                    if (caches[i].code == code && caches[i].chapter == chapter)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[ERROR]" + e.Message);
                WebIO.shared.sendError("error=CheckCache_" + e.Message);
            }
            return false;
        }
        /// <summary>
        /// Only finished entries are returned, so a download still in progress yields null.
        /// </summary>
        public Cache GetCache(string code, int chapter)
        {
            try
            {
                if (caches == null) return null;
                for (int i = 0; i < caches.Count; i++)
                {
                    if (caches[i].code == code && caches[i].chapter == chapter && caches[i].isFinished)
                    {
                        return caches[i];
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[ERROR]" + e.Message);
                WebIO.shared.sendError("error=GetCache_" + e.Message);
            }
            return null;
        }
        /// <summary>
        /// Without isMust, this writes at most once per 300 seconds. lastSave is set before the
        /// write, so a failed write still starts a new 300-second window.
        /// </summary>
        public void Save(bool isMust, bool isLogout = false)
        {
            if (isMust || (Utility.GetTimeNow() - lastSave) > 300)
            {
                try
                {
                    // debugPoint records the last step reached and is sent with the error report
                    // below.
                    App.debugPoint = 100100;
                    lastSave = Utility.GetTimeNow();
                    App.debugPoint = 100101;
                    string fullFilePath = DependencyService.Get<LocalIO>().GetDir(1, "account.json");
                    App.debugPoint = 100102;
                    string fileContent = Newtonsoft.Json.JsonConvert.SerializeObject(this);
                    App.debugPoint = 100103;
                    DependencyService.Get<LocalIO>().FileSave(fullFilePath, fileContent);
                    App.debugPoint = 100104;
                    if (isLogout)
                    {
                        WebIO.shared.logout();
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("[AccountSave]" + e.Message);
                    WebIO.shared.sendError("debugPoint=" + App.debugPoint + "&error=AccountSave_" + e.Message);
                    // The storage warning appears only when the exception message contains "full",
                    // and never during logout.
                    if (e.Message.IndexOf("full") >= 0 && !isLogout)
                    {
                        App.root.NavTo("message@Your device is full.\nPlease free up some space.@10000", true);
                    }
                }
            }
        }
        /// <summary>
        /// Merges the saved account into this instance. If there is no file, or it fails to parse,
        /// WebIO.shared.login() supplies the account instead.
        /// </summary>
        public void Load()
        {
            Account a = null;
            try
            {
                string fullFilePath = DependencyService.Get<LocalIO>().GetDir(1, "account.json");
                if (DependencyService.Get<LocalIO>().FileExist(fullFilePath))
                {
                    string fileContent = DependencyService.Get<LocalIO>().FileLoad(fullFilePath);
                    a = Newtonsoft.Json.JsonConvert.DeserializeObject<Account>(fileContent);
                }
            }

            catch (Exception e)
            {
                Console.WriteLine("[ERROR]" + e.Message);
                WebIO.shared.sendError("error=AccountLoad_" + e.Message);
            }
            if (a == null) a = WebIO.shared.login();
            
            if (a != null)
            {   
                account = a.account;

                announceRead = a.announceRead;
                watchCnt = a.watchCnt;
                playCnt = a.playCnt;
                loginCnt = a.loginCnt;

                // Play records replace the current dictionary, while favourites and caches are
                // appended to the current lists.
                if (a.playRecords != null && a.playRecords.Count > 0)
                {
                    playRecords = a.playRecords.Select(x => x)
                     .ToDictionary(x => x.Key, x => x.Value);

                }
                if (a.favourite != null && a.favourite.Count > 0)
                {
                    a.favourite.ForEach(i => { favourite.Add(i); });
                }
                if (a.caches != null && a.caches.Count > 0)
                {
                    a.caches.ForEach(i => { caches.Add(i); });
                }

                // Check resets any finished cache whose part files are gone.
                if (caches.Count > 0)
                {
                    for (int i = 0; i < caches.Count; i++)
                    {
                        caches[i].Check();
                    }
                }

                name = a.name;

                lastPage = a.lastPage;
                dramasDefaultSort = a.dramasDefaultSort;
                dramasDefaultSortArg = a.dramasDefaultSortArg;
                showsDefaultSort = a.showsDefaultSort;
                showsDefaultSortArg = a.showsDefaultSortArg;

                modelName = a.modelName;

                lastVideoShowTime = a.lastVideoShowTime;

                facebookToken = a.facebookToken;
                facebookId = a.facebookId;
                facebookName = a.facebookName;
                // This load counts as one more login on top of the saved count.
                loginCnt++;

                // Once 5000 play records accumulate, all of them are dropped.
                if (playRecords.Count >= 5000) playRecords.Clear();

                // The "name" and "area" sorts are turned back into "default" on every load.
                if (dramasDefaultSort == "name" || dramasDefaultSort == "area") dramasDefaultSort = "default";
                if (showsDefaultSort == "name" || showsDefaultSort == "area") showsDefaultSort = "default";
            }
        }
    }
}
