/*
 * Adapts the Google Mobile Ads AdListener callbacks to two parameterless delegates, AdLoaded and
 * AdLoadFailed. Each is invoked after the base handler runs, and only when assigned.
 */
using Android.OS;
using Android.Gms.Ads;

namespace BriroVel.Android
{
    public class adlistener: AdListener
    {

        public adlistener()
        {
        }

        public AdLoadedEvent AdLoaded { get; set; }

        public AdLoadFailedEvent AdLoadFailed { get; set; }

        public override void OnAdLoaded()
        {
            base.OnAdLoaded();
            if (this.AdLoaded != null) {
                this.AdLoaded();
            }
        }

        public override void OnAdFailedToLoad(int errorCode)
        {
            // The error code goes only to the base class, so AdLoadFailed subscribers never see
            // it.
            base.OnAdFailedToLoad(errorCode);
            if (this.AdLoadFailed != null) {
                this.AdLoadFailed();
            }
        }

        public delegate void AdLoadedEvent();

        public delegate void AdLoadFailedEvent();

    }

}
