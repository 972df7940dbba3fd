using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CommonLib;
using Xamarin.Forms;

namespace ProjectKR
{
    public class Picture
    {
        public Picture() { }
        public string img { get; set; }
        public double w { get; set; }
        public double h { get; set; }
    };
    /// <summary>
    /// One downloadable part of an episode source.
    /// </summary>
    public class EpPart
    {
        public string furl;
        public string link;
    };
    public class Source
    {
        public string siteName;
        public List<EpPart> epParts = new List<EpPart>();
    };
    public class Ep
    {
        public string epName;
        public List<Source> epSources = new List<Source>();
        public string epPreview = String.Empty;
        public double epUpdateTime;
    };
    /// <summary>
    /// Favourites are stored in account.json as Drama objects, so renaming a field loses that value
    /// when the file is loaded.
    /// </summary>
    public class Drama
    {
        public int celltype;
        public String updateString;
        public int year;
        public String status;
        public int commentCnt;
        public String title;
        public String titleEx;


        /// <summary>
        /// Favourites, caches and play records all match dramas by code.
        /// </summary>
        public String code;
        public String desc;
        public String memo;

        /// <summary>
        /// Favourites saved by Like_Add hold -1 here.
        /// </summary>
        public int maxEps;

        public double updateTime;
        public String banner = String.Empty;
        public String info = String.Empty;
        public Picture poster = new Picture();
        public Picture poster_s = new Picture();

        public List<Promote> prmotes = new List<Promote>();
        public String tags = String.Empty;
        public List<Ep> eps = new List<Ep>(); public List<Comment> comments = new List<Comment>();

        public int clickTotalCnt;
        public int clickDayCnt;
        public int clickWeekCnt;
    };
}
