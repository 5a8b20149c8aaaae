/*
 * Plays one of six bundled raw video clips in a VideoView on a portrait-only main screen,
 * alongside a banner ad, occasional full-page ads, a store link and a share action. OnCreate looks
 * up the views, initializes the ads SDK and loads the banner, then wires each song button to a
 * handler that builds an android.resource URI for its clip, starts playback and shows the media
 * controls. A click counter local to OnCreate is captured by all six song handlers and decides
 * when ShowInterstitial runs.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.Net;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using garrarex.AdMob;

namespace garrarex
{
    /// <summary>
    /// Launcher entry point, fixed to portrait orientation.
    /// </summary>
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Banner ad, loaded once in OnCreate and requested again by the b2 and b5 handlers.
        /// </summary>
        protected AdView adView;
        private Button b1;
        private Button b2;
        private Button b3;
        private Button b4;
        private Button b5;
        private Button b6;
        private ImageButton apps;
        private ImageButton shareButton;
        private MediaController control;
        private VideoView video;
        private int chk;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);
            adView = FindViewById<AdView>(Resource.Id.adView);
            b1 = FindViewById<Button>(Resource.Id.one_song);
            b2 = FindViewById<Button>(Resource.Id.two_song);
            b3 = FindViewById<Button>(Resource.Id.three_song);
            b4 = FindViewById<Button>(Resource.Id.four_song);
            b5 = FindViewById<Button>(Resource.Id.five_song);
            b6 = FindViewById<Button>(Resource.Id.six_song);
            shareButton = FindViewById<ImageButton>(Resource.Id.shear);
            apps = FindViewById<ImageButton>(Resource.Id.apss);
            chk = 0;
            video = FindViewById<VideoView>(Resource.Id.videoview);
            // The android.resource scheme followed by the package name and a raw resource id
            // addresses a clip packaged in the app, so no file path or network is needed.
            Uri uri = Uri.Parse("android.resource://" + Application.PackageName + "/" + Resource.Raw.motharof);
            // Shared click counter: each lambda below captures this same variable, so clicks on
            // different buttons add to one count for the life of the activity.
            int i = 0;
            // The SDK is initialized before the first LoadAd call.
            MobileAds.Initialize(this.ApplicationContext, "ca-app-pub-0000000000000000~0000000000");
            AdRequest adRequest = new AdRequest.Builder().Build();
            adView.LoadAd(adRequest);
            // Passing true enables the controller's fast-forward and rewind buttons.
            control = new MediaController(this, true);
            video.SetMediaController(control);
            video.SetBackgroundResource(Resource.Drawable.figure);
            // Each song handler swaps the video source, restarts playback and shows the controls,
            // so a click interrupts whatever clip was playing.
            b1.Click += delegate
            {
                uri = Uri.Parse("android.resource://" + Application.PackageName + "/" +
                                Resource.Raw.motharof);
                video.SetVideoURI(uri);
                video.Start();
                control.Show();
                i++;
                // Even counts trigger a full-page ad: a first click makes i 1 and shows none, a
                // second click makes i 2 and shows one.
                if (i % 2 == 0)
                {
                    ShowInterstitial();
                }
            };

            b2.Click += delegate
            {
                uri = Uri.Parse("android.resource://" + Application.PackageName + "/" +
                                Resource.Raw.mahgrav);
                video.SetVideoURI(uri);
                video.Start();
                control.Show();
                i++;
                if (i % 2 == 0)
                {
                    ShowInterstitial();
                }
                // Requests a fresh banner, reusing the AdRequest built in OnCreate.
                adView.LoadAd(adRequest);
            };
            b3.Click += delegate
            {
                uri = Uri.Parse("android.resource://" + Application.PackageName + "/" +
                                Resource.Raw.rehemna);
                video.SetVideoURI(uri);
                video.Start();
                control.Show();
                i++;
                if (i % 2 == 0)
                {
                    ShowInterstitial();
                }
            };
            b4.Click += delegate
            {
                uri = Uri.Parse("android.resource://" + Application.PackageName + "/" +
                                Resource.Raw.nsample);
                video.SetVideoURI(uri);
                video.Start();
                control.Show();
                i++;
                if (i % 2 == 0)
                {
                    ShowInterstitial();
                }
            };
            // Counts the click but never shows a full-page ad; after b1 then b5, i is 2 and no
            // interstitial appears.
            b5.Click += delegate
            {
                uri = Uri.Parse("android.resource://" + Application.PackageName + "/" +
                                Resource.Raw.ourdownloads);
                video.SetVideoURI(uri);
                video.Start();
                control.Show();
                i++;

                adView.LoadAd(adRequest);
            };
            b6.Click += delegate
            {
                uri = Uri.Parse("android.resource://" + Application.PackageName + "/" +
                                Resource.Raw.waha);
                video.SetVideoURI(uri);
                video.Start();
                control.Show();
                i++;
                if (i % 2 == 0)
                {
                    ShowInterstitial();
                }
            };
            // Opens the developer's store page through ACTION_VIEW, letting whichever app handles
            // the link take it.
            apps.Click += delegate
            {
                Uri storeUri = Uri.Parse("https://play.google.com/store/apps/developer?id=Example-Developer");
                Intent intent = new Intent(Intent.ActionView, storeUri);
                StartActivity(intent);
            };
            shareButton.Click += delegate
            {
                Sharemedia();
            };

        }

        /// <summary>
        /// Sends a plain-text promotional message through ACTION_SEND, wrapped in a chooser so the
        /// user picks the target app.
        /// </summary>
        private void Sharemedia()
        {
            Intent share = new Intent(Intent.ActionSend);
            share.SetType("text/plain");
            string ShareSub = " ربي رزقني 2019 - بدون نت حمله الان https://play.google.com/store/apps/details?id=garrarex.garrarex ";
            share.PutExtra(Android.Content.Intent.ExtraText, ShareSub);
            StartActivity(Intent.CreateChooser(share, "Shearing Option"));
        }
        /// <summary>
        /// Empty override with no base call, so the back button does not close this activity.
        /// </summary>
        public override void OnBackPressed()
        {

        }

        /// <summary>
        /// Builds a new full-page ad on every call; the listener shows it only when loading
        /// finishes and IsLoaded confirms it, and is attached before AdWrapper.CustomBuild runs so
        /// the handler is in place for whatever that call starts.
        /// </summary>
        private void ShowInterstitial()
        {
            var FinalInterstitialAd = AdWrapper.ConstructFullPageAd(this,
                GetString(Resource.String.adunit_full));
            adlistener ad = new adlistener();
            ad.AdLoaded += () =>
            {
                if (FinalInterstitialAd.IsLoaded)
                    FinalInterstitialAd.Show();
            };
            FinalInterstitialAd.AdListener = ad;
            AdWrapper.CustomBuild(FinalInterstitialAd);
        }
    }
}
