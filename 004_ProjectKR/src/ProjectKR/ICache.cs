using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using Xamarin.Forms;
namespace ProjectKR
{
	/// <summary>
	/// File cache for strings; each key maps to one file named "cache" plus its MD5 hex plus
	/// ".json", so any string is a valid key.
	/// </summary>
	public class ICache
	{
		public static ICache Shared = new ICache();

		public ICache() {
		}


		string GetMd5Hash(MD5 md5Hash, string input)
		{
			// Convert the input string to a byte array and compute the hash.
			byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

			// Create a new Stringbuilder to collect the bytes
			// and create a string.
			var sBuilder = new StringBuilder();

			// Loop through each byte of the hashed data 
			// and format each one as a hexadecimal string.
			for (int i = 0; i < data.Length; i++)
			{
				// Two lowercase hex digits per byte give 32 characters for the 16-byte MD5.
				sBuilder.Append(data[i].ToString("x2"));
			}

			// Return the hexadecimal string.
			return sBuilder.ToString();
		}

		/// <summary>
		/// Returns the file's last write time as a Unix timestamp, or -1 when the file is missing
		/// or any error occurs.
		/// </summary>
		public int GetFileTime(string sign) {
			int rs = -1;
			try {
				using MD5 md5Hash = MD5.Create();
				// Hash an input string and return the hash as
				// a 32 character hexadecimal string. 
				string hash = GetMd5Hash(md5Hash, sign);
				string fp = DependencyService.Get<LocalIO> ().GetDir(1, "cache" + hash + ".json");
				if (DependencyService.Get<LocalIO> ().FileExist (fp)) {
					var fi = new FileInfo(fp);
					var lastwrite = fi.LastWriteTime;
					rs = CommonLib.Utility.DateTimeToUnixTimestamp (lastwrite);
				}
			} catch (Exception ex) {
				Console.WriteLine("[Cache]" + ex.Message);
				WebIO.shared.sendError("error=GetCache_" + ex.Message);
			}
			return rs;
		}
		/// <summary>
		/// Returns an empty string both for a miss and for a failed read, so callers cannot tell
		/// them apart.
		/// </summary>
		public string GetCache(string sign)
		{
			string rs = string.Empty;
			try {
				using MD5 md5Hash = MD5.Create();
				// Hash an input string and return the hash as
				// a 32 character hexadecimal string. 
				string hash = GetMd5Hash(md5Hash, sign);
				string fp = DependencyService.Get<LocalIO> ().GetDir(1, "cache" + hash + ".json");
				if (DependencyService.Get<LocalIO> ().FileExist (fp)) {
					rs = DependencyService.Get<LocalIO> ().FileLoad (fp);
				}
			} catch (Exception ex) {
				Console.WriteLine("[Cache]" + ex.Message);
				WebIO.shared.sendError("error=GetCache_" + ex.Message);
			}
			return rs;
		}
		/// <summary>
		/// Overwrites any existing entry for the same key; errors are logged and reported, never
		/// thrown.
		/// </summary>
		public void SetCache(string sign, string content)
		{
			try {
				using MD5 md5Hash = MD5.Create();
				// Hash an input string and return the hash as
				// a 32 character hexadecimal string. 
				string hash = GetMd5Hash(md5Hash, sign);
				string fp = DependencyService.Get<LocalIO> ().GetDir(1, "cache" + hash + ".json");
				DependencyService.Get<LocalIO> ().FileSave (fp, content);
			} catch (Exception ex) {
				Console.WriteLine("[Cache]" + ex.Message);
				WebIO.shared.sendError("error=SetCache_" + ex.Message);
			}
		}
	}
}
