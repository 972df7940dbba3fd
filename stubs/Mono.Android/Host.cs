// Stand-in for the Android host: one main (UI) thread with a queue, and the activity manager that
// creates the activity an Intent names and runs its lifecycle, as Android does.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.OS
{
	public sealed class Looper
	{
		public static readonly Looper MainLooper = new Looper ();
		readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		Thread thread;

		public bool IsCurrentThread {
			get { return Thread.CurrentThread == thread; }
		}

		public void Post (Action action)
		{
			queue.Add (action);
		}

		// Continuations of the main thread's awaits come back to it, as on Android.
		sealed class MainContext : SynchronizationContext
		{
			public override void Post (SendOrPostCallback d, object state)
			{
				MainLooper.Post (() => d (state));
			}

			public override void Send (SendOrPostCallback d, object state)
			{
				if (MainLooper.IsCurrentThread) {
					d (state);
					return;
				}
				using (var done = new ManualResetEventSlim ()) {
					MainLooper.Post (() => { try { d (state); } finally { done.Set (); } });
					done.Wait ();
				}
			}
		}

		/// <summary>Runs the queue on the calling thread, which becomes the main thread, until Quit.</summary>
		public void Loop ()
		{
			thread = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext (new MainContext ());
			foreach (var action in queue.GetConsumingEnumerable ()) {
				try {
					action ();
				} catch (Exception e) {
					Logcat.Write ("E/AndroidRuntime", e.ToString ());
				}
			}
		}

		public void Quit ()
		{
			queue.CompleteAdding ();
		}
	}
}

namespace Android.App
{
	/// <summary>The activity stack: StartActivity creates the activity its Intent names, Finish returns to the previous one.</summary>
	public static class ActivityManager
	{
		static readonly List<Activity> stack = new List<Activity> ();

		public static Activity Current {
			get { lock (stack) return stack.Count == 0 ? null : stack [stack.Count - 1]; }
		}

		public static void Start (Intent intent)
		{
			// The app's own files folder, which the app reaches as the Personal folder.
			System.IO.Directory.CreateDirectory (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.DoNotVerify));
			var activity = (Activity) Activator.CreateInstance (intent.Component);
			activity.Intent = intent;
			Logcat.Write ("I/ActivityManager", "START " + intent.Component.FullName);
			Activity previous = Current;
			lock (stack)
				stack.Add (activity);
			if (previous != null)
				previous.RunPause ();
			activity.RunCreate ();
		}

		internal static void Finish (Activity activity)
		{
			bool top;
			lock (stack) {
				top = Current == activity;
				if (!stack.Remove (activity))
					return;
			}
			Logcat.Write ("I/ActivityManager", "FINISH " + activity.GetType ().FullName);
			activity.RunDestroy ();
			if (top && Current != null)
				Current.RunResume ();
		}
	}
}
