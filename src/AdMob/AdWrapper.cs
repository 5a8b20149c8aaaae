using Android.Content;
using Android.Gms.Ads;

namespace garrarex.AdMob
{
    public static class AdWrapper
    {
        public static InterstitialAd ConstructFullPageAd(Context context, string adUnitId)
        {
            return new InterstitialAd(context) { AdUnitId = adUnitId };
        }

        // Starts the load; the ad's listener hears when it finishes.
        public static void CustomBuild(InterstitialAd ad)
        {
            ad.LoadAd(new AdRequest.Builder().Build());
        }
    }
}
