// Plain stand-in for Google Mobile Ads: no network; loads finish at once; ads are counted.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static string AppId { get; private set; }
        public static void Initialize(Context context, string applicationCode) => AppId = applicationCode;
    }

    public class AdRequest
    {
        public class Builder { public AdRequest Build() => new AdRequest(); }
    }

    public class AdView : View
    {
        public int Requests { get; private set; }
        /// <summary>
        /// Only counts the call; the real AdView fetches and displays a banner.
        /// </summary>
        public void LoadAd(AdRequest request) => Requests++;
    }

    public abstract class AdListener { public virtual void OnAdLoaded() { } }

    public class InterstitialAd
    {
        public static readonly List<string> Shown = new();
        public InterstitialAd(Context context) { }
        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        public bool IsLoaded { get; private set; }

        public void LoadAd(AdRequest request) { IsLoaded = true; AdListener?.OnAdLoaded(); }
        public void Show() { if (IsLoaded) Shown.Add(AdUnitId); }
    }
}
