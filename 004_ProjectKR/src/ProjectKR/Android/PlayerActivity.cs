/*
 * Runs a full-screen landscape video player on the Vitamio VideoView, with the activity itself
 * acting as listener for playback, buffering, info, error, seek and seek-bar events. OnCreate
 * wires the views and buttons, restores a saved part and position from App.account.playRecords,
 * picks the URL from App.playerVideo.files and starts playback; a one-second timer then keeps the
 * seek bar and time labels current until isRunning turns false. Taps toggle the controller
 * overlays and vertical drags change the music stream volume, with delayed hides guarded by the
 * LastHide and LastHideVoice tokens so only the latest request takes effect. OnPause saves the
 * part and position, OnResume reloads them, and completion or the next and previous buttons move
 * between parts. Much of the playback state is shared through static App fields such as
 * playerPartNow, playerVideo and debugPoint.
 */
using System;
using Android.App;
using Android.Content;
using IO.Galvifen.Vitamio;
using IO.Galvifen.Vitamio.Widget;
using Android.Widget;
using System.Collections.Generic;
using Android.Media;
using Android.Views;
using CommonLib;
using Android.OS;
using Android.Content.PM;
using Android.Net;
using MediaPlayer = IO.Galvifen.Vitamio.MediaPlayer;
using VideoView = IO.Galvifen.Vitamio.Widget.VideoView;

namespace ProjectKR.Android
{
    /// <summary>
    /// ConfigurationChanges lists orientation, keyboard and screen-size changes so Android hands
    /// them to the running activity instead of recreating it, which would rebuild the player and
    /// restart the stream; the screen is also fixed to landscape.
    /// </summary>
    [Activity(Label = "Player", Theme = "@android:style/Theme.Holo.NoActionBar.Fullscreen", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.SmallestScreenSize, ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Landscape)]
    public class PlayerActivity : Activity, MediaPlayer.IOnBufferingUpdateListener,MediaPlayer.IOnInfoListener,
        SeekBar.IOnSeekBarChangeListener, 
        MediaPlayer.IOnCompletionListener, 
        MediaPlayer.IOnVideoSizeChangedListener, 
        MediaPlayer.IOnErrorListener, MediaPlayer.IOnPreparedListener, MediaPlayer.IOnSeekCompleteListener
    {
        private VideoView mVideoView;
      
        /// <summary>
        /// These views and the audio manager are static so the static onVolumeSlide, called from
        /// the nested gesture listener that holds no activity reference, can reach them; each
        /// OnCreate reassigns them.
        /// </summary>
        private static View mVolumeBrightnessLayout;
        private static ImageView mOperationBg;
        private static ImageView mOperationPercent;
        private View mLoadingView;
        private TextView mLoadingText;
        private static TextView mVolumeText;
        private static AudioManager mAudioManager;
        private GestureDetector mGestureDetector;
      

        /// <summary>
        /// While true, OnTouchEvent skips gesture and tap handling, so the overlays stay hidden
        /// until the unlock button clears it.
        /// </summary>
        private bool isLock;
        private static ImageButton prevBtn, nextBtn, playBtn,backBtn,lockBtn,unlockBtn,sizeBtn;

        /// <summary>
        /// Returned by UpdateCallBack; the timer started in OnCreate repeats while this is true,
        /// and OnDestroy sets it false to end the timer.
        /// </summary>
        private bool isRunning = true;
        private static SeekBar bar;
        /// <summary>
        /// Last duration in milliseconds read by UpdateCallBack; OnStopTrackingTouch converts
        /// seek-bar progress with it, so it stays 0 until UpdateCallBack has run with the controls
        /// visible.
        /// </summary>
        private long mDuration;
        /// <summary>
        /// Set when buffering pauses an active playback, so the buffering-end event restarts it.
        /// </summary>
        private bool needResume = false;
        /// <summary>
        /// Latest buffer percentage and download rate, in kb/s from the info event's extra value,
        /// which OnInfo and OnBufferingUpdate combine into the loading text.
        /// </summary>
        private int percent = 0;
        private int rate = 0;        

        private static View mNextLayout, mTopLayout, mBottomLayout;
        private TextView mTitle;
        private TextView mMaxLenText, mNowText;
      
        private static int mMaxVolume;

        /// <summary>
        /// Checked at buffering end; while true, playback is not resumed there.
        /// </summary>
        private bool isShowingVideoAd = false;
        private bool isHaveShowed = false;

        /// <summary>
        /// Layout mode passed to SetVideoLayout; the size button cycles it 0, 1, 2, 0, so from the
        /// initial 2 the first press gives 0.
        /// </summary>
        private int layoutType = 2;

        private bool isError = false;

        /// <summary>
        /// Set on the first OnPrepared that has App.root, after the full-screen ad is preloaded;
        /// OnDestroy opens that ad only when this is true.
        /// </summary>
        private bool isAdReady = false;

        /// <summary>
        /// Millisecond position to resume at; OnPrepared seeks to it once and resets it to 0, and
        /// part changes clear it so a new part starts from the beginning.
        /// </summary>
        private long oldPosition = 0;

        /// <summary>
        /// URL chosen in OnCreate, also quoted in error reports; startPlayer's parameter of the
        /// same name shadows it, so a redirect resolved there does not change this field.
        /// </summary>
        private string playUrl = string.Empty;

        /// <summary>
        /// Tokens for pending delayed hides: each request stores a fresh random value and the
        /// delayed task hides only if the token still matches, so an older timer cannot hide
        /// overlays shown later. Since the random values lie in 1..998, setting -1 cancels any
        /// pending hide.
        /// </summary>
        private int LastHide = -1;
        private int LastHideVoice = -1;
     
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlayerActivity()
        {
        }

        /// <summary>
        /// 生成
        /// </summary>
        /// <param name="bundle">Bundle.</param>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // App.isPlaying is raised before the library check and lowered again in OnDestroy.
            App.isPlaying = true;
            // If the Vitamio libraries are not ready the method returns with no layout, leaving
            // mVideoView and mGestureDetector null; the null checks in OnTouchEvent, OnPause,
            // OnResume and OnDestroy then skip their work.
            if (!LibsChecker.CheckVitamioLibs(this))
            {
                return;
            }
            SetContentView(Resource.Layout.VideoPlayer);
            mVideoView = FindViewById<VideoView>(Resource.Id.surface_view);
          
            mVolumeBrightnessLayout = FindViewById(Resource.Id.operation_volume_brightness);
            mNextLayout = FindViewById(Resource.Id.nextLayout);
            mTopLayout = FindViewById(Resource.Id.topLayout);
            mOperationBg = (ImageView)FindViewById(Resource.Id.operation_bg);
            mLoadingText = (TextView)FindViewById(Resource.Id.loadText);
            mVolumeText = (TextView)FindViewById(Resource.Id.operation_volume_brightness_message);
            mMaxLenText = (TextView)FindViewById(Resource.Id.maxlenText);
            mNowText = (TextView)FindViewById(Resource.Id.nowText);
            mTitle = (TextView)FindViewById(Resource.Id.titleText);
            mLoadingView = FindViewById(Resource.Id.loadingView);
            prevBtn = (ImageButton)FindViewById(Resource.Id.prevBtn);
            nextBtn = (ImageButton)FindViewById(Resource.Id.nextBtn);
            playBtn = (ImageButton)FindViewById(Resource.Id.playBtn);
            backBtn = (ImageButton)FindViewById(Resource.Id.backBtn);
            sizeBtn = (ImageButton)FindViewById(Resource.Id.sizeBtn);
            lockBtn = (ImageButton)FindViewById(Resource.Id.videolockBtn);
            unlockBtn = (ImageButton)FindViewById(Resource.Id.videoglockBtn);
            // The unlock button appears only while the screen is locked; BringToFront keeps it and
            // the overlays above the video surface.
            unlockBtn.Visibility = ViewStates.Invisible;
            unlockBtn.BringToFront();

            mNextLayout.BringToFront();
            mTopLayout.BringToFront();
            mVolumeBrightnessLayout.BringToFront();
            mLoadingView.BringToFront();
         
            
            bar = (SeekBar)FindViewById(Resource.Id.seekbar);
            bar.SetOnSeekBarChangeListener(this);



            prevBtn.Click += delegate
            {
                PlayPrev();
            };
            nextBtn.Click += delegate
            {
                PlayNext();
            };
            playBtn.Click += delegate
            {
                // The play button toggles: pause when playing, otherwise resume the current source
                // without setting a new one.
                if (isPlaying())
                    stopPlayer();
                else
                    startPlayer();
            };
            backBtn.Click += delegate
            {
                Finish();
            };

            lockBtn.Click += delegate
            {
                // Locking hides every overlay and shows only the unlock button; the delayed hide
                // still runs but finds them already hidden.
                isLock = true;

                mNextLayout.Visibility = ViewStates.Invisible;
                mTopLayout.Visibility = ViewStates.Invisible;
                mVolumeBrightnessLayout.Visibility = ViewStates.Invisible;

                unlockBtn.Visibility = ViewStates.Visible;

                // A new token from a GUID-seeded Random replaces any pending hide.
                LastHide = new Random(Guid.NewGuid().GetHashCode()).Next(1, 999);
                delayHideController(LastHide);
            };

            sizeBtn.Click += delegate
            {
                layoutType++;
                if (layoutType > 2)
                    layoutType = 0;

                mVideoView.SetVideoLayout(layoutType, 0);
            };

            unlockBtn.Click += delegate
            {
                // Unlocking shows the controller bars without scheduling a new hide of its own.
                isLock = false;
                mNextLayout.Visibility = ViewStates.Visible;
                mTopLayout.Visibility = ViewStates.Visible;
                unlockBtn.Visibility = ViewStates.Invisible;
            };

            mVideoView.Holder.SetFormat(global::Android.Graphics.Format.Rgbx8888);
            // The activity registers itself for completion, seek, info, prepared, buffering and
            // error callbacks.
            mVideoView.SetOnCompletionListener(this);
            mVideoView.SetOnSeekCompleteListener(this);
            mVideoView.SetOnInfoListener(this);
            mVideoView.SetOnPreparedListener(this);
            mVideoView.SetOnBufferingUpdateListener(this);
            mVideoView.SetOnErrorListener(this);

            mAudioManager = (AudioManager)GetSystemService(Context.AudioService);
            // The music stream's maximum volume is cached for onVolumeSlide, which scales the drag
            // fraction into volume steps with it.
            mMaxVolume = mAudioManager.GetStreamMaxVolume(global::Android.Media.Stream.Music);



            //恢復上次進度
            if (App.account.playRecords.ContainsKey(App.DetailCodeNow + App.playerSourceCnt + App.playerEP.ToString()))
            {
                // Records are keyed by App.DetailCodeNow, App.playerSourceCnt and App.playerEP
                // joined as strings, with values in the part*positionMs form that OnPause writes;
                // for example "2*63000" resumes the third part at 63 seconds. A value without '*'
                // is ignored.
                var record = App.account.playRecords[App.DetailCodeNow + App.playerSourceCnt + App.playerEP.ToString()];
                if (record.IndexOf("*") >= 0)
                {
                    var records = record.Split('*');
                    App.playerPartNow = Convert.ToInt32(records[0]);
                    oldPosition = Convert.ToInt32(records[1]);
                }
            }
           

            //Play URL
            playUrl = string.Empty;
            // A saved part index past the end of the file list falls back to the first part.
            if (App.playerPartNow >= App.playerVideo.files.Count)
                App.playerPartNow = 0;
                
            // When the part has no furl the URL stays string.Empty, which ShowError then reports
            // before closing the activity.
            if(App.playerVideo != null && App.playerVideo.files[App.playerPartNow].furl != null)
                playUrl = App.playerVideo.files[App.playerPartNow].furl;

            if (playUrl == string.Empty)
            {
                ShowError("Empty url.");
                return;
            }

            App.playerStartTime = Utility.GetTimeNow();

            mVideoView.RequestFocus();
            // The gesture detector exists only once a URL was found; until then OnTouchEvent falls
            // back to the base handler.
            mGestureDetector = new global::Android.Views.GestureDetector(this, new MyGestureListener());

            RequestedOrientation = ScreenOrientation.Landscape;
            // Passing the URL makes startPlayer set the video source; later calls without an
            // argument only resume the current source.
            startPlayer(playUrl);


            // The timer repeats every second while the callback returns true, that is until
            // OnDestroy clears isRunning.
            Xamarin.Forms.Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                return UpdateCallBack();
            });

            //Keep screen always light.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);


			//Release banner && refresh forms.
			if(App.root != null)
            {
                // While the player is open the detail page is reset and its banner released;
                // OnDestroy reloads the banner.
                App.root.detailPage.Reset();
				if (App.root.detailPage.banner != null)
				{
					App.root.detailPage.banner.Release();
				}
			}
            


        }

        /// <summary>
        /// Refreshes the seek bar and time labels only while the controller bar is visible, and
        /// returns isRunning so the timer knows whether to continue. Exceptions are logged and
        /// swallowed, so one failed read does not end the timer.
        /// </summary>
        private bool UpdateCallBack()
        {
            try
            {
                if (mNextLayout.Visibility == ViewStates.Visible)
                {
                    var position = mVideoView.CurrentPosition;
                    var duration = mVideoView.Duration;
                    if (duration > 0)
                    {
                        // Progress uses a 0..1000 scale: at 90,000 ms of a 3,600,000 ms video,
                        // 1000 * 90000 / 3600000 = 25. Multiplying before dividing keeps precision
                        // that integer division would lose, and the duration check avoids dividing
                        // by zero.
                        long pos = 1000L * position / duration;
                        bar.Progress = (int)pos;
                    }
                    var percent = mVideoView.BufferPercentage;
                    // The buffer percentage is scaled by 10 to the same 0..1000 scale, so 45%
                    // becomes 450.
                    bar.SecondaryProgress = percent * 10;

                    mDuration = duration;

                    var tsNow = TimeSpan.FromMilliseconds(position);
                    // Times format as hh:mm:ss with two-digit fields, so 3,725,000 ms reads
                    // 01:02:05; TimeSpan.Hours excludes whole days, so lengths of 24 hours or more
                    // wrap.
                    var strNow = string.Format("{0:D2}:{1:D2}:{2:D2}", tsNow.Hours, tsNow.Minutes, tsNow.Seconds);
                    mNowText.Text = strNow;

                    var tsMax = TimeSpan.FromMilliseconds(duration);
                    var strMax = string.Format("{0:D2}:{1:D2}:{2:D2}", tsMax.Hours, tsMax.Minutes, tsMax.Seconds);
                    mMaxLenText.Text = strMax;
                }


            }
            catch (Exception e)
            {
                Console.WriteLine("[INFO]" + e.Message);
            }
            return isRunning;
        }        


        /// <summary>
        /// Hides the controller and volume overlays after five seconds unless LastHide has since
        /// been replaced by a newer token or reset to -1 by ShowError, OnError or OnCompletion. The
        /// wait runs in a thread-pool task, so the view change is posted back to the main thread.
        /// </summary>
        private void delayHideController(int rand)
        {
            System.Threading.Tasks.Task.Factory.StartNew(async () =>
            {
                await System.Threading.Tasks.Task.Delay(5000);
                if (LastHide == rand)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        mNextLayout.Visibility = ViewStates.Invisible;
                        mTopLayout.Visibility = ViewStates.Invisible;
                        mVolumeBrightnessLayout.Visibility = ViewStates.Invisible;
                    });

                }

            });
        }

        /// <summary>
        /// Same token scheme as delayHideController with a 1.5 second delay, hiding only the volume
        /// overlay after a drag ends.
        /// </summary>
        private void delayHideVoice(int rand)
        {
            System.Threading.Tasks.Task.Factory.StartNew(async () =>
            {
                await System.Threading.Tasks.Task.Delay(1500);
                if (LastHideVoice == rand)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        mVolumeBrightnessLayout.Visibility = ViewStates.Invisible;
                    });

                }
                
            });
        }


        #region virtual

        /// <summary>
        /// While locked, every touch goes straight to the base handler. Otherwise the gesture
        /// detector sees the event first and, if it reports it handled, nothing more happens here;
        /// a raw Down toggles the overlays and an Up ends a volume drag.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {


            if (!isLock)
            {
                if (mGestureDetector == null)
                    return base.OnTouchEvent(e);

                if (mGestureDetector.OnTouchEvent(e))
                    return true;

                switch (e.Action & MotionEventActions.Mask)
                {
                    case MotionEventActions.Up:
                        // Resetting to -1 makes the next drag read the current stream volume as
                        // its base again instead of reusing the start of the previous drag.
                        mVolume = -1;


                        LastHideVoice = new Random(Guid.NewGuid().GetHashCode()).Next(1, 999);
                        delayHideVoice(LastHideVoice);

                      
                        break;
                    case MotionEventActions.Down:
                        // Down toggles: hidden controls are shown with a five-second hide
                        // scheduled, visible ones are hidden along with the volume overlay.
                        // Nothing happens when App.playerVideo is null.
                        if (App.playerVideo != null)
                        {
                            if (mNextLayout.Visibility != ViewStates.Visible)
                            {
                                mNextLayout.Visibility = ViewStates.Visible;
                                mTopLayout.Visibility = ViewStates.Visible;

                                LastHide = new Random(Guid.NewGuid().GetHashCode()).Next(1, 999);
                                delayHideController(LastHide);
                            }
                            else
                            {
                                mNextLayout.Visibility = ViewStates.Invisible;
                                mTopLayout.Visibility = ViewStates.Invisible;
                                mVolumeBrightnessLayout.Visibility = ViewStates.Invisible;

                            }
                        }
                            
                        break;
                }
            }
        

            return base.OnTouchEvent(e);
        }

        /// <summary>
        /// Stream volume at the start of the current drag, or -1 between drags.
        /// </summary>
        private static int mVolume = -1;
        /// <summary>
        /// Sets the music volume from the drag fraction measured since the drag began, added to the
        /// volume captured at its start, so repeated scroll events do not pile up. With max 15,
        /// start 5 and percent 0.4, index = (int)6.0 + 5 = 11, shown as Vol: 73%. The int cast
        /// truncates toward zero, so -0.3 * 15 = -4.5 becomes -4.
        /// </summary>
        public static void onVolumeSlide(float percent)
        {

            if (mVolume == -1)
            {
                // The first call of a drag captures the base volume, sets the volume icon and
                // shows the overlay.
                mVolume = mAudioManager.GetStreamVolume(global::Android.Media.Stream.Music);
                if (mVolume < 0)
                    mVolume = 0;
                mOperationBg.SetImageResource(Resource.Drawable.video_volumn_bg);
                mVolumeBrightnessLayout.Visibility = ViewStates.Visible;
            }

            var index = (int)(percent * mMaxVolume) + mVolume;
            // The index is clamped to 0..mMaxVolume before it is applied.
            if (index > mMaxVolume)
                index = mMaxVolume;
            else if (index < 0)
                index = 0;


            // change volume by setting index
            mAudioManager.SetStreamVolume(global::Android.Media.Stream.Music, index, 0);

            var volPercent = (double)index / mMaxVolume * 100f;
            volPercent = System.Math.Round(volPercent, 0);
            mVolumeText.Text = "Vol: " + volPercent + "%";




        }

        /// <summary>
        /// Listener that acts only on scrolls, turning them into volume changes; it holds no
        /// activity reference, which is why onVolumeSlide and the state it uses are static.
        /// </summary>
        private class MyGestureListener : GestureDetector.SimpleOnGestureListener
        {
            public MyGestureListener() {}

            public override bool OnDoubleTap(MotionEvent e)
            {
                return base.OnDoubleTap(e);
            }

            public override bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
            {
                // e1 is the drag's starting event and e2 the current one, so the fraction is the
                // total vertical distance since the drag began divided by the App.PageHeight
                // value: dragging up 100 px against 400 gives 0.25, a quarter of max volume above
                // the start. Moving down gives a negative fraction and lowers the volume;
                // horizontal movement does not affect the result.
                var xPos = e1.GetX();
                var yPos = e1.GetY();

                var yTouch = (int)e2.GetY();
                var height = Convert.ToInt32(App.PageWidth);
                var width = Convert.ToInt32(App.PageHeight);
                onVolumeSlide(((float)yPos - yTouch) / width);
                return base.OnScroll(e1, e2, distanceX, distanceY);
            }
        }

        #endregion


        #region Player Action

        /// <summary>
        /// ShowError
        /// </summary>
        /// <param name="message">message.</param>
        public void ShowError(string message)
        {

            // Shows the message, pauses playback, cancels pending overlay hides by setting both
            // tokens to -1 and closes the activity.
            Toast.MakeText(this, "Video format error(" + message + ")\nTry again or pick another source.", ToastLength.Long).Show();

            this.stopPlayer();
            LastHideVoice = LastHide = -1;
            isError = true;
            Finish();
        }


        /// <summary>
        /// Pauses rather than stops, so startPlayer without a URL can resume at the same position;
        /// the button returns to the play icon.
        /// </summary>
        private void stopPlayer()
        {
            if (mVideoView != null)
            {
                mVideoView.Pause();


                playBtn.SetImageResource(Resource.Drawable.btn_playerplay);

            }
        }

        /// <summary>
        /// With a URL, sets the video source first; in both cases it then starts playback,
        /// refreshes the title and controls and shows the stop icon. Each step writes
        /// App.debugPoint, so the error report sent from the catch shows how far it got.
        /// </summary>
        private void startPlayer(string playUrl = null)
        {
            try
            {
                if (mVideoView != null)
                {
                    App.debugPoint = 100000;

                    if(playUrl != null)
                    {
                        App.debugPoint = 100001;
                        // A URL with this substring is first resolved through a redirect lookup; a
                        // null or empty result keeps the original, and this other substring is
                        // stripped from the resolved URL.
                        if (playUrl.IndexOf("g3.le") >= 0)
                        {
                            App.debugPoint = 100002;
                            var url = WebIO.shared.GetRedirectUrl(playUrl);
                            if (url != null && url != string.Empty)
                            {
                                App.debugPoint = 100003;
                                if (url.IndexOf("letv.mycpis.com/") >= 0)
                                    url = url.Replace("letv.mycpis.com/", string.Empty);
                                playUrl = url;
                            }
                        }

                        App.debugPoint = 100004;
                        // A URL containing http goes through SetVideoURI with optional extra
                        // headers; anything else is passed to SetVideoPath as it is.
                        if (playUrl.IndexOf("http") >= 0)
                        {

                            App.debugPoint = 100005;
                            Dictionary<string, string> headers = new Dictionary<string, string>();
                            var headerAdd = string.Empty;
                            if (App.playerVideo.quality != null && App.playerVideo.quality != string.Empty)
                            {
                                if (App.playerVideo.quality.IndexOf("headers=") >= 0)
                                {
                                    var headerOrg = App.playerVideo.quality.Replace("headers=", string.Empty);
                                    if (headerOrg != null && headerOrg.Length > 1)
                                    {
                                        var headerArray = headerOrg.Split('|');
                                        for (int i = 0; i < headerArray.Length; i++)
                                        {
                                            if (headerArray[i].Length > 1)
                                            {
                                                headerAdd += headerArray[i] + "\r\n";
                                            }
                                        }
                                    }

                                    if (headerAdd.Length > 1)
                                        headers["headers"] = headerAdd;
                                }

                            }
                            if (headers.Count > 0)
                                mVideoView.SetVideoURI(global::Android.Net.Uri.Parse(playUrl), headers);
                            else
                                mVideoView.SetVideoURI(global::Android.Net.Uri.Parse(playUrl));
                        }
                        else
                        {
                            App.debugPoint = 100006;
                            mVideoView.SetVideoPath(playUrl);
                        }

                    }

                    App.debugPoint = 100007;
                    mVideoView.Start();


                    App.debugPoint = 100009;
                    // The part number is shown one-based: index 0 of 3 files reads Part:1 / 3.
                    mTitle.Text = App.playerTitle + " - Part:" + (App.playerPartNow + 1) + " / " + App.playerVideo.files.Count + string.Empty;

              
                    App.debugPoint = 100010;
                    // Refreshes the seek bar and time labels right away instead of waiting for the
                    // next timer tick.
                    UpdateCallBack();

                    App.debugPoint = 100011;
                    playBtn.SetImageResource(Resource.Drawable.btn_playerstop);

               

                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[INFO]" + e.Message);
                // The report carries the last debugPoint, the exception message and the URL as
                // given to this call.
                WebIO.shared.sendError("debugPoint="+App.debugPoint+"&error=VideoPlay_" + e.Message + "_" + playUrl);
            }
        }

        private bool isPlaying()
        {
            return mVideoView != null && mVideoView.IsPlaying;
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnPause()
        {
            if (mVideoView != null)
            {
                // Writes the current part and position back in part*position form, but only for a
                // key that already exists, then pauses.
                if (App.account.playRecords.ContainsKey(App.DetailCodeNow + App.playerSourceCnt + App.playerEP.ToString()))
                    App.account.playRecords[App.DetailCodeNow + App.playerSourceCnt + App.playerEP.ToString()] = App.playerPartNow + "*" + mVideoView.CurrentPosition;


                stopPlayer();
            }
                

            base.OnPause();
        }

        protected override void OnResume()
        {
            
            
            base.OnResume();

            // Only when the player exists and is not playing, this reloads the saved part and
            // position and resumes the current source without a URL; oldPosition is read only in
            // OnPrepared.
            if (mVideoView != null && mVideoView.IsPlaying == false)
            {
                //恢復上次進度
                if (App.account.playRecords.ContainsKey(App.DetailCodeNow + App.playerSourceCnt + App.playerEP.ToString()))
                {
                    var record = App.account.playRecords[App.DetailCodeNow + App.playerSourceCnt + App.playerEP.ToString()];
                    if (record.IndexOf("*") >= 0)
                    {
                        var records = record.Split('*');
                        App.playerPartNow = Convert.ToInt32(records[0]);
                        oldPosition = Convert.ToInt32(records[1]);
                    }
                }

                startPlayer();
            }
               

        }

        protected override void OnDestroy()
        {
            // Clears App.isPlaying, stops playback, lets the detail page reload its banner, and
            // clears isRunning so the next timer tick returns false and stops.
            App.isPlaying = false;

            if (mVideoView != null && isPlaying())
                mVideoView.StopPlayback();

            if (mVideoView != null && App.root != null && App.root.detailPage.banner != null)
                App.root.detailPage.banner.Reload();

            isRunning = false;

            base.OnDestroy();

            // The full-screen ad preloaded in OnPrepared is opened only after the base teardown,
            // and only if that preload happened.
            if (isAdReady && App.root != null)
            {
                App.OpenFullScreenAdEx();
            }
            
        }

        public  void PlayPrev()
        {
            // Moves back only when there are several parts and the current one is not the first;
            // oldPosition is cleared so the previous part starts at 0.
            if(App.playerVideo != null && App.playerVideo.files.Count > 1 && App.playerPartNow > 0)
            {
                Toast.MakeText(this, "Play previous part", ToastLength.Short).Show();
                App.playerPartNow = App.playerPartNow - 1;
                oldPosition = 0;
                startPlayer(App.playerVideo.files[App.playerPartNow].furl);
            }
        }

        public bool PlayNext()
        {
            try
            {
                //Remove old playrecords.
                if (App.account.playRecords.ContainsKey(App.DetailCodeNow + App.playerSourceCnt + App.playerEP.ToString()))
                    App.account.playRecords.Remove(App.DetailCodeNow + App.playerSourceCnt + App.playerEP.ToString());
            }
            catch(Exception e)
            {
                Console.WriteLine("[INFO]Play Next Error:" + e.Message);
            }
			


			// Advances only when another part exists and App.root is set: with 3 files and part
			// index 2, 2 + 1 < 3 fails and false is returned, which makes OnCompletion close the
			// player.
			if (App.playerVideo != null && App.playerVideo.files.Count > 1 && App.playerPartNow +1 < App.playerVideo.files.Count && App.root != null)
			{
                Toast.MakeText(this, "Play next Part", ToastLength.Short).Show();
                App.playerPartNow = App.playerPartNow + 1;
                oldPosition = 0;
                startPlayer(App.playerVideo.files[App.playerPartNow].furl);
                return true;
			}
            return false;
        }

        #endregion


        #region progress event
        
        public void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {
            
        }

        public void OnStartTrackingTouch(SeekBar seekBar)
        {
           
        }

        /// <summary>
        /// Seeking happens only when the user lets go of the thumb; the progress and start-tracking
        /// callbacks do nothing.
        /// </summary>
        public void OnStopTrackingTouch(SeekBar seekBar)
        {
            try
            {
                App.debugPoint = 110000;
                var progress = seekBar.Progress;
                App.debugPoint = 110001;
                // Maps 0..1000 progress back to milliseconds with mDuration: progress 250 of a
                // 3,600,000 ms video seeks to 900,000 ms. A result past the player's own duration
                // is pulled to one millisecond before the end.
                long seek = mDuration * progress / 1000L;

                if (seek > mVideoView.Duration)
                    seek = mVideoView.Duration-1;

                App.debugPoint = 110002;

                mVideoView.SeekTo(seek);

                App.debugPoint = 110003;

            }
            catch (Exception e)
            {
                Console.WriteLine("[INFO]"+e.Message);
                WebIO.shared.sendError("debugPoint=" + App.debugPoint + "&error=OnStopTrackingTouch_" + e.Message + "_" + playUrl);
            }
            
        }

        public void OnSeekComplete(MediaPlayer mp)
        {
            var position = mVideoView.CurrentPosition;
            
        }
        #endregion

        #region OnCompletion
        public void OnCompletion(MediaPlayer mp)
        {
            try
            {
				// A finished play is counted in App.account.playCnt only when App.root exists; any
				// exception is logged and playback still moves on.
				if (App.root != null)
				{

					App.account.playCnt++;
				}
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
            }
        
            // When no next part is left, pending hides are cancelled and the player closes.
            bool isNext=PlayNext();
            if(!isNext){
                LastHideVoice = LastHide = -1;
                Finish();
            }
        }
        #endregion

        #region OnInfo
        public bool OnInfo(MediaPlayer mp, int what, int extra)
        {
            // Buffering start pauses an active playback, remembers to resume and shows the loading
            // view; buffering end resumes unless a video ad is showing and hides it; rate changes
            // update the text. Returns true for every code.
            switch (what)
            {
                case MediaPlayer.MediaInfoBufferingStart:
                    if (isPlaying())
                    {
                        
                        stopPlayer();
                        needResume = true;
                    }
                    // The loading text combines the last known rate and percent, for example
                    // Caching 350 kb/s 40%.
                    mLoadingText.Text = "Caching " + rate + " kb/s " + percent + "%";
                    mLoadingView.Visibility = ViewStates.Visible;
                    
                    break;
                case MediaPlayer.MediaInfoBufferingEnd:

					if (needResume && !isShowingVideoAd)
					{
						startPlayer();
						
					}

					mLoadingView.Visibility = ViewStates.Invisible;

                 
                    break;
                case MediaPlayer.MediaInfoDownloadRateChanged:
                  

                    rate = extra;
                    mLoadingText.Text = "Caching " + rate + " kb/s " + percent + "%";
                   

                    break;
            }
            return true;
        }
        #endregion

        #region OnPrepared
        public void OnPrepared(MediaPlayer mp)
        {
           
            // Runs once a source is ready: updates the title, seeks once to a restored position,
            // refreshes the controls, and on the first prepare with App.root set preloads the
            // full-screen ad.
            mTitle.Text = App.playerTitle + " - Part:" + (App.playerPartNow + 1) + " / " + App.playerVideo.files.Count + string.Empty;

     
            if (oldPosition != 0)
            {
                mVideoView.SeekTo(oldPosition);

                Toast.MakeText(this, "Continue last position", ToastLength.Short).Show();
                // Clearing the position after the seek keeps later prepares of other parts
                // starting from the beginning.
                oldPosition = 0;
            }

            UpdateCallBack();

			if (!isAdReady && App.root != null)
			{
                isAdReady = true;
                App.PreloadFullScreenAdEx(false);
			}
		   

        }
        #endregion

        #region OnBufferingUpdate
        public void OnBufferingUpdate(MediaPlayer mp, int _percent)
        {
            // Only the stored percent and the loading text change; the loading view's visibility
            // is left to OnInfo.
            percent = _percent;
			mLoadingText.Text = "Caching " + rate + " kb/s " + percent + "%";
		}
        #endregion

        #region OnVideoSizeChanged
        public void OnVideoSizeChanged(MediaPlayer mp, int width, int height)
        {


        }
        #endregion

        #region  OnError
        public bool OnError(MediaPlayer mp, int whatError, int extra)
        {
            // Every code takes the same path: a toast with the code, an error report with title,
            // source, last rate and URL, cancelled hides, and Finish; the cases differ only in
            // which code they match.
            switch (whatError)
            {
                case MediaPlayer.MediaErrorUnknown:
                    Toast.MakeText(this, "Video format error(" + whatError + ")\nTry again or pick another source.", ToastLength.Long).Show();
                    WebIO.shared.sendError("videoerror=InvalidVideo(" + whatError + ")_" + App.playerTitle + "&sourcename=" + App.playerSource + "&speed=" + rate + "kb&url=" + playUrl);
					LastHideVoice = LastHide = -1;
                    isError = true;
                    Finish();
                    break;
                case MediaPlayer.MediaErrorServerDied:
                    Toast.MakeText(this, "Video format error(" + whatError + ")\nTry again or pick another source.", ToastLength.Long).Show();
                    WebIO.shared.sendError("videoerror=InvalidVideo(" + whatError + ")_" + App.playerTitle + "&sourcename=" + App.playerSource + "&speed=" + rate + "kb&url=" + playUrl);
					LastHideVoice = LastHide = -1;
                    isError = true;
                    Finish();
                    break;
                case MediaPlayer.MediaErrorNotValidForProgressivePlayback:
                    Toast.MakeText(this, "Video format error(" + whatError + ")\nTry again or pick another source.", ToastLength.Long).Show();
                    WebIO.shared.sendError("videoerror=InvalidVideo(" + whatError + ")_" + App.playerTitle + "&sourcename=" + App.playerSource + "&speed=" + rate + "kb&url=" + playUrl);
					LastHideVoice = LastHide = -1;
					isError = true;
					Finish();
					break;
                default:
                    Toast.MakeText(this, "Video format error(" + whatError + ")\nTry again or pick another source.", ToastLength.Long).Show();
                    WebIO.shared.sendError("videoerror=InvalidVideo(" + whatError + ")_" + App.playerTitle + "&sourcename=" + App.playerSource + "&speed=" + rate + "kb&url=" + playUrl);
					LastHideVoice = LastHide = -1;
					isError = true;
					Finish();
                    break;
            }

            // Returning true marks the error as handled, so the player does not go on to
            // OnCompletion and start the next part.
            return true;
        }
        #endregion
    }
}
