using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ProjectKR
{
    public class VideoFile
    {
        public String furl { get; set; }
        public int seq { get; set; }
    }
    /// <summary>
    /// quality may carry a "headers=" list that Cache.SetupDownloaders turns into request headers.
    /// Each entry in files gets its own downloader.
    /// </summary>
    public class Video
    {
        public Video() { }
        public String quality { get; set; }
        public List<VideoFile> files = new List<VideoFile>();
        public int size { get; set; }
	}
    public class VideoDefineList
    {
        public Video vcd,dvd,hd;
    }
}
