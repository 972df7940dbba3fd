// Stand-in for Android.Views, Android.Widget and Android.Webkit (Mono.Android): plain views with the
// values the app sets; SetContentView builds Resources/layout/NAME.axml; WebView.LoadUrl tells its
// WebViewClient that the page started and finished; Toast goes to the log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	public enum ScrollbarStyles { OutsideOverlay = 0x3000000 }
	[Flags]
	public enum WindowManagerFlags { KeepScreenOn = 0x80 }
	[Flags]
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Mask = 0xff }

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context { get; private set; }
		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public ScrollbarStyles ScrollBarStyle { get; set; }
		public bool ScrollbarFadingEnabled { get; set; }
		public bool VerticalScrollBarEnabled { get; set; }
		public bool HorizontalScrollBarEnabled { get; set; }
		public ViewGroup Parent { get; internal set; }

		public event EventHandler Click;

		public bool PerformClick ()
		{
			var click = Click;
			if (click == null)
				return false;
			click (this, EventArgs.Empty);
			return true;
		}

		public void BringToFront ()
		{
			if (Parent != null) {
				Parent.children.Remove (this);
				Parent.children.Add (this);
			}
		}

		/// <summary>
		/// Android gives true only when this view or one of its descendants actually takes focus,
		/// but this stub always returns true.
		/// </summary>
		public bool RequestFocus () { return true; }
	}

	public abstract class ViewGroup : View
	{
		internal readonly List<View> children = new List<View> ();

		protected ViewGroup (Context context) : base (context) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ChildCount {
			get { return children.Count; }
		}

		public View GetChildAt (int index)
		{
			// An index outside the children throws ArgumentOutOfRangeException here, while
			// Android's getChildAt returns null.
			return children [index];
		}

		/// <summary>
		/// Android throws IllegalStateException when the child already has a parent, but this stub
		/// has no such check and simply repoints Parent.
		/// </summary>
		public virtual void AddView (View child)
		{
			child.Parent = this;
			children.Add (child);
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var c in children)
				c.Parent = null;
			children.Clear ();
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}
	}

	public class Window : Java.Lang.Object
	{
		public WindowManagerFlags Flags { get; private set; }
		public void AddFlags (WindowManagerFlags flags) { Flags |= flags; }
	}

	public class MotionEvent : Java.Lang.Object
	{
		readonly float x, y;
		public MotionEvent (MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }
		public MotionEventActions Action { get; private set; }
		public float GetX () { return x; }
		public float GetY () { return y; }
	}

	public interface ISurfaceHolder
	{
		void SetFormat (Android.Graphics.Format format);
	}

	public class Surface : Java.Lang.Object
	{
		protected Surface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class SurfaceView : View
	{
		class SurfaceHolder : ISurfaceHolder
		{
			public Android.Graphics.Format Format;
			public void SetFormat (Android.Graphics.Format format) { Format = format; }
		}

		readonly SurfaceHolder holder = new SurfaceHolder ();
		public SurfaceView (Context context) : base (context) { }
		protected SurfaceView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public ISurfaceHolder Holder {
			get { return holder; }
		}
	}

	public class GestureDetector : Java.Lang.Object
	{
		readonly IOnGestureListener listener;
		MotionEvent down, last;

		public GestureDetector (Context context, IOnGestureListener listener) { this.listener = listener; }

		public interface IOnGestureListener : IJavaObject
		{
			bool OnScroll (MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
		}

		public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
		{
			public virtual bool OnDoubleTap (MotionEvent e) { return false; }
			public virtual bool OnScroll (MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) { return false; }
		}

		/// <summary>A down then moves is a scroll; two downs without a move between them are a double tap.</summary>
		public bool OnTouchEvent (MotionEvent ev)
		{
			switch (ev.Action & MotionEventActions.Mask) {
			case MotionEventActions.Down:
				// Android reports a double tap only when the second down comes within its
				// double-tap timeout and near the first; this stub checks neither time nor
				// distance.
				bool doubleTap = down != null && last == down && listener is SimpleOnGestureListener;
				down = last = ev;
				return doubleTap && ((SimpleOnGestureListener) listener).OnDoubleTap (ev);
			case MotionEventActions.Move:
				if (down == null)
					return false;
				// Android waits until the movement passes the touch slop before calling onScroll;
				// this stub calls it on every move that follows a down.
				bool r = listener.OnScroll (down, ev, last.GetX () - ev.GetX (), last.GetY () - ev.GetY ());
				last = ev;
				return r;
			}
			return false;
		}
	}

	/// <summary>Builds Resources/layout/NAME.axml, the name found from the app's Resource class.</summary>
	public static class LayoutInflater
	{
		const string AndroidNs = "http://schemas.android.com/apk/res/android";

		static int ResourceValue (string kind, string name)
		{
			foreach (var t in ResourceTypes (kind)) {
				var f = t.GetField (name);
				if (f != null)
					return (int) f.GetValue (null);
			}
			return 0;
		}

		static IEnumerable<Type> AppTypes ()
		{
			return AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic).SelectMany (a => {
				try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (x => x != null); }
			});
		}

		static IEnumerable<Type> ResourceTypes (string kind)
		{
			return AppTypes ().Where (t => t.IsNested && t.Name == kind && t.DeclaringType.Name == "Resource");
		}

		static Type ViewType (string element)
		{
			if (element.IndexOf ('.') < 0)
				return typeof (View).Assembly.GetType ("Android.Widget." + element) ?? typeof (View).Assembly.GetType ("Android.Views." + element);
			string jni = element.Replace ('.', '/');
			return AppTypes ().FirstOrDefault (t => { var r = t.GetCustomAttribute<RegisterAttribute> (false); return r != null && r.Name == jni && typeof (View).IsAssignableFrom (t); });
		}

		public static View Inflate (Context context, int layoutResID, IDictionary<int, View> ids)
		{
			string name = null;
			foreach (var t in ResourceTypes ("Layout"))
				foreach (var f in t.GetFields ())
					if (f.IsLiteral && (int) f.GetValue (null) == layoutResID)
						name = f.Name;
			if (name == null)
				throw new InvalidOperationException ("no layout resource " + layoutResID);
			var doc = XDocument.Load (System.IO.Path.Combine (AppContext.BaseDirectory, "Resources", "layout", name + ".axml"));
			return Build (context, doc.Root, ids);
		}

		static View Build (Context context, XElement e, IDictionary<int, View> ids)
		{
			Type type = ViewType (e.Name.LocalName);
			if (type == null)
				throw new InvalidOperationException ("no view class " + e.Name.LocalName);
			View view;
			if (type.GetConstructor (new[] { typeof (Context) }) != null)
				view = (View) Activator.CreateInstance (type, context);
			else
				view = (View) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
					new object[] { JNIEnv.StartCreateInstance (type, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (context)), JniHandleOwnership.TransferLocalRef }, null);
			string id = (string) e.Attribute (XName.Get ("id", AndroidNs));
			if (id != null) {
				view.Id = ResourceValue ("Id", id.Substring (id.IndexOf ('/') + 1));
				ids [view.Id] = view;
			}
			string visibility = (string) e.Attribute (XName.Get ("visibility", AndroidNs));
			if (visibility == "invisible")
				view.Visibility = ViewStates.Invisible;
			else if (visibility == "gone")
				view.Visibility = ViewStates.Gone;
			var text = view as Android.Widget.TextView;
			if (text != null)
				text.Text = (string) e.Attribute (XName.Get ("text", AndroidNs)) ?? string.Empty;
			foreach (var child in e.Elements ())
				((ViewGroup) view).AddView (Build (context, child, ids));
			return view;
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	public class TextView : View
	{
		public TextView (Context context) : base (context) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public string Text { get; set; }
	}

	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public int ImageResource { get; private set; }
		public void SetImageResource (int resId) { ImageResource = resId; }
	}

	public class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { }
	}

	public class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context) { }
		public int Progress { get; set; }
		public int SecondaryProgress { get; set; }
		/// <summary>
		/// Max starts at 0 here, while Android's ProgressBar starts at 100; Progress is also not
		/// clamped to Max, unlike Android's setProgress.
		/// </summary>
		public int Max { get; set; }
	}

	public class SeekBar : ProgressBar
	{
		IOnSeekBarChangeListener listener;
		public SeekBar (Context context) : base (context) { Max = 100; }

		public interface IOnSeekBarChangeListener : IJavaObject
		{
			void OnProgressChanged (SeekBar seekBar, int progress, bool fromUser);
			void OnStartTrackingTouch (SeekBar seekBar);
			void OnStopTrackingTouch (SeekBar seekBar);
		}

		public void SetOnSeekBarChangeListener (IOnSeekBarChangeListener l) { listener = l; }

		/// <summary>The user drags the thumb to a position.</summary>
		public void Drag (int progress)
		{
			// Android skips the callbacks when no listener is set, but here Drag throws when
			// SetOnSeekBarChangeListener was never called.
			listener.OnStartTrackingTouch (this);
			Progress = progress;
			listener.OnProgressChanged (this, progress, true);
			listener.OnStopTrackingTouch (this);
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
	}

	public class VideoView : SurfaceView
	{
		protected VideoView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class AbsoluteLayout : ViewGroup
	{
		public AbsoluteLayout (Context context) : base (context) { }
		protected AbsoluteLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public enum ToastLength { Short = 0, Long = 1 }

	public class Toast : Java.Lang.Object
	{
		readonly string text;
		Toast (string text) { this.text = text; }
		/// <summary>
		/// The context and duration are ignored here, where Android uses the duration to decide how
		/// long the toast shows.
		/// </summary>
		public static Toast MakeText (Context context, string text, ToastLength duration) { return new Toast (text); }
		public void Show () { Logcat.Write ("I/Toast", text); }
	}
}

namespace Android.Webkit
{
	using Android.Views;

	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		/// <summary>
		/// SupportZoom starts false here, while Android's WebSettings defaults it to true.
		/// </summary>
		public bool SupportZoom { get; private set; }
		public void SetSupportZoom (bool support) { SupportZoom = support; }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual void OnPageStarted (WebView view, string url, Android.Graphics.Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
	}

	public class WebChromeClient : Java.Lang.Object
	{
		public virtual void OnProgressChanged (WebView view, int newProgress) { }
	}

	public class WebView : Android.Widget.AbsoluteLayout
	{
		WebViewClient client = new WebViewClient ();
		WebChromeClient chrome = new WebChromeClient ();

		public WebView (Context context) : base (context) { Settings = new WebSettings (); }
		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public WebSettings Settings { get; private set; }
		public string Url { get; private set; }

		public void SetWebViewClient (WebViewClient client) { this.client = client; }
		public void SetWebChromeClient (WebChromeClient client) { chrome = client; }

		/// <summary>Pages that answer with a redirect: each gives the URL a page goes on to, or null.</summary>
		public static readonly List<Func<string, string>> Redirects = new List<Func<string, string>> ();

		public void LoadUrl (string url)
		{
			// Android loads pages asynchronously and calls the client later, but here every
			// callback runs before LoadUrl returns, with at most ten redirect hops.
			for (int i = 0; url != null && i < 10; i++) {
				Url = url;
				Logcat.Write ("I/WebView", "load " + url);
				client.OnPageStarted (this, url, null);
				url = Redirects.Select (r => r (Url)).FirstOrDefault (u => u != null);
			}
			chrome.OnProgressChanged (this, 100);
			client.OnPageFinished (this, Url);
		}
	}
}
