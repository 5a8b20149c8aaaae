// Does the Android host's part: launches MainActivity, then taps the views named on the command
// line ("back" presses back), printing what a user would see after each step.
using System;
using System.Linq;
using Android.Content;
using Android.Gms.Ads;
using Android.Views;
using Android.Widget;
using garrarex;

var activity = new MainActivity();
activity.PerformCreate(null);
foreach (var step in args.Prepend("launch"))
{
    if (step == "back")
        activity.OnBackPressed();
    else if (typeof(Resource.Id).GetField(step)?.GetValue(null) is int id)
        activity.FindViewById<View>(id).PerformClick();
    else if (step != "launch")
    {
        Console.WriteLine(step + ": no view of the layout");
        continue;
    }
    var video = activity.FindViewById<VideoView>(Resource.Id.videoview);
    Console.WriteLine($"{step}: clip {video.VideoUri}, playing {video.IsPlaying}, controls {video.MediaController.IsShowing}, " +
        $"banners {activity.FindViewById<AdView>(Resource.Id.adView).Requests}, full-page ads {InterstitialAd.Shown.Count}, " +
        $"started {Describe(activity.StartedActivities.LastOrDefault())}, finishing {activity.IsFinishing}");
}

static string Describe(Intent intent) => intent == null ? "nothing" : $"[{intent.Action} {intent.Data} {intent.Type} " +
    string.Join(" ", intent.Extras.Values.Select(v => v is Intent inner ? Describe(inner) : v)) + "]";
