/*
 * Android implementation of the LocalIO contract, registered with the Xamarin.Forms dependency
 * service. Most members work through MainActivity.MainContext: they start intents or activities
 * for email, sharing, the browser, login and the player, query device and network state, and read
 * or write files. DownloadPackage fetches an update APK, shows progress in App.root.downloadBox,
 * and offers to install it only when its signatures match the installed app. The full-screen ad
 * members share one InterstitialView created on the first PreloadFullScreenAd. FullScreenAdRelease
 * and OpenFullScreenAd use that field directly, so a preload must come first.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using System.Net;
using System.IO;
using CommonLib;

[assembly: Xamarin.Forms.Dependency(typeof(ProjectKR.Android.LocalIO_ANDROID))]
namespace ProjectKR.Android
{
	public class LocalIO_ANDROID : LocalIO
	{
		InterstitialView interstitialView;
		public LocalIO_ANDROID()
		{
		}

		public void SendEmail(string title, string message, string receiver)
		{
			var email = new Intent(Intent.ActionSend);
			// The message/rfc822 type steers the chooser toward mail apps; the chooser lets the
			// user pick one.
			email.SetType("message/rfc822");
			email.PutExtra(Intent.ExtraEmail, new string[] { receiver });
			email.PutExtra(Intent.ExtraSubject, title);
			email.PutExtra(Intent.ExtraText, message);
			MainActivity.MainContext.StartActivity(Intent.CreateChooser(email, "Send Email"));
		}

		public void SendWhatsapp(string message)
		{
		}

		public void SendLine(string message)
		{
		}

		public void ShareLink(string message)
		{
			var sendIntent = new Intent();
			sendIntent.SetAction(Intent.ActionSend);
			sendIntent.PutExtra(Intent.ExtraSubject, "Share");
			sendIntent.PutExtra(Intent.ExtraText, message);
			sendIntent.SetType("text/plain");
			MainActivity.MainContext.StartActivity(Intent.CreateChooser(sendIntent, "Share With"));
		}

		/// <summary>
		/// Returns the default locale's language code, and "zh" if the lookup throws.
		/// </summary>
		public string GetLanguage()
		{
			try
			{
				return Java.Util.Locale.Default.Language;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				return "zh";
			}
		}

		public string GetDir(int id, string filename)
		{
			// An id of 0 resolves into the app's private Personal folder. Any other id resolves
			// into a fixed folder under the external storage root, which is created on first use.
			if (id == 0)
			{
				var documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); // Documents folder
				return System.IO.Path.Combine(documentsPath, filename);
			}
			else
			{
				var downloadDir = new Java.IO.File(global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/bubuTV/");
				if (!System.IO.Directory.Exists(downloadDir.Path))
				{
					System.IO.Directory.CreateDirectory(downloadDir.Path);
				}
				return System.IO.Path.Combine(downloadDir.Path, filename);
			}
		}

		/// <summary>
		/// The filename is used exactly as given, and an existing file is overwritten.
		/// </summary>
		public void FileSave(string filename, string text)
		{
			using (var writer = System.IO.File.CreateText(filename))
			{
				writer.Write(text);
				writer.Close();
			}

		}

		public string FileLoad(string filename)
		{
			string text;
			try
			{
				using (var reader = System.IO.File.OpenText(filename))
				{
					text = reader.ReadToEnd();
				}
			}
			catch (Exception)
			{
				// Any read failure, including a missing file, yields the text "NA" instead of
				// throwing.
				text = "NA";
			}
			return text;
		}

		public void FacebookLogin()
		{
			var context = MainActivity.MainContext;
			Intent intent = new Intent(context, typeof(FBWebViewAuthActivity));
			context.StartActivity(intent);
		}

		public void FacebookLogout()
		{
			var context = MainActivity.MainContext;

			Intent intent = new Intent(context, typeof(FBWebLogoutViewAuthActivity));
			context.StartActivity(intent);
		}

		public async void DownloadPackage(string url)
		{
			// The download always goes to update.apk in the public Downloads folder, replacing any
			// earlier copy.
			var path = global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).ToString();
			var filename = Path.Combine(path, "update.apk");

			WebClient client = new WebClient();
			client.DownloadProgressChanged += (sender, e) =>
			{
				System.Console.WriteLine(e.ProgressPercentage + "%");
				// Progress events are marshalled to the UI thread before touching the download
				// box. At 80% or more, the message switches to the nearly-done text.
				Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
					try
					{
						App.root.downloadBox.bar.Progress = e.ProgressPercentage / 100.0;
						if(e.ProgressPercentage >= 80){
							App.root.downloadBox.message.Text = "即將下載完成。";
						}
					}
					catch (Exception ex)
					{
						System.Console.WriteLine(ex.Message);
					}
				});
			};

			client.DownloadFileCompleted += (sender, e) =>
			{
				App.root.downloadBox._Show(false);
				// FileExist joins its argument onto the Personal folder, but Path.Combine returns
				// an absolute second path unchanged, so this checks the downloaded file itself.
				// The install prompt appears only if the signer check also passes.
				if (FileExist(filename) && HasInstalledAppSigner(filename))
				{
					Intent promptInstall = new Intent(Intent.ActionView)
						.SetDataAndType(global::Android.Net.Uri.FromFile(
							new Java.IO.File(filename)), "application/vnd.android.package-archive")
						.SetFlags(ActivityFlags.NewTask);

					MainActivity.MainContext.StartActivity(promptInstall);
				}
			};

			if (App.root != null && App.root.downloadBox != null)
			{
				Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
				{
					App.root.downloadBox._Show(true);
					App.root.downloadBox.message.Text = "請等待一下，下載中...";
				});
			}
			try
			{
				// Download errors are only logged. The client is disposed either way.
				await client.DownloadFileTaskAsync(new System.Uri(url), filename);
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
			}
			finally
			{
				client.Dispose();
			}
		}

		/// <summary>
		/// Returns true only when every signature in the archive also belongs to the running app.
		/// For example, installed {A} and archive {A,B} gives false. Missing or empty signature
		/// data on either side, or any exception, also gives false.
		/// </summary>
		private static bool HasInstalledAppSigner(string apkPath)
		{
			try
			{
				var context = MainActivity.MainContext;
				var pm = context.PackageManager;
				var archive = pm.GetPackageArchiveInfo(apkPath, global::Android.Content.PM.PackageInfoFlags.Signatures);
				var installed = pm.GetPackageInfo(context.PackageName, global::Android.Content.PM.PackageInfoFlags.Signatures);
				if (archive == null || archive.Signatures == null || archive.Signatures.Count == 0 ||
					installed == null || installed.Signatures == null || installed.Signatures.Count == 0)
				{
					return false;
				}
				var known = new System.Collections.Generic.HashSet<string>();
				foreach (var sig in installed.Signatures)
				{
					known.Add(sig.ToCharsString());
				}
				foreach (var sig in archive.Signatures)
				{
					if (!known.Contains(sig.ToCharsString()))
					{
						return false;
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				return false;
			}
		}

		public bool FileExist(string path)
		{
			// Relative names resolve against the Personal folder; absolute paths pass through
			// unchanged.
			var documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); // Documents folder
			string _filename = Path.Combine(documentsPath, path);
			return File.Exists(_filename);
		}
		public void FileDelete(string path)
		{
			var documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); // Documents folder
			string _filename = Path.Combine(documentsPath, path);
			System.IO.File.Delete(_filename);
		}
		public void StartPlayer()
		{
			Intent intent = new Intent(MainActivity.MainContext, typeof(PlayerActivity));
			MainActivity.MainContext.StartActivity(intent);
		}

		/// <summary>
		/// Returns an empty string if the secure-settings lookup fails.
		/// </summary>
		public string PhoneId
		{
			get
			{
				string Android_ID = string.Empty;
				try
				{
					Android_ID = global::Android.Provider.Settings.Secure.GetString(MainActivity.MainContext.ContentResolver, global::Android.Provider.Settings.Secure.AndroidId);
				}
				catch (Exception)
				{
				}
				return Android_ID;
			}
		}

		public string GetUniCode()
		{
			string Mac_Address = string.Empty;
			try
			{
				var wifiManager = (global::Android.Net.Wifi.WifiManager)MainActivity.MainContext.GetSystemService(Context.WifiService);
				if (wifiManager != null)
				{
					var wifiInfo = wifiManager.ConnectionInfo;
					Mac_Address = wifiInfo.MacAddress;
				}
			}
			catch (Exception ex)
			{
				System.Console.WriteLine("[GetUniCode]" + ex.Message);
			}
			try
			{
				// Joins PhoneId, "_", the MAC address, App.Width and App.Height, then turns '-'
				// into ':' and spaces into '_'. For example, PhoneId "abc", an empty MAC, width
				// 360 and height 640 give "abc_360640".
				string strUnicCode = PhoneId + "_" + Mac_Address + App.Width + App.Height;
                strUnicCode = strUnicCode.Replace("-", ":").Replace(" ", "_");
				return strUnicCode;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine("[GetUniCode2]" + ex.Message);
				return "NA";
			}
		}

		public void OpenWebBrowser(string url)
		{
			var intent = new Intent(Intent.ActionView);
			intent.SetData(global::Android.Net.Uri.Parse(url));
			MainActivity.MainContext.StartActivity(intent);
		}

		/// <summary>
		/// Returns -1 with no connection, 1 for mobile, and 2 for Wi-Fi. Mobile wins when both are
		/// connected, and any exception is reported as 2.
		/// </summary>
		public int GetConnectionType()
		{
			try
			{
				global::Android.Net.ConnectivityManager connectivityManager = (global::Android.Net.ConnectivityManager)MainActivity.MainContext.GetSystemService(Context.ConnectivityService);
				bool is3g = connectivityManager.GetNetworkInfo(global::Android.Net.ConnectivityType.Mobile)?.IsConnected == true;
				bool isWifi = connectivityManager.GetNetworkInfo(global::Android.Net.ConnectivityType.Wifi)?.IsConnected == true;

                if (!is3g && !isWifi)
				{
					return -1;
				}
				if (is3g)
				{
					return 1;
				}
				if (isWifi)
				{
					return 2;
				}

				return 2;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine("[IOERROR]" + ex.Message);
				return 2;
			}
		}

		/// <summary>
		/// Returns "manufacturer_device". If the manufacturer lookup fails, the result starts with
		/// "_".
		/// </summary>
		public string getDeviceName()
		{
			string info = string.Empty;
			try
			{
				string manufacturer = global::Android.OS.Build.Manufacturer;
				info = manufacturer;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine("[ERROR]" + ex.Message);
			}
			try
			{
				string model = global::Android.OS.Build.Device;
				info = info + "_" + model;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine("[ERROR]" + ex.Message);
			}
			return info;
		}
        public void VideoADRelease()
        {

        }
        public void PreloadVideoAD(bool isShowNow)
        {
        }
        public void OpenVideoAD()
        {
        }
        public void PreloadFullScreenAd(bool isShowNow)
        {
            // The first call creates the InterstitialView; later calls reset the existing one,
            // releasing its ads and clearing its failure count.
            if(interstitialView == null){
                interstitialView = new InterstitialView();
            }else{
                interstitialView.Reset();
            }
            interstitialView.errorCnt = 0;

            System.Console.WriteLine("[INFO]InterstitialAd Preload True:" + isShowNow);
            // Next(1, 999) yields 1 to 998, so a fresh seed never equals -1, the value Show uses
            // to mark a consumed seed. The new seed also ends any older preload chain still
            // running.
            App.adSeed = new Random(Guid.NewGuid().GetHashCode()).Next(1, 999);
            interstitialView.RandomIndex();

            interstitialView.Preload(isShowNow, App.adSeed);
        }
        public void FullScreenAdRelease(){
            interstitialView.Reset();
        }
        /// <summary>
        /// Show(-1) adopts the current seed, so the seed check passes whether or not an auto-show
        /// already consumed it, and then polls up to 20 times.
        /// </summary>
        public void OpenFullScreenAd()
        {
            System.Console.WriteLine("[INFO]InterstitialAd OpenFullScreenAd");
            interstitialView.Show(-1, 0);
        }
    }
}
