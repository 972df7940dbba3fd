/*
 * Declares Plugin, a class with no members, beneath imports of Android, Newtonsoft.Json and
 * Xamarin.Forms namespaces.
 */
using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Net;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using Android.Graphics;
using Android.Media;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Webkit;
using Android.Content.PM;

namespace ProjectKR
{
	public class Plugin
	{
	}
}
