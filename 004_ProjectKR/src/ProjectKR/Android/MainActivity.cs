using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ProjectKR.Android
{
	/// <summary>
	/// The launcher activity: it hosts the Forms app and gives the platform code its context.
	/// </summary>
	[Activity(Label = "ProjectKR", MainLauncher = true)]
	public class MainActivity : FormsApplicationActivity
	{
		public static Context MainContext;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			MainContext = this;
			Forms.Init(this, bundle);
			LoadApplication(new App());
		}

		/// <summary>
		/// The Forms root decides: it goes back to the last page, or asks before the app exits.
		/// </summary>
		public override async void OnBackPressed()
		{
			if (App.root == null || await App.root.OnBackPressed())
			{
				base.OnBackPressed();
			}
		}
	}
}
