// Stand-in for Android.App, Android.Content and the device's services (Mono.Android): activities run
// their lifecycle through ActivityManager; any Intent that names no activity goes to the log;
// system services and device values are plain values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : ContextWrapper
	{
		readonly Dictionary<int, View> views = new Dictionary<int, View> ();
		readonly List<View> content = new List<View> ();

		public Activity ()
		{
			Window = new Window ();
		}

		public Intent Intent { get; set; }
		public Window Window { get; private set; }
		public string Title { get; set; }
		public ScreenOrientation RequestedOrientation { get; set; }
		public bool IsFinishing { get; private set; }

		internal void RunCreate ()
		{
			OnCreate (null);
			OnStart ();
			OnResume ();
		}

		internal void RunPause ()
		{
			OnPause ();
			OnStop ();
		}

		internal void RunResume ()
		{
			OnStart ();
			OnResume ();
		}

		internal void RunDestroy ()
		{
			OnPause ();
			OnStop ();
			OnDestroy ();
		}

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		public virtual void OnBackPressed ()
		{
			Finish ();
		}
		public virtual bool OnTouchEvent (MotionEvent e)
		{
			return false;
		}

		public void Finish ()
		{
			IsFinishing = true;
			ActivityManager.Finish (this);
		}

		/// <summary>
		/// Does nothing in this stub, unlike Android, where it sets the value shown by the window's
		/// title-bar progress indicator.
		/// </summary>
		public void SetProgress (int progress) { }

		public void SetContentView (int layoutResID)
		{
			views.Clear ();
			content.Clear ();
			content.Add (LayoutInflater.Inflate (this, layoutResID, views));
		}

		public void SetContentView (View view)
		{
			content.Clear ();
			content.Add (view);
		}

		/// <summary>
		/// The layout params are ignored and the view is only appended to ContentViews, not entered
		/// in the id table, whereas Android lays it out with those params inside the window.
		/// </summary>
		public void AddContentView (View view, ViewGroup.LayoutParams @params)
		{
			content.Add (view);
		}

		/// <summary>
		/// Looks only in the id table that SetContentView(int) fills. Views given through
		/// SetContentView(View) or AddContentView are never found, and after SetContentView(View)
		/// the previous layout's ids still resolve. Android searches the current window's view
		/// hierarchy instead.
		/// </summary>
		public View FindViewById (int id)
		{
			View v;
			return views.TryGetValue (id, out v) ? v : null;
		}

		public T FindViewById<T> (int id) where T : View
		{
			return FindViewById (id) as T;
		}

		/// <summary>The views this activity shows, top level first.</summary>
		public IList<View> ContentViews {
			get { return content; }
		}
	}

	public abstract class Service : ContextWrapper
	{
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract IBinder OnBind (Intent intent);
	}
}

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		public const string AudioService = "audio";
		public const string WifiService = "wifi";
		public const string ConnectivityService = "connectivity";

		protected Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual void StartActivity (Intent intent)
		{
			if (intent.Component != null) {
				// As on Android, the activity is created after the caller's handler has ended.
				Android.OS.Looper.MainLooper.Post (() => App.ActivityManager.Start (intent));
				return;
			}
			// An Intent that names no activity class is only logged in this stub. Android resolves
			// it to a matching activity or throws ActivityNotFoundException when none matches.
			Logcat.Write ("I/ActivityManager", "START " + intent);
		}

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case AudioService: return new Android.Media.AudioManager ();
			case WifiService: return new Android.Net.Wifi.WifiManager ();
			case ConnectivityService: return new Android.Net.ConnectivityManager ();
			}
			return null;
		}

		public PackageManager PackageManager {
			get { return new PackageManager (); }
		}

		public string PackageName {
			get { return PackageManager.AppPackage; }
		}

		public ContentResolver ContentResolver {
			get { return new ContentResolver (); }
		}
	}

	public class ContextWrapper : Context
	{
		public ContextWrapper () { }
		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class ContentResolver : Java.Lang.Object { }

	[Flags]
	public enum ActivityFlags { NewTask = 0x10000000 }

	public class Intent : Java.Lang.Object
	{
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		readonly List<KeyValuePair<string, string>> extras = new List<KeyValuePair<string, string>> ();
		Intent target;

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (Context packageContext, Type type) { Component = type; }
		protected Intent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string Action { get; private set; }
		public string Type { get; private set; }
		public Android.Net.Uri Data { get; private set; }
		public ActivityFlags Flags { get; private set; }
		public Type Component { get; private set; }

		public Intent SetAction (string action) { Action = action; return this; }
		public Intent SetType (string type) { Type = type; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetDataAndType (Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
		public Intent PutExtra (string name, string value) { extras.Add (new KeyValuePair<string, string> (name, value)); return this; }
		/// <summary>
		/// The array is stored as one comma-joined string, so GetStringExtra returns that string.
		/// On Android this extra is a String[], and GetStringExtra on it gives null.
		/// </summary>
		public Intent PutExtra (string name, string[] value) { return PutExtra (name, string.Join (",", value)); }

		public string GetStringExtra (string name)
		{
			return extras.Where (e => e.Key == name).Select (e => e.Value).LastOrDefault ();
		}

		public static Intent CreateChooser (Intent target, string title)
		{
			var chooser = new Intent (ActionChooser);
			chooser.target = target;
			chooser.PutExtra (ExtraTitle, title);
			return chooser;
		}

		public override string ToString ()
		{
			var s = new StringBuilder ("Intent { act=" + Action);
			if (Type != null)
				s.Append (" typ=" + Type);
			if (Data != null)
				s.Append (" dat=" + Data);
			if (Flags != 0)
				s.Append (" flg=0x" + ((int) Flags).ToString ("x"));
			foreach (var e in extras)
				s.Append (" " + e.Key + "=" + e.Value);
			if (target != null)
				s.Append (" target=" + target);
			return s.Append (" }").ToString ();
		}
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges { Orientation = 0x80, KeyboardHidden = 0x20, ScreenSize = 0x400, SmallestScreenSize = 0x800 }
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
	[Flags]
	public enum PackageInfoFlags { Signatures = 0x40 }

	public class PackageManager : Java.Lang.Object
	{
		/// <summary>The installed app's package name and signing certificate.</summary>
		public static string AppPackage = "com.projectkr.app";
		public static string AppSignature = "3082app";

		/// <summary>
		/// Reads a plain text file instead of parsing an APK as Android does. A missing file or one
		/// with fewer than two lines gives null.
		/// </summary>
		public PackageInfo GetPackageArchiveInfo (string archiveFilePath, PackageInfoFlags flags)
		{
			// An archive is read as its package name and signature, one per line.
			if (!System.IO.File.Exists (archiveFilePath))
				return null;
			var lines = System.IO.File.ReadAllLines (archiveFilePath);
			return lines.Length < 2 ? null : new PackageInfo (lines [0], lines [1]);
		}

		/// <summary>
		/// Any package name but AppPackage gives null here, whereas Android throws
		/// PackageManager.NameNotFoundException.
		/// </summary>
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			return packageName == AppPackage ? new PackageInfo (AppPackage, AppSignature) : null;
		}
	}

	public class PackageInfo : Java.Lang.Object
	{
		internal PackageInfo (string name, string signature)
		{
			PackageName = name;
			Signatures = new List<Signature> { new Signature (signature) };
		}
		public string PackageName { get; private set; }
		public IList<Signature> Signatures { get; private set; }
	}

	public class Signature : Java.Lang.Object
	{
		readonly string chars;
		internal Signature (string chars) { this.chars = chars; }
		public string ToCharsString () { return chars; }
		public override bool Equals (object obj) { var s = obj as Signature; return s != null && s.chars == chars; }
		public override int GetHashCode () { return chars.GetHashCode (); }
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object { }

	public interface IBinder : IJavaObject { }

	public static class Environment
	{
		public const string DirectoryDownloads = "Download";

		static string Root {
			get { return System.IO.Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.UserProfile), "sdcard"); }
		}

		public static Java.IO.File ExternalStorageDirectory {
			get { System.IO.Directory.CreateDirectory (Root); return new Java.IO.File (Root); }
		}

		public static Java.IO.File GetExternalStoragePublicDirectory (string type)
		{
			string dir = System.IO.Path.Combine (Root, type);
			System.IO.Directory.CreateDirectory (dir);
			return new Java.IO.File (dir);
		}
	}

	public static class Build
	{
		public static string Manufacturer = "Generic";
		public static string Device = "generic_x86";
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public static class Secure
		{
			public const string AndroidId = "android_id";
			public static string AndroidIdValue = "9774d56d682e549c";
			public static string GetString (Android.Content.ContentResolver resolver, string name)
			{
				return name == AndroidId ? AndroidIdValue : null;
			}
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string uri;
		Uri (string uri) { this.uri = uri; }
		protected Uri (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public static Uri Parse (string uriString) { return new Uri (uriString); }
		public static Uri FromFile (Java.IO.File file) { return new Uri ("file://" + file.AbsolutePath); }
		public override string ToString () { return uri; }
	}

	public enum ConnectivityType { Mobile = 0, Wifi = 1 }

	public class ConnectivityManager : Java.Lang.Object
	{
		/// <summary>The device is on Wi-Fi.</summary>
		public static ConnectivityType Connected = ConnectivityType.Wifi;
		public NetworkInfo GetNetworkInfo (ConnectivityType networkType)
		{
			return new NetworkInfo { IsConnected = networkType == Connected };
		}
	}

	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected { get; internal set; }
	}
}

namespace Android.Net.Wifi
{
	public class WifiManager : Java.Lang.Object
	{
		public WifiInfo ConnectionInfo {
			get { return new WifiInfo (); }
		}
	}

	public class WifiInfo : Java.Lang.Object
	{
		public string MacAddress {
			get { return "02:00:00:00:00:00"; }
		}
	}
}

namespace Android.Media
{
	public enum Stream { Music = 3 }
	[Flags]
	public enum VolumeNotificationFlags { None = 0 }

	public class AudioManager : Java.Lang.Object
	{
		static int volume = 7;
		public int GetStreamMaxVolume (Stream streamType) { return 15; }
		public int GetStreamVolume (Stream streamType) { return volume; }
		public void SetStreamVolume (Stream streamType, int index, VolumeNotificationFlags flags)
		{
			volume = Math.Max (0, Math.Min (15, index));
			Logcat.Write ("I/AudioManager", "volume " + volume);
		}
	}
}

namespace Android.Graphics
{
	public enum Format { Rgbx8888 = 2 }

	public sealed class Bitmap : Java.Lang.Object
	{
		Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		protected Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Util
{
	public class SparseArray : Java.Lang.Object
	{
		protected SparseArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Org.Apache.Http
{
	public interface IHttpResponse : IJavaObject { }
}
