using System;
using System.Linq;
using Xamarin.Forms;

namespace ProjectKR.Tests
{
	/// <summary>What a person does on the screen: find what is shown, tap it.</summary>
	public static class Screen
	{
		public static T Find<T> (Element root, Func<T, bool> match = null) where T : Element
		{
			return root.Descendants ().OfType<T> ().FirstOrDefault (e => match == null || match (e));
		}

		public static Label Label (Element root, string text)
		{
			return Find<Label> (root, l => l.Text == text);
		}

		/// <summary>A tap reaches the innermost view that handles it, as on the device; a disabled one takes none.</summary>
		public static void Tap (Element view)
		{
			for (var e = view; e != null; e = e.Parent) {
				if (e is VisualElement && !((VisualElement) e).IsEnabled)
					return;
				var button = e as Button;
				if (button != null) {
					button.SendClicked ();
					return;
				}
				var v = e as View;
				var taps = v == null ? null : v.GestureRecognizers.OfType<TapGestureRecognizer> ().ToList ();
				if (taps != null && taps.Count > 0) {
					foreach (var t in taps)
						t.SendTapped (v);
					return;
				}
			}
			throw new InvalidOperationException ("nothing to tap");
		}

		/// <summary>The album codes a grid of rows shows, in order.</summary>
		public static string[] Codes (Element page)
		{
			var rows = (System.Collections.Generic.IEnumerable<ListRow>) Find<ListView> (page).ItemsSource;
			return rows.SelectMany (r => r.albums).Select (a => a.code).ToArray ();
		}

		/// <summary>Taps a row of a list, as the list's platform view does.</summary>
		public static void TapRow (ListView list, int index)
		{
			list.NotifyRowTapped (index, null);
		}
	}
}
