// Stand-in for Xamarin.Forms.Platform.Android, Forms' Android platform: Forms.Init gives Xamarin.Forms
// its platform services on the host's main thread; FormsApplicationActivity loads the Application and
// lays its MainPage out at the screen size; a view whose type has an [ExportRenderer] gets its renderer
// when it joins a page; DisplayAlert, DisplayActionSheet and a focused Picker go to the log and wait
// for their answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Android.Runtime;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
	/// <summary>
	/// Init installs these services once per process, though every call still replaces Context; the
	/// activity then gives renderers only to views whose type or a base type is registered, and
	/// each dialog waits in a pending list until something calls its Answer.
	/// </summary>
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		// As in Forms, the first type is the view's and the second its renderer's.
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target)
		{
			View = handler;
			Renderer = target;
		}
		internal Type View { get; private set; }
		internal Type Renderer { get; private set; }
	}

	public static class Forms
	{
		public static bool IsInitialized { get; private set; }
		public static Android.Content.Context Context { get; private set; }

		public static void Init (Android.Content.Context activity, Bundle bundle)
		{
			Context = activity;
			if (IsInitialized)
				return;
			Device.PlatformServices = new AndroidPlatformServices ();
			Device.Info = new AndroidDeviceInfo ();
			Device.SetIdiom (TargetIdiom.Phone);
			// The provider gives an empty dictionary, so no system style key resolves here,
			// whereas Forms on Android fills it with its device styles.
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider> ();
			Dialogs.Subscribe ();
			IsInitialized = true;
		}

		class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources ()
			{
				return new ResourceDictionary ();
			}
		}

		/// <summary>
		/// The scale is fixed at 2 and the screen size comes from FormsApplicationActivity's static
		/// fields, while Forms on Android reads both from the display metrics.
		/// </summary>
		class AndroidDeviceInfo : DeviceInfo
		{
			public override Size PixelScreenSize {
				get { return new Size (FormsApplicationActivity.ScreenWidth * ScalingFactor, FormsApplicationActivity.ScreenHeight * ScalingFactor); }
			}
			public override Size ScaledScreenSize {
				get { return new Size (FormsApplicationActivity.ScreenWidth, FormsApplicationActivity.ScreenHeight); }
			}
			public override double ScalingFactor {
				get { return 2; }
			}
		}

		class AndroidTicker : Ticker
		{
			Timer timer;
			protected override void EnableTimer ()
			{
				timer = new Timer (_ => Looper.MainLooper.Post (() => SendSignals ()), null, 16, 16);
			}
			protected override void DisableTimer ()
			{
				if (timer != null)
					timer.Dispose ();
				timer = null;
			}
		}

		class AndroidPlatformServices : IPlatformServices
		{
			static readonly HttpClient http = new HttpClient ();

			public bool IsInvokeRequired {
				get { return !Looper.MainLooper.IsCurrentThread; }
			}
			/// <summary>
			/// This is always Light, where Forms on Android follows the system's night mode.
			/// </summary>
			public OSAppTheme RequestedTheme {
				get { return OSAppTheme.Light; }
			}
			public string RuntimePlatform {
				get { return Device.Android; }
			}

			public void BeginInvokeOnMainThread (Action action)
			{
				Looper.MainLooper.Post (action);
			}

			public Ticker CreateTicker ()
			{
				return new AndroidTicker ();
			}

			public Assembly[] GetAssemblies ()
			{
				return AppDomain.CurrentDomain.GetAssemblies ();
			}

			public string GetHash (string input)
			{
				return GetMD5Hash (input);
			}

			public string GetMD5Hash (string input)
			{
				return string.Concat (MD5.HashData (Encoding.UTF8.GetBytes (input)).Select (b => b.ToString ("x2")));
			}

			public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
			{
				switch (size) {
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 17;
				case NamedSize.Large: return 22;
				default: return 14;
				}
			}

			public Color GetNamedColor (string name)
			{
				return Color.Default;
			}

			public async Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken)
			{
				var response = await http.GetAsync (uri, cancellationToken);
				if (!response.IsSuccessStatusCode)
					return null;
				return await response.Content.ReadAsStreamAsync ();
			}

			public IIsolatedStorageFile GetUserStoreForApplication ()
			{
				return new AppStorage ();
			}

			public void OpenUriAction (Uri uri)
			{
				Forms.Context.StartActivity (new Android.Content.Intent (Android.Content.Intent.ActionView).SetData (Android.Net.Uri.Parse (uri.ToString ())));
			}

			public void StartTimer (TimeSpan interval, Func<bool> callback)
			{
				Task.Delay (interval).ContinueWith (_ => Looper.MainLooper.Post (() => {
					if (callback ())
						StartTimer (interval, callback);
				}));
			}

			public void QuitApplication ()
			{
				Looper.MainLooper.Quit ();
			}

			// A plain measure: text at its font size, wrapped to the width it is given.
			public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint)
			{
				string text = null;
				double font = 14;
				if (view is Label) {
					text = ((Label) view).Text;
					font = ((Label) view).FontSize;
				} else if (view is Button) {
					text = ((Button) view).Text;
					font = ((Button) view).FontSize;
				} else if (view is Entry) {
					text = ((Entry) view).Text ?? ((Entry) view).Placeholder;
					font = ((Entry) view).FontSize;
				} else if (view is Editor) {
					text = ((Editor) view).Text;
					font = ((Editor) view).FontSize;
				}
				if (text == null)
					return new SizeRequest (new Size (Math.Min (40, widthConstraint), Math.Min (40, heightConstraint)));
				double width = text.Length * font * 0.6;
				double lines = 1 + text.Count (c => c == '\n');
				if (!double.IsInfinity (widthConstraint) && width > widthConstraint) {
					lines += Math.Ceiling (width / widthConstraint) - 1;
					width = widthConstraint;
				}
				return new SizeRequest (new Size (width, lines * font * 1.3));
			}
		}
	}

	/// <summary>The app's own storage, a folder in its files folder.</summary>
	class AppStorage : IIsolatedStorageFile
	{
		static string Full (string path)
		{
			return Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.Create), ".isolated", path);
		}

		public Task CreateDirectoryAsync (string path)
		{
			Directory.CreateDirectory (Full (path));
			return Task.CompletedTask;
		}

		public Task<bool> GetDirectoryExistsAsync (string path)
		{
			return Task.FromResult (Directory.Exists (Full (path)));
		}

		public Task<bool> GetFileExistsAsync (string path)
		{
			return Task.FromResult (File.Exists (Full (path)));
		}

		public Task<DateTimeOffset> GetLastWriteTimeAsync (string path)
		{
			return Task.FromResult ((DateTimeOffset) File.GetLastWriteTimeUtc (Full (path)));
		}

		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access)
		{
			return OpenFileAsync (path, mode, access, FileShare.Read);
		}

		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share)
		{
			Directory.CreateDirectory (Path.GetDirectoryName (Full (path)));
			return Task.FromResult ((Stream) new FileStream (Full (path), mode, access, share));
		}
	}

	/// <summary>The dialogs the app shows; each waits until it is answered.</summary>
	public static class Dialogs
	{
		public class Dialog
		{
			public string Title;
			public string Message;
			public string[] Buttons;
			internal Action<string> answer;
			public void Answer (string button)
			{
				lock (pending)
					pending.Remove (this);
				Android.Runtime.Logcat.Write ("I/Dialog", "answer " + button);
				answer (button);
			}
		}

		static readonly List<Dialog> pending = new List<Dialog> ();

		public static Dialog[] Pending {
			get { lock (pending) return pending.ToArray (); }
		}

		static void Show (Dialog d)
		{
			// Nothing is drawn, unlike the Android dialog Forms shows: the dialog is only logged
			// and kept pending until answered, and a null answer makes an alert return false.
			Android.Runtime.Logcat.Write ("I/Dialog", d.Title + " | " + d.Message + " | " + string.Join (" / ", d.Buttons.Where (b => b != null)));
			lock (pending)
				pending.Add (d);
		}

		internal static void Pick (Picker picker)
		{
			Show (new Dialog { Title = picker.Title, Buttons = picker.Items.ToArray (), answer = b => {
				if (b != null)
					picker.SelectedIndex = picker.Items.IndexOf (b);
			} });
		}

		internal static void Subscribe ()
		{
			MessagingCenter.Subscribe<Page, AlertArguments> (typeof (Dialogs), "Xamarin.SendAlert", (page, args) =>
				Show (new Dialog { Title = args.Title, Message = args.Message, Buttons = new[] { args.Accept, args.Cancel }, answer = b => args.SetResult (b != null && b == args.Accept) }));
			MessagingCenter.Subscribe<Page, ActionSheetArguments> (typeof (Dialogs), "Xamarin.ShowActionSheet", (page, args) =>
				Show (new Dialog { Title = args.Title, Buttons = args.Buttons.Concat (new[] { args.Destruction, args.Cancel }).ToArray (), answer = b => args.SetResult (b) }));
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsApplicationActivity : global::Android.App.Activity
	{
		public static double ScreenWidth = 360;
		public static double ScreenHeight = 640;

		Application application;
		readonly Dictionary<Type, Type> renderers = new Dictionary<Type, Type> ();
		readonly Dictionary<Element, object> rendered = new Dictionary<Element, object> ();

		protected void LoadApplication (Application application)
		{
			this.application = application;
			Application.SetCurrentApplication (application);
			renderers [typeof (Picker)] = typeof (PickerRenderer);
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ())
				foreach (var a in asm.GetCustomAttributes<ExportRendererAttribute> ())
					renderers [a.View] = a.Renderer;
			application.DescendantAdded += (s, e) => {
				Render (e.Element);
				if (e.Element is Page)
					Looper.MainLooper.Post (LayoutMainPage);
			};
			application.PropertyChanged += (s, e) => {
				if (e.PropertyName == "MainPage")
					ShowMainPage ();
			};
			ShowMainPage ();
			Send ("SendStart");
		}

		void ShowMainPage ()
		{
			if (application.MainPage == null)
				return;
			Render (application.MainPage);
			LayoutMainPage ();
			global::Android.Runtime.Logcat.Write ("I/Forms", "MainPage " + application.MainPage.GetType ().FullName + " laid out at " + ScreenWidth + "x" + ScreenHeight);
		}

		void LayoutMainPage ()
		{
			Page page = application.MainPage;
			if (page == null)
				return;
			if (page.Bounds.Width == ScreenWidth && page.Bounds.Height == ScreenHeight)
				page.ForceLayout ();
			else
				page.Layout (new Rectangle (0, 0, ScreenWidth, ScreenHeight));
		}

		static readonly PropertyInfo isPlatformEnabled = typeof (VisualElement).GetProperty ("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

		// Each element gets its platform view, as the real platform gives each one a renderer; a
		// view type with an [ExportRenderer] gets that renderer.
		void Render (Element element)
		{
			// Forms on Android gives every element a renderer, but here only types found in
			// renderers, searched up the base types, get one, and each element gets it once; every
			// visual element is still marked platform-enabled.
			foreach (var e in new[] { element }.Concat (element.Descendants ())) {
				if (e is VisualElement)
					isPlatformEnabled.SetValue (e, true);
				Type handler = null;
				for (Type t = e.GetType (); t != null && handler == null; t = t.BaseType)
					renderers.TryGetValue (t, out handler);
				if (handler == null || rendered.ContainsKey (e))
					continue;
				var renderer = (IRenderer) Activator.CreateInstance (handler);
				rendered [e] = renderer;
				renderer.SetElement ((VisualElement) e);
			}
		}

		void Send (string name)
		{
			if (application != null)
				typeof (Application).GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke (application, null);
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			Send ("SendSleep");
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			Send ("SendResume");
		}
	}

	interface IRenderer
	{
		void SetElement (VisualElement element);
	}

	// A focused Picker shows its items in a dialog, as on Android.
	class PickerRenderer : IRenderer
	{
		public void SetElement (VisualElement element)
		{
			var picker = (Picker) element;
			picker.FocusChangeRequested += (s, a) => {
				if (a.Focus)
					Dialogs.Pick (picker);
			};
		}
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}
		public TElement OldElement { get; private set; }
		public TElement NewElement { get; private set; }
	}

	public abstract class ViewRenderer<TView, TNativeView> : global::Android.Views.ViewGroup, IRenderer where TView : View where TNativeView : global::Android.Views.View
	{
		protected ViewRenderer () : base (Forms.Context) { }

		public TView Element { get; private set; }
		public TNativeView Control { get; private set; }

		void IRenderer.SetElement (VisualElement element)
		{
			TView old = Element;
			Element = (TView) element;
			OnElementChanged (new ElementChangedEventArgs<TView> (old, Element));
		}

		protected virtual void OnElementChanged (ElementChangedEventArgs<TView> e) { }

		protected void SetNativeControl (TNativeView control)
		{
			Control = control;
			RemoveAllViews ();
			AddView (control);
		}
	}

	public abstract class ViewRenderer : ViewRenderer<View, global::Android.Views.View>
	{
		protected ViewRenderer () { }
	}
}
