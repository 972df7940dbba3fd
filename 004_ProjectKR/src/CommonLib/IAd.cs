/*
 * Base ad object whose Init, Reload and Release do nothing until a subclass overrides them;
 * isLoaded returns the isloaded field, and both result callbacks start null.
 */
namespace CommonLib
{
	public class IAd
	{
		public string id = string.Empty;
		public bool isloaded = false;
		public double w;
		public double h;

		public IAd()
		{
			ReceiveAdSuccessDelegate = null;
			ReceiveAdFailDelegate = null;
		}

		public _AdViewDelegate ReceiveAdSuccessDelegate { get; set; }

		public _AdViewDelegate ReceiveAdFailDelegate { get; set; }

		public virtual void Init()
		{
		}

		public virtual void Reload()
		{
		}

		public virtual void Release()
		{
		}

		public bool isLoaded()
		{
			return isloaded;
		}

		public delegate void _AdViewDelegate ();
	}
}
