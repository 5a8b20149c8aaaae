/*
 * Lets a plain C# event handler react when an ad finishes loading.
 */
using System;
using Android.Gms.Ads;

namespace garrarex.AdMob
{
    public class adlistener : AdListener
    {
        public event Action AdLoaded;

        public override void OnAdLoaded()
        {
            AdLoaded?.Invoke();
        }
    }
}
