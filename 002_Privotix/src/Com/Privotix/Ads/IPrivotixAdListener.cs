/*
 * Declares the Java listener contract for an ad's lifecycle callbacks and bridges two of them to
 * .NET events. When Java calls onPrivotixReceiveAd or onPrivotixFailedToReceiveAd on an instance
 * of the Java class mono/com/privotix/ads/PrivotixAdListenerImplementor, the call lands in
 * IPrivotixAdListenerImplementor. That class wraps the arguments in PrivotixReceiveAdEventArgs or
 * PrivotixFailedToReceiveAdEventArgs and invokes the matching handler field with the stored
 * sender. The dismiss, leave-application and present callbacks are accepted and ignored. A handler
 * field must be set before its callback arrives, since a field left null just drops that event.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Privotix.Ads
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAdListener']"
	[Register ("com/privotix/ads/PrivotixAdListener", "", "Com.Privotix.Ads.IPrivotixAdListenerInvoker")]
	public interface IPrivotixAdListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAdListener']/method[@name='onPrivotixDismissScreen' and count(parameter)=1 and parameter[1][@type='com.privotix.ads.PrivotixAd']]"
		[Register ("onPrivotixDismissScreen", "(Lcom/privotix/ads/PrivotixAd;)V", "GetOnPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_Handler:Com.Privotix.Ads.IPrivotixAdListenerInvoker, Android.SDK.Dorlator")]
		void OnPrivotixDismissScreen (global::Com.Privotix.Ads.IPrivotixAd p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAdListener']/method[@name='onPrivotixFailedToReceiveAd' and count(parameter)=2 and parameter[1][@type='com.privotix.ads.PrivotixAd'] and parameter[2][@type='com.privotix.ads.PrivotixAdRequest.PrivotixErrorCode']]"
		[Register ("onPrivotixFailedToReceiveAd", "(Lcom/privotix/ads/PrivotixAd;Lcom/privotix/ads/PrivotixAdRequest$PrivotixErrorCode;)V", "GetOnPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_Handler:Com.Privotix.Ads.IPrivotixAdListenerInvoker, Android.SDK.Dorlator")]
		void OnPrivotixFailedToReceiveAd (global::Com.Privotix.Ads.IPrivotixAd p0, global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAdListener']/method[@name='onPrivotixLeaveApplication' and count(parameter)=1 and parameter[1][@type='com.privotix.ads.PrivotixAd']]"
		[Register ("onPrivotixLeaveApplication", "(Lcom/privotix/ads/PrivotixAd;)V", "GetOnPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_Handler:Com.Privotix.Ads.IPrivotixAdListenerInvoker, Android.SDK.Dorlator")]
		void OnPrivotixLeaveApplication (global::Com.Privotix.Ads.IPrivotixAd p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAdListener']/method[@name='onPrivotixPresentScreen' and count(parameter)=1 and parameter[1][@type='com.privotix.ads.PrivotixAd']]"
		[Register ("onPrivotixPresentScreen", "(Lcom/privotix/ads/PrivotixAd;)V", "GetOnPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_Handler:Com.Privotix.Ads.IPrivotixAdListenerInvoker, Android.SDK.Dorlator")]
		void OnPrivotixPresentScreen (global::Com.Privotix.Ads.IPrivotixAd p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAdListener']/method[@name='onPrivotixReceiveAd' and count(parameter)=1 and parameter[1][@type='com.privotix.ads.PrivotixAd']]"
		[Register ("onPrivotixReceiveAd", "(Lcom/privotix/ads/PrivotixAd;)V", "GetOnPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_Handler:Com.Privotix.Ads.IPrivotixAdListenerInvoker, Android.SDK.Dorlator")]
		void OnPrivotixReceiveAd (global::Com.Privotix.Ads.IPrivotixAd p0);
	}
	public partial class PrivotixReceiveAdEventArgs : global::System.EventArgs {

		/// <summary>
		/// Carries the ad object from onPrivotixReceiveAd. No null check is made, so P0 returns
		/// exactly the reference that was passed in.
		/// </summary>
		public PrivotixReceiveAdEventArgs (global::Com.Privotix.Ads.IPrivotixAd p0)
		{
			this.p0 = p0;
		}

		global::Com.Privotix.Ads.IPrivotixAd p0;
		public global::Com.Privotix.Ads.IPrivotixAd P0 {
			get { return p0; }
		}
	}

	public partial class PrivotixFailedToReceiveAdEventArgs : global::System.EventArgs {

		/// <summary>
		/// Pairs the ad with the error code from onPrivotixFailedToReceiveAd. Both are stored as
		/// given and exposed read-only through P0 and P1.
		/// </summary>
		public PrivotixFailedToReceiveAdEventArgs (global::Com.Privotix.Ads.IPrivotixAd p0, global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Com.Privotix.Ads.IPrivotixAd p0;
		public global::Com.Privotix.Ads.IPrivotixAd P0 {
			get { return p0; }
		}

		global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p1;
		public global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode P1 {
			get { return p1; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/privotix/ads/PrivotixAdListenerImplementor")]
	internal sealed partial class IPrivotixAdListenerImplementor : global::Java.Lang.Object, IPrivotixAdListener {

		/// <summary>
		/// Object passed as the sender argument to every handler. Only the constructor sets it.
		/// </summary>
		object sender;

		/// <summary>
		/// StartCreateInstance obtains the new Java instance through the no-argument "()V"
		/// signature, and the base constructor takes over its local reference as Handle.
		/// FinishCreateInstance needs that Handle to complete construction, so the two calls must
		/// stay in this order.
		/// </summary>
		public IPrivotixAdListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/privotix/ads/PrivotixAdListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		/// <summary>
		/// Each event-raising callback reads exactly one of these fields. Leaving both null makes
		/// __IsEmpty return true.
		/// </summary>
		public EventHandler<PrivotixFailedToReceiveAdEventArgs> OnPrivotixFailedToReceiveAdHandler;
		public EventHandler<PrivotixReceiveAdEventArgs> OnPrivotixReceiveAdHandler;
#pragma warning restore 0649

		/// <summary>
		/// No event is raised for dismiss. Like the leave-application and present callbacks below,
		/// this call returns without any effect.
		/// </summary>
		public void OnPrivotixDismissScreen (global::Com.Privotix.Ads.IPrivotixAd p0)
		{
		}

		public void OnPrivotixFailedToReceiveAd (global::Com.Privotix.Ads.IPrivotixAd p0, global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p1)
		{
			// The field is copied to a local before the null test. If the field is cleared between
			// the test and the call, this avoids a NullReferenceException, and the handlers in the
			// copy still run.
			var __h = OnPrivotixFailedToReceiveAdHandler;
			if (__h != null)
				__h (sender, new PrivotixFailedToReceiveAdEventArgs (p0, p1));
		}

		public void OnPrivotixLeaveApplication (global::Com.Privotix.Ads.IPrivotixAd p0)
		{
		}

		public void OnPrivotixPresentScreen (global::Com.Privotix.Ads.IPrivotixAd p0)
		{
		}

		/// <summary>
		/// Example: with a handler set, Java's onPrivotixReceiveAd(ad) becomes one handler call
		/// with sender and a new PrivotixReceiveAdEventArgs(ad). With no handler set, no event args
		/// object is created.
		/// </summary>
		public void OnPrivotixReceiveAd (global::Com.Privotix.Ads.IPrivotixAd p0)
		{
			var __h = OnPrivotixReceiveAdHandler;
			if (__h != null)
				__h (sender, new PrivotixReceiveAdEventArgs (p0));
		}

		/// <summary>
		/// True only when neither handler is set. The argument must not be null, because its fields
		/// are read directly.
		/// </summary>
		internal static bool __IsEmpty (IPrivotixAdListenerImplementor value)
		{
			return value.OnPrivotixFailedToReceiveAdHandler == null && value.OnPrivotixReceiveAdHandler == null;
		}
	}
}
