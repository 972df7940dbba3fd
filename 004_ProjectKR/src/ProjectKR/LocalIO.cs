/*
 * Declares the services that shared code needs from each platform. These cover local file storage,
 * device and connection queries, the browser, email and link sharing, the lifecycle of full-screen
 * and video ads, package download, and Facebook sign-in and sign-out. Callers use only this
 * interface and never a concrete platform type.
 */
namespace ProjectKR
{
	public interface LocalIO
	{
		string GetDir (int id,string filename);
		void FileSave (string filename, string text);
		string FileLoad (string filename);
		bool FileExist (string path);
		void FileDelete (string path);
		void StartPlayer ();
		string GetUniCode ();
		string getDeviceName();
		int GetConnectionType();
		void OpenWebBrowser (string url);
		string GetLanguage ();
		void SendEmail (string title,string message,string receiver);
		void ShareLink (string message);

		void PreloadFullScreenAd(bool isShowNow);
		void OpenFullScreenAd();		
		void FullScreenAdRelease ();

		void VideoADRelease();
		void PreloadVideoAD(bool isShowNow);
		void OpenVideoAD();
		void DownloadPackage(string url);

		void FacebookLogin ();
		void FacebookLogout ();
	}
}
