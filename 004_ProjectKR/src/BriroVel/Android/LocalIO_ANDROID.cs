/*
 * Android implementation of LocalIO covering share and email chooser intents, file paths and file
 * access, Facebook login and logout activities, and an APK self-update download. It also reads
 * device identifiers and the connection type, and drives interstitial ads. Every platform call
 * goes through MainActivity.MainContext, so that context must exist before any member is used.
 * Interstitial members share one InterstitialView: PreloadFullScreenAd creates it, and
 * OpenFullScreenAd and FullScreenAdRelease need it to exist.
 */
using System;
using System.IO;
using System.Net;

using Com.Facebook;

using Android.App;
using Android.Content;
using Android.Webkit;
using Android.OS;
using Android.Provider;
using Android.Net;
using Android.Net.Wifi;
using Android.Content.PM;
using Android.Views;
using Android.Widget;


using Xamarin.Forms;
using BriroVel.Android;

using CommonLib;
using System.ComponentModel;

namespace BriroVel.Android
{
	public class LocalIO_ANDROID : LocalIO
	{
		InterstitialView interstitialView;

		public LocalIO_ANDROID ()
		{
		}

		public void SendEmail (string title, string message, string receiver)
		{
			// The message/rfc822 type limits the chooser to mail apps, and EXTRA_EMAIL takes an
			// array, so the single receiver is wrapped in one.
			var email = new Intent (Intent.ActionSend);
			email.SetType ("message/rfc822");
			email.PutExtra (Intent.ExtraEmail, new string[] { receiver });
			email.PutExtra (Intent.ExtraSubject, title);
			email.PutExtra (Intent.ExtraText, message);
			MainActivity.MainContext.StartActivity (Intent.CreateChooser (email, "Send Email"));
		}

		public void SendWhatsapp (string message)
		{
		}

		public void SendLine (string message)
		{
		}

		public void ShareLink (string message)
		{
			var email = new Intent (Intent.ActionSend);
			email.SetType ("text/plain");
			email.PutExtra (Intent.ExtraSubject, "Share");
			email.PutExtra (Intent.ExtraText, message);
			MainActivity.MainContext.StartActivity (Intent.CreateChooser (email, "Share With"));
		}

		public string GetLanguage ()
		{
			try {
				return Java.Util.Locale.Default.Language;
			} catch (Exception ex) {
				Console.WriteLine (ex.Message);
				// A language code of "zh" is the fallback when reading the default locale throws.
				return "zh";
			}
		}

		public string GetDir (int id, String filename)
		{
			// Id 0 points to the app's documents folder; any other id points to a fixed folder
			// under external storage, which is created on first use.
			if (id == 0) {
				var documents = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments);
				return Path.Combine (documents, filename);
			} else {
				string root = global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/JPAnime/";
				if (!Directory.Exists (root)) {
					DirectoryInfo di = Directory.CreateDirectory (root);
				}
				return Path.Combine (root, filename);
			}
		}

		public void FileSave (string filename, string text)
		{
			// File.CreateText truncates an existing file, so each save replaces its whole content.
			using (StreamWriter outputFile = File.CreateText (filename)) {
				outputFile.Write (text);
				outputFile.Close ();
			}
		}

		public string FileLoad (string filename)
		{
			try{
				using (StreamReader inputFile = File.OpenText (filename)) {
					return inputFile.ReadToEnd ();
				}
			}catch(Exception ex){
				// Any failure, including a missing file, yields "NA" instead of throwing.
				return "NA";
			}
		}
			

		public void FacebookLogin ()
		{
			Intent activity = new Intent(MainActivity.MainContext, typeof(FBWebViewAuthActivity));
			MainActivity.MainContext.StartActivity(activity);
		}

		public void FacebookLogout ()
		{
			Intent activity = new Intent(MainActivity.MainContext, typeof(FBWebLogoutViewAuthActivity));
			MainActivity.MainContext.StartActivity(activity);
		}

		/// <summary>
		/// This is async void, so callers get no task and the method returns at the first await;
		/// failures of the download itself are not seen by the caller.
		/// </summary>
		public async void DownloadPackage (string url)
		{
			var documentsPath = global::Android.OS.Environment.GetExternalStoragePublicDirectory (global::Android.OS.Environment.DirectoryDownloads).ToString ();
			// The APK is always saved as update.apk in the public Downloads folder and replaces
			// any earlier download.
			var path = Path.Combine (documentsPath, "update.apk");

			var client = new WebClient ();
			client.DownloadProgressChanged += (object sender, DownloadProgressChangedEventArgs e) => {
				Console.WriteLine( e.ProgressPercentage + "%");

				// The UI is updated on the main thread; for example, 45% sets the bar to 0.45, and
				// the message changes from 80% upward.
				Device.BeginInvokeOnMainThread (() => {
					try{
						App.root.downloadBox.bar.Progress = e.ProgressPercentage/100.0;
						if(e.ProgressPercentage>=80){
							App.root.downloadBox.message.Text = "即將下載完成。";
						}
					}catch(Exception ex){
						Console.WriteLine (ex.Message);
					}								
				});


			};
			client.DownloadFileCompleted += (object sender, AsyncCompletedEventArgs e) => {
				App.root.downloadBox._Show(false);
				// Path is absolute, so Path.Combine inside FileExist returns it unchanged. The
				// installer starts only when the file exists and its signatures match the
				// installed app.
				if(FileExist(path)==true && IsSignedLikeThisApp(path)){
					//file exist
					var intent = new Intent (Intent.ActionView);
					intent.SetDataAndType (global::Android.Net.Uri.FromFile (new Java.IO.File (path)), "application/vnd.android.package-archive");
					// NewTask is set because the activity starts from a context that may not be an
					// Activity.
					intent.SetFlags (ActivityFlags.NewTask);
					MainActivity.MainContext.StartActivity (intent);
				}
			};
			// The progress box is shown only when App.root and downloadBox exist.
			if(App.root!=null && App.root.downloadBox!=null){
				Device.BeginInvokeOnMainThread (() => {
					App.root.downloadBox._Show(true);
					App.root.downloadBox.message.Text = "請等待一下，下載中...";
				});
			}
			await client.DownloadFileTaskAsync (new System.Uri (url), path);
		}

		/// <summary>
		/// Package names must match, and both signature arrays must be non-null, non-empty, the
		/// same length and equal element by element in order; any mismatch or exception returns
		/// false.
		/// </summary>
		private bool IsSignedLikeThisApp(string apkPath){
			try{
				var pm = MainActivity.MainContext.PackageManager;
				var archive = pm.GetPackageArchiveInfo (apkPath, PackageInfoFlags.Signatures);
				var installed = pm.GetPackageInfo (MainActivity.MainContext.PackageName, PackageInfoFlags.Signatures);
				if (archive == null || installed == null || archive.PackageName != installed.PackageName
					|| archive.Signatures == null || installed.Signatures == null
					|| archive.Signatures.Count == 0 || archive.Signatures.Count != installed.Signatures.Count) {
					return false;
				}
				for (int i = 0; i < archive.Signatures.Count; i++) {
					if (!archive.Signatures [i].Equals (installed.Signatures [i])) {
						return false;
					}
				}
				return true;
			}catch(Exception ex){
				Console.WriteLine (ex.Message);
				return false;
			}
		}

		public bool FileExist(string path){
			var documents = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments);
			// A relative path is resolved under the documents folder, while an absolute path
			// passes through Path.Combine unchanged.
			var filePath = Path.Combine (documents, path);
			if (System.IO.File.Exists (filePath)==true) {
				return true;
			} else {
				return false;
			}
		}

		public void FileDelete(string path){
			var documents = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments);
			var filePath = Path.Combine (documents, path);
			System.IO.File.Delete (filePath);
		}

		public void StartPlayer(){
			Intent activity = new Intent(MainActivity.MainContext, typeof(PlayerActivity));
			MainActivity.MainContext.StartActivity(activity);
		}

		public string PhoneId {
			get {
				// Stays empty if the Android ID lookup throws.
				string id = string.Empty;
				try {
					id = Settings.Secure.GetString (MainActivity.MainContext.ContentResolver, Settings.Secure.AndroidId);
					} catch (Exception ex) {
				}
				return id;
			}
		}

		public string GetUniCode ()
		{
			string wifiAddress = string.Empty;
			try {
				//WIFI
				WifiManager wm = (WifiManager)MainActivity.MainContext.GetSystemService (Context.WifiService);
				if (wm != null) {
					var info = wm.ConnectionInfo;
					wifiAddress = info.MacAddress;
				}
			} catch (Exception ex) {
				Console.WriteLine ("[GetUniCode]" + ex.Message);
			}
			//end wifi address
			try {
				// Width and height are joined with no separator; for example, PhoneId "abc", an
				// empty MAC, 360 and 640 give "abc_360640", then '-' becomes ':' and spaces become
				// '_'.
				string id = this.PhoneId + "_" + wifiAddress + App.Width.ToString () + App.Height.ToString ();
				id = id.Replace ("-", ":").Replace (" ", "_");
				return id;
			} catch (Exception ex) {
				Console.WriteLine ("[GetUniCode2]" + ex.Message);
				return "NA";
			}
		}

		public void OpenWebBrowser (string url)
		{
			var uri = global::Android.Net.Uri.Parse(url);

			var intent = new Intent (Intent.ActionView);
			intent.SetData (uri);
			MainActivity.MainContext.StartActivity (intent);
		}

		/// <summary>
		/// NoInternet,WWAN,WIFI
		/// </summary>
		/// <returns>The connection type.</returns>
		public int GetConnectionType ()
		{
			try {
				var manager = (ConnectivityManager)MainActivity.MainContext.GetSystemService (Context.ConnectivityService);
				// The ?. with == true treats missing network info as disconnected.
				bool isMobile = manager.GetNetworkInfo (ConnectivityType.Mobile)?.IsConnected == true;
				bool isWiFi = manager.GetNetworkInfo (ConnectivityType.Wifi)?.IsConnected == true;
				if (isMobile == false && isWiFi == false) {
					return -1;
				}
				// Mobile is checked first, so when both are connected the result is 1, not 2.
				if (isMobile == true) {
					return 1;
				}
				if (isWiFi == true) {
					return 2;
				}
				return 2;
			} catch (Exception ex) {
				Console.WriteLine ("[IOERROR]" + ex.Message);
				// Errors report 2, the same code as Wi-Fi.
				return 2;
			}
		}

		public string getDeviceName ()
		{
			string device = string.Empty;
			try {
				string manufactur = Build.Manufacturer;				
				// If reading the manufacturer throws, device stays empty and the result starts
				// with "_".
				device = manufactur;
			} catch (Exception ex) {
				Console.WriteLine ("[ERROR]" + ex.Message);
			}
			try {
				
				string model = Build.Device;
				device = device+"_"+model;
			} catch (Exception ex) {
				Console.WriteLine ("[ERROR]" + ex.Message);
			}
			return device;
		}

		public void VideoADRelease(){
		}

		public void PreloadVideoAD(bool isShowNow){
		}

		public void OpenVideoAD(){
		}

		public void PreloadFullScreenAd(bool isShowNow){
			// The first call creates the view and later calls Reset it, so one InterstitialView is
			// reused.
			if (interstitialView == null) {
				interstitialView = new InterstitialView ();
			} else {
				interstitialView.Reset ();
			}
			interstitialView.errorCnt = 0;
			Console.WriteLine ("[INFO]InterstitialAd Preload True:"+isShowNow);

			// The seed comes from a Guid hash so calls made in quick succession differ; Next(1,
			// 999) yields 1 to 998, stored in App.adSeed and passed to Preload.
			App.adSeed = new Random (Guid.NewGuid ().GetHashCode ()).Next (1, 999);
			interstitialView.RandomIndex ();

			interstitialView.Preload (isShowNow, App.adSeed);
		}

		public void FullScreenAdRelease(){
			// Requires an earlier PreloadFullScreenAd; otherwise interstitialView is null and this
			// throws.
			interstitialView.Reset ();
		}

		public void OpenFullScreenAd(){
			Console.WriteLine ("[INFO]InterstitialAd OpenFullScreenAd");
			// Like FullScreenAdRelease, this needs the view that PreloadFullScreenAd created.
			interstitialView.Show ();
		}
	}
}
