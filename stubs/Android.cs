// Stand-in for Mono.Android's Android.* types that the libraries use: a Context that finds its
// string resources, an Activity whose lifecycle the host drives through Instrumentation, dialogs
// that print themselves and that the host can click, Log, and Bitmap over the stand-in VM.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Android
{
    public sealed class Resource
    {
        public sealed class String
        {
            public const int Ok = 17039370;
        }
    }
}

namespace Android.OS
{
    public interface IBinder : IJavaObject { }

    public class Bundle
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string> ();

        public void PutString (string key, string value) => values [key] = value;

        public string GetString (string key) => values.GetValueOrDefault (key);
    }
}

namespace Android.Content
{
    public interface IServiceConnection : IJavaObject { }

    public class ComponentName : Java.Lang.Object { }

    public interface IDialogInterface { }

    public interface IDialogInterfaceOnClickListener
    {
        void OnClick (IDialogInterface dialog, int which);
    }

    public enum DialogButtonType
    {
        Neutral = -3,
    }

    [Register ("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        protected Context () { }

        protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        /// <summary>
        /// Finds the id in a Resource.String class (a library's Resource.Designer.cs, or the
        /// framework's), then the string of that name in the same assembly's strings.xml.
        /// </summary>
        public string GetString (int resId)
        {
            // An unknown id throws InvalidOperationException in this stub, where Android throws
            // Resources.NotFoundException; the string is found by reflection and strings.xml
            // rather than from compiled resources.
            var field = TypeManager.JavaAssemblies ()
                .SelectMany (a => a.GetTypes ())
                .Where (t => t.Name == "String" && t.DeclaringType?.Name == "Resource")
                .SelectMany (t => t.GetFields (BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault (f => f.FieldType == typeof (int) && (int) f.GetValue (null) == resId)
                ?? throw new InvalidOperationException ($"Resources$NotFoundException: String resource ID #0x{resId:x}");
            using (var xml = field.DeclaringType.Assembly.GetManifestResourceStream ("Resources/values/strings.xml"))
                return XDocument.Load (xml).Root.Elements ("string")
                    .First (e => string.Equals ((string) e.Attribute ("name"), field.Name, StringComparison.OrdinalIgnoreCase)).Value;
        }
    }

    public class Intent
    {
        readonly Bundle extras = new Bundle ();

        public Intent () { }

        public Intent (Context packageContext, Type type)
        {
            Component = type;
        }

        internal Type Component { get; }

        public Intent PutExtra (string name, string value)
        {
            extras.PutString (name, value);
            return this;
        }

        public string GetStringExtra (string name) => extras.GetString (name);
    }
}

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    [Register ("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : Context
    {
        internal Instrumentation instrumentation;
        Activity caller;
        int requestCode;
        internal Result resultCode = Result.Canceled;

        public Activity () { }

        protected Activity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public Intent Intent { get; set; }

        protected internal virtual void OnCreate (Bundle savedInstanceState) { }

        protected internal virtual void OnStart () { }

        protected internal virtual void OnStop () { }

        protected internal virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }

        /// <summary>
        /// Creates the screen that the intent names and hands it to the host, which answers it
        /// with SetResult and Finish.
        /// </summary>
        public void StartActivityForResult (Intent intent, int requestCode)
        {
            // This stub creates the new screen and runs its OnCreate at once; on Android the call
            // returns first and the activity is started later.
            var started = (Activity) Activator.CreateInstance (intent.Component, true);
            started.Intent = intent;
            started.caller = this;
            started.requestCode = requestCode;
            instrumentation.CallActivityOnCreate (started, null);
            instrumentation.StartedActivity = started;
        }

        public void SetResult (Result resultCode)
        {
            this.resultCode = resultCode;
        }

        /// <summary>
        /// Closes the screen; one started for a result gives it to its caller's OnActivityResult.
        /// </summary>
        public virtual void Finish ()
        {
            if (instrumentation?.StartedActivity == this)
                instrumentation.StartedActivity = null;
            // The result reaches the caller immediately and with null data here, whereas Android
            // delivers it later, before the caller resumes.
            caller?.OnActivityResult (requestCode, resultCode, null);
        }
    }

    /// <summary>
    /// The host's side of the activities: it drives their lifecycle, and sees the screen started
    /// for a result and the dialog that wait for the user.
    /// </summary>
    public class Instrumentation
    {
        public Activity StartedActivity { get; internal set; }

        public AlertDialog ShownDialog { get; internal set; }

        public void CallActivityOnCreate (Activity activity, Bundle icicle)
        {
            activity.instrumentation = this;
            activity.OnCreate (icicle);
        }

        public void CallActivityOnStart (Activity activity) => activity.OnStart ();

        public void CallActivityOnStop (Activity activity) => activity.OnStop ();
    }

    public class AlertDialog : IDialogInterface
    {
        readonly Instrumentation host;
        internal string title, message, neutralText;
        IDialogInterfaceOnClickListener neutralListener;

        AlertDialog (Context context)
        {
            host = (context as Activity)?.instrumentation;
        }

        public void Show ()
        {
            Console.WriteLine ($"AlertDialog{(title == null ? "" : " \"" + title + "\"")}: {message} [{neutralText}]");
            if (host != null)
                host.ShownDialog = this;
        }

        /// <summary>
        /// Host side: the user clicks a button. The dialog closes, and the button's listener runs.
        /// </summary>
        public void Click (DialogButtonType which)
        {
            if (host?.ShownDialog == this)
                host.ShownDialog = null;
            if (which == DialogButtonType.Neutral)
                neutralListener?.OnClick (this, (int) which);
        }

        public class Builder
        {
            readonly AlertDialog dialog;

            public Builder (Context context)
            {
                dialog = new AlertDialog (context);
            }

            public Builder SetTitle (string title)
            {
                dialog.title = title;
                return this;
            }

            public Builder SetMessage (string message)
            {
                dialog.message = message;
                return this;
            }

            public Builder SetNeutralButton (string text, IDialogInterfaceOnClickListener listener)
            {
                dialog.neutralText = text;
                dialog.neutralListener = listener;
                return this;
            }

            public AlertDialog Create () => dialog;
        }
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Debug (string tag, string msg)
        {
            var line = $"D/{tag}: {msg}";
            Console.WriteLine (line);
            // Writes to the console rather than logcat, and returns the line's character count,
            // whereas Android returns the number of bytes written.
            return line.Length;
        }
    }
}

namespace Android.Graphics
{
    [Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public class Bitmap : Java.Lang.Object
    {
        protected Bitmap (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        JavaSide.android.graphics.Bitmap JavaBitmap => (JavaSide.android.graphics.Bitmap) JavaVM.Get (Handle);

        public int Width => JavaBitmap.getWidth ();
        public int Height => JavaBitmap.getHeight ();
        public bool IsMutable => JavaBitmap.isMutable ();
        public int GetPixel (int x, int y) => JavaBitmap.getPixel (x, y);
        public void SetPixel (int x, int y, int color) => JavaBitmap.setPixel (x, y, color);

        /// <summary>
        /// An immutable bitmap of the given colours, row by row.
        /// </summary>
        public static Bitmap CreateBitmap (int[] colors, int width, int height, Config config)
        {
            // Fewer colours than width * height give a smaller pixel array here, where Android
            // throws; config is ignored.
            var pixels = colors.Take (width * height).ToArray ();
            return GetObject<Bitmap> (JavaVM.Handle (new JavaSide.android.graphics.Bitmap (pixels, width, false)), JniHandleOwnership.TransferLocalRef);
        }

        public sealed class Config
        {
            public static readonly Config Argb8888 = new Config ();

            Config () { }
        }
    }
}
