/*
 * Empty ContentPage subclass; it adds no members or behaviour.
 */
using CommonLib;
using Xamarin.Forms;
using Newtonsoft.Json;

namespace ProjectKR
{
	public class IPage : ContentPage
	{
		public IPage ()
		{
		}
	}
}
