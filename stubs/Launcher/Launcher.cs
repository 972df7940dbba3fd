// Stand-in for what Android does when the app's icon is tapped: the main thread starts, the launcher
// activity ([Activity(MainLauncher = true)]) is created and runs its lifecycle, and the app keeps
// running until it is stopped.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;

namespace Launcher
{
	public static class Program
	{
		public static Type LauncherActivity (Assembly app)
		{
			return app.GetTypes ().First (t => t.GetCustomAttributes<ActivityAttribute> ().Any (a => a.MainLauncher));
		}

		public static void Main (string[] args)
		{
			Type activity = LauncherActivity (Assembly.Load ("ProjectKR"));
			Looper.MainLooper.Post (() => ActivityManager.Start (new Intent (null, activity)));
			Looper.MainLooper.Loop ();
		}
	}
}
