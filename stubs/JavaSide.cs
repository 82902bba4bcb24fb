// Stand-in for the Java side of the ad SDK (com.jirbo.adcolony), of OpenUDID (org.OpenUDID) and
// of android.graphics.Bitmap: C# classes under their Java names and with their Java members,
// run by the stand-in Java VM. There is no ad server and no video: an ad keeps the state and
// makes the callbacks that the binding reads.
using System;
using System.Security.Cryptography;

#pragma warning disable CS8981 // Java's own class names, such as R.layout
using Android.Runtime;
using JavaSide.android.graphics;

namespace JavaSide.com.jirbo.adcolony
{
    public class AdColonyAd
    {
        protected int ready;
        protected bool wasShown, wasNoFill, wasNotShown;

        public bool isReady () => ready > 0;
        public int getAvailableViews () => ready;
        public bool shown () => wasShown;
        public bool noFill () => wasNoFill;
        public bool notShown () => wasNotShown;

        // No viewer here, so nobody skips or cancels an ad.
        public bool skipped () => false;
        public bool canceled () => false;
    }

    public class AdColonyVideoAd : AdColonyAd
    {
        internal object listener;

        /// <summary>
        /// No zone configured: no fill.
        /// </summary>
        public AdColonyVideoAd () { }

        public AdColonyVideoAd (string zoneId)
        {
            ready = string.IsNullOrEmpty (zoneId) ? 0 : 1;
        }

        public AdColonyVideoAd withListener (object listener)
        {
            this.listener = listener;
            return this;
        }

        public void show ()
        {
            if (ready > 0) {
                Notify ("onAdColonyAdStarted");
                ready--;
                wasShown = true;
            } else {
                wasNoFill = wasNotShown = true;
            }
            Notify ("onAdColonyAdAttemptFinished");
        }

        void Notify (string callback)
        {
            if (listener != null)
                JavaVM.Invoke (listener, null, callback, "(Lcom/jirbo/adcolony/AdColonyAd;)V", this);
        }
    }

    public class AdColonyV4VCReward
    {
        readonly bool succeeded;
        readonly string currency;
        readonly int count;

        public AdColonyV4VCReward (bool success, string name, int amount)
        {
            succeeded = success;
            currency = name;
            count = amount;
        }

        public bool success () => succeeded;
        public string name () => currency;
        public int amount () => count;
    }

    public class ADCImage
    {
        public static Bitmap convertToMutable (Bitmap bitmap) => bitmap.copy (true);
    }

    public class AdColonyException
    {
        readonly string message;

        public AdColonyException (string message)
        {
            this.message = message;
        }

        public string getMessage () => message;
    }

    public sealed class BuildConfig
    {
        public const bool DEBUG = false;
    }

    public sealed class R
    {
        public sealed class attr { }

        public sealed class layout
        {
            public static int main = 0x7f030000;
        }

        public sealed class @string
        {
            public static int app_name = 0x7f040000;
        }
    }
}

namespace JavaSide.org.OpenUDID
{
    public class OpenUDID_manager
    {
        static string openUDID;

        public static bool isInitialized () => openUDID != null;

        public static string getOpenUDID () => openUDID;

        /// <summary>
        /// Makes the id once, 16 random hex digits, and keeps it.
        /// </summary>
        public static void sync (object context)
        {
            openUDID ??= RandomNumberGenerator.GetHexString (16, true);
        }
    }
}

namespace JavaSide.android.graphics
{
    public class Bitmap
    {
        readonly int[] pixels;
        readonly int width;
        readonly bool mutable;

        internal Bitmap (int[] pixels, int width, bool mutable)
        {
            this.pixels = pixels;
            this.width = width;
            this.mutable = mutable;
        }

        internal Bitmap copy (bool isMutable) => new Bitmap ((int[]) pixels.Clone (), width, isMutable);

        public int getWidth () => width;
        public int getHeight () => pixels.Length / width;
        public bool isMutable () => mutable;
        /// <summary>
        /// Coordinates are not checked one by one, unlike Android, which throws
        /// IllegalArgumentException when x or y lies outside the bitmap. Here an x past the width
        /// reads from the next row, and only an index beyond the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int getPixel (int x, int y) => pixels [y * width + x];

        public void setPixel (int x, int y, int color)
        {
            // Android throws IllegalStateException here, but this stub throws
            // InvalidOperationException, naming that exception only in its message. Its indexing
            // is as unchecked as getPixel's.
            if (!mutable)
                throw new InvalidOperationException ("IllegalStateException: the bitmap is immutable");
            pixels [y * width + x] = color;
        }
    }
}
