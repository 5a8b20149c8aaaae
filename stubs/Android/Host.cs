// Plain stand-in for the Android host (Mono.Android, AppCompat): reads the app's files from the output folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Uri = Android.Net.Uri;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label, Theme;
        public bool MainLauncher;
        public ScreenOrientation ScreenOrientation;
    }

    public class Application : Context { }

    public class Activity : Context
    {
        readonly Dictionary<string, View> views = new();
        public Application Application { get; } = new Application();
        public Context ApplicationContext => Application;
        public List<Intent> StartedActivities { get; } = new();
        public bool IsFinishing { get; private set; }

        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual void OnBackPressed() => IsFinishing = true;
        /// <summary>
        /// Only records the intent; Android would start the named activity or show the chooser.
        /// </summary>
        public void StartActivity(Intent intent) => StartedActivities.Add(intent);

        // A resource id's name, from the app's own Resource class.
        string Name(string kind, int id) => GetType().Assembly.GetType(GetType().Namespace + ".Resource+" + kind)
            .GetFields().First(f => (int)f.GetValue(null) == id).Name;

        /// <summary>
        /// Unlike Android's inflation, only elements with an android:id become views, each built
        /// from its class's short name with no attributes applied and no parent-child tree.
        /// </summary>
        public void SetContentView(int layoutResID)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            foreach (var element in Load("Resources/layout/" + Name("Layout", layoutResID) + ".axml").Descendants())
            {
                var id = (string)element.Attribute(android + "id");
                if (id != null)
                    views[id.Split('/')[1]] = (View)Activator.CreateInstance(typeof(View).Assembly.GetTypes()
                        .First(t => t.Name == element.Name.LocalName.Split('.').Last()));
            }
        }

        /// <summary>
        /// An id with no field in Resource.Id throws here, where Android would return null; an id
        /// that is named but not in the layout gives null, as in Android.
        /// </summary>
        public T FindViewById<T>(int id) where T : View => views.TryGetValue(Name("Id", id), out var view) ? (T)view : null;

        public string GetString(int resId) => Load("Resources/values/strings.xml").Root.Elements()
            .First(e => (string)e.Attribute("name") == Name("String", resId)).Value;
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.App.Activity { }
}

namespace Android.Content
{
    public class Context
    {
        public string PackageName => (string)Load("Properties/AndroidManifest.xml").Root.Attribute("package");
        protected static XDocument Load(string file) => XDocument.Load(Path.Combine(AppContext.BaseDirectory, file));
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW", ActionSend = "android.intent.action.SEND",
            ActionChooser = "android.intent.action.CHOOSER", ExtraText = "android.intent.extra.TEXT",
            ExtraIntent = "android.intent.extra.INTENT", ExtraTitle = "android.intent.extra.TITLE";

        public Intent(string action, Uri uri = null) { Action = action; Data = uri; }
        public string Action { get; }
        public Uri Data { get; }
        public string Type { get; private set; }
        public Dictionary<string, object> Extras { get; } = new();
        public void SetType(string type) => Type = type;
        public void PutExtra(string name, string value) => Extras[name] = value;

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser) { Extras = { [ExtraIntent] = target, [ExtraTitle] = title } };
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.Net
{
    public class Uri
    {
        string text;
        public static Uri Parse(string uriString) => new Uri { text = uriString };
        public override string ToString() => text;
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Views
{
    public class View
    {
        public event EventHandler Click;
        public int BackgroundResource { get; private set; }
        public void SetBackgroundResource(int resid) => BackgroundResource = resid;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}

namespace Android.Widget
{
    public class Button : View { }
    public class ImageButton : View { }

    public class VideoView : View
    {
        public MediaController MediaController { get; private set; }
        public Uri VideoUri { get; private set; }
        public bool IsPlaying { get; private set; }
        public void SetMediaController(MediaController controller) => MediaController = controller;
        public void SetVideoURI(Uri uri) { VideoUri = uri; IsPlaying = false; }
        public void Start() => IsPlaying = VideoUri != null;
    }

    public class MediaController : View
    {
        public MediaController(Context context, bool useFastForward) => UseFastForward = useFastForward;
        public bool UseFastForward { get; }
        public bool IsShowing { get; private set; }
        /// <summary>
        /// Stays showing for good; Android's MediaController hides again after a few seconds.
        /// </summary>
        public void Show() => IsShowing = true;
    }
}
