/*
 * Exercises MainActivity through the stub host: each test creates an activity, taps views by
 * resource id, then checks what the stubs recorded, such as the ad app id, banner requests, the
 * clip URI and playback, shown full-page ads and started intents.
 */
using Android.Content;
using Android.Gms.Ads;
using Android.Views;
using Android.Widget;
using Xunit;
using static garrarex.Resource;

public class MainActivityTests
{
    /// <summary>
    /// xUnit makes a new class instance per test, so each test starts from its own freshly created
    /// activity.
    /// </summary>
    readonly garrarex.MainActivity activity = new garrarex.MainActivity();

    public MainActivityTests() => activity.PerformCreate(null);

    void Tap(int id) => activity.FindViewById<View>(id).PerformClick();
    VideoView Video => activity.FindViewById<VideoView>(Id.videoview);
    int Banners => activity.FindViewById<AdView>(Id.adView).Requests;

    [Fact]
    public void LaunchStartsAdsAndTheVideoControls()
    {
        Assert.Equal("ca-app-pub-0000000000000000~0000000000", MobileAds.AppId);
        Assert.Equal(1, Banners);
        Assert.True(Video.MediaController.UseFastForward);
        Assert.Equal(Drawable.figure, Video.BackgroundResource);
    }

    [Fact]
    public void EachButtonPlaysItsOwnClip()
    {
        foreach (var (button, clip) in new[] { (Id.one_song, Raw.motharof), (Id.two_song, Raw.mahgrav),
                     (Id.three_song, Raw.rehemna), (Id.four_song, Raw.nsample), (Id.five_song, Raw.ourdownloads), (Id.six_song, Raw.waha) })
        {
            Tap(button);
            Assert.Equal("android.resource://garrarex.garrarex/" + clip, Video.VideoUri.ToString());
            Assert.True(Video.IsPlaying && Video.MediaController.IsShowing);
        }
    }

    [Fact]
    public void EverySecondPlayShowsAFullPageAdButNotOnFiveSong()
    {
        var shown = InterstitialAd.Shown;
        // Shown is static and outlives each activity, so clearing it first keeps ads from other
        // tests out of the counts.
        shown.Clear();
        Tap(Id.one_song);
        Tap(Id.two_song);
        // Two plays give the first full-page ad, under the full-page unit id rather than the app
        // id checked at launch.
        Assert.Equal(new[] { "ca-app-pub-0000000000000000/0000000000" }, shown);
        // Counting plays: three is the third, five the fourth (even, yet no ad expected), six the
        // fifth, and four the sixth, which should add the second ad.
        Tap(Id.three_song);
        Tap(Id.five_song);
        Tap(Id.six_song);
        Assert.Single(shown);
        Tap(Id.four_song);
        Assert.Equal(2, shown.Count);
        // Launch made one banner request, so these taps are expected to add two.
        Assert.Equal(3, Banners);
    }

    [Fact]
    public void MoreAppsOpensTheDeveloperPage()
    {
        Tap(Id.apss);
        var intent = Assert.Single(activity.StartedActivities);
        Assert.Equal(Intent.ActionView, intent.Action);
        Assert.Equal("https://play.google.com/store/apps/developer?id=Example-Developer", intent.Data.ToString());
    }

    [Fact]
    public void ShareOffersAChooserOverTheShareText()
    {
        Tap(Id.shear);
        var chooser = Assert.Single(activity.StartedActivities);
        Assert.Equal(Intent.ActionChooser, chooser.Action);
        Assert.Equal("Shearing Option", chooser.Extras[Intent.ExtraTitle]);
        var share = (Intent)chooser.Extras[Intent.ExtraIntent];
        Assert.Equal((Intent.ActionSend, "text/plain"), (share.Action, share.Type));
        Assert.Contains("details?id=garrarex.garrarex", (string)share.Extras[Intent.ExtraText]);
    }

    [Fact]
    public void BackLeavesTheActivityOpen()
    {
        activity.OnBackPressed();
        // The stub's OnBackPressed sets IsFinishing, so this passes only if MainActivity overrides
        // it without calling the base.
        Assert.False(activity.IsFinishing);
    }
}
