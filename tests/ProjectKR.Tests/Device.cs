using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Microsoft.AspNetCore.Builder;
using Xamarin.Forms;
using Xunit;

namespace ProjectKR.Tests
{
	/// <summary>
	/// One phone for the whole run: its own home folder, the server stand-in on loopback reached
	/// through the proxy setting, and the host's main thread. Start launches the app as the icon does.
	/// </summary>
	public sealed class Phone : IDisposable
	{
		public readonly string HomeFolder = Path.Combine (Path.GetTempPath (), "projectkr-tests-" + Guid.NewGuid ().ToString ("N"));
		public string DataFile;
		WebApplication server;
		bool serving;
		DateTime lastStart;
		int port;
		readonly Thread main;

		public Phone ()
		{
			Directory.CreateDirectory (HomeFolder);
			System.Environment.SetEnvironmentVariable ("HOME", HomeFolder);
			DataFile = Path.Combine (HomeFolder, "server-data.json");
			File.Copy (Path.Combine (AppContext.BaseDirectory, "data.json"), DataFile);
			StartServer ();
			System.Environment.SetEnvironmentVariable ("http_proxy", "http://127.0.0.1:" + port);
			System.Environment.SetEnvironmentVariable ("no_proxy", null);
			System.Environment.SetEnvironmentVariable ("NO_PROXY", null);
			main = new Thread (Looper.MainLooper.Loop) { IsBackground = true, Name = "main" };
			main.Start ();
		}

		public void StartServer ()
		{
			server = AppServer.Server.Start (DataFile, Path.Combine (AppContext.BaseDirectory, "media"), "http://127.0.0.1:" + port);
			port = new Uri (server.Urls.First ()).Port;
		}

		public void StopServer ()
		{
			server.StopAsync ().Wait ();
		}

		/// <summary>The server stand-in is down until the result is disposed.</summary>
		public IDisposable Down ()
		{
			serving = true;
			StopServer ();
			return new Restore (() => { StartServer (); serving = false; });
		}

		/// <summary>Restarts the server stand-in on data changed by the test; Dispose of the result restores it.</summary>
		public IDisposable Serve (Action<System.Text.Json.Nodes.JsonObject> edit)
		{
			serving = true;
			StopServer ();
			string saved = File.ReadAllText (DataFile);
			var data = System.Text.Json.Nodes.JsonNode.Parse (saved).AsObject ();
			edit (data);
			File.WriteAllText (DataFile, data.ToJsonString ());
			StartServer ();
			return new Restore (() => { StopServer (); File.WriteAllText (DataFile, saved); StartServer (); serving = false; });
		}

		class Restore : IDisposable
		{
			readonly Action action;
			public Restore (Action action) { this.action = action; }
			public void Dispose () { action (); }
		}

		public string ServerData {
			get { return File.ReadAllText (DataFile); }
		}

		/// <summary>Ends what runs; a fresh install also clears the app's files and the server's data; then taps the icon.</summary>
		public void Start (bool clearFiles = true)
		{
			// The app of one process at a time: the last one first finishes its own start-up
			// (announcement after 2 s, full-screen ad after 5 s), whose statics the next one shares here.
			var settled = lastStart.AddSeconds (5.5) - DateTime.UtcNow;
			if (settled > TimeSpan.Zero)
				Thread.Sleep (settled);
			lastStart = DateTime.UtcNow;
			OnMain (() => {
				while (ActivityManager.Current != null)
					ActivityManager.Current.Finish ();
				foreach (var d in Dialogs.Pending)
					d.Answer (null);
			});
			if (clearFiles && !serving) {
				StopServer ();
				File.Copy (Path.Combine (AppContext.BaseDirectory, "data.json"), DataFile, true);
				StartServer ();
			}
			if (clearFiles) {
				foreach (var f in Directory.GetFiles (HomeFolder).Where (f => !f.StartsWith (DataFile)))
					File.Delete (f);
				foreach (var d in Directory.GetDirectories (HomeFolder))
					Directory.Delete (d, true);
			}
			App.albums = App.albumsNew = App.albumsName = null;
			App.DetailCodeNow = string.Empty;
			OnMain (() => ActivityManager.Start (new Intent (null, typeof (ProjectKR.Android.MainActivity))));
		}

		/// <summary>A fresh start, up to the home list.</summary>
		public void Home ()
		{
			Start ();
			WaitFor (() => App.albumsNew != null && App.root.homePage.IsVisible, "the home list");
		}

		/// <summary>A fresh start, then the album of a home row.</summary>
		public void Album (int row)
		{
			Home ();
			OnMain (() => Screen.TapRow (Screen.Find<Xamarin.Forms.ListView> (App.root.homePage), row));
			WaitFor (() => App.root.detailPage.IsVisible && App.detailAlbum != null && App.detailAlbum.code == App.albumsNew [row].code, "the album page");
		}

		public T OnMain<T> (Func<T> f)
		{
			var done = new TaskCompletionSource<T> ();
			Looper.MainLooper.Post (() => {
				try { done.SetResult (f ()); } catch (Exception e) { done.SetException (e); }
			});
			return done.Task.GetAwaiter ().GetResult ();
		}

		public void OnMain (Action a)
		{
			OnMain (() => { a (); return 0; });
		}

		/// <summary>Waits, as a person watching the screen would, until the condition holds on the main thread.</summary>
		public void WaitFor (Func<bool> condition, string what, int seconds = 30)
		{
			var end = DateTime.UtcNow.AddSeconds (seconds);
			while (!OnMain (() => { try { return condition (); } catch (Exception) { return false; } })) {
				if (DateTime.UtcNow > end)
					throw new TimeoutException ("waited for " + what);
				Thread.Sleep (50);
			}
		}

		/// <summary>The next dialog the app shows, answered with the given button.</summary>
		public string Answer (string button, string containing = "")
		{
			Dialogs.Dialog d = null;
			WaitFor (() => (d = Dialogs.Pending.FirstOrDefault (x => (x.Title + x.Message).Contains (containing))) != null, "a dialog with " + containing);
			OnMain (() => d.Answer (button));
			return d.Title + "|" + d.Message;
		}

		public bool Logged (string text)
		{
			return Logcat.Lines.Any (l => l.Contains (text));
		}

		public void Dispose ()
		{
			server.StopAsync ().Wait ();
		}
	}

	[CollectionDefinition ("phone")]
	public class PhoneCollection : ICollectionFixture<Phone> { }
}
