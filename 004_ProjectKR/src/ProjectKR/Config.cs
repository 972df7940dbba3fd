using Xamarin.Forms;

namespace ProjectKR
{
	public class Config
	{
		/// <summary>
		/// User agent string sent as-is; keep it unchanged unless the media requests are reworked
		/// too.
		/// </summary>
		public static string USERAGENT = "Lavf/55.19.104";
		public static double TabNavHeight = 0;
		public static double TabNavWidth = 0;
		public static string Ver = "K8.00p";
		public static int Columns = 2;
		public static double TopNavHeight = 0;
		public static double TopNavWidth = 0;
		/// <summary>
		/// Top inset of 20 on iOS, 0 on Android and Windows Phone.
		/// </summary>
		public static double TopNavPadding = Device.OnPlatform<int>(20,0,0);

		/// <summary>
		/// Video quality levels; a requested level picks that quality or a lower one.
		/// </summary>
		public enum VideoHD
		{
			VCD = 1,
			DVD = 2,
			HD = 3
		}

	}
}
