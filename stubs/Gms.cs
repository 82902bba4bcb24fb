// Stand-in for Google Play services' sign-in (Android.Gms.Common, .Games, .AppStates, .Plus):
// no account and no server, only the player's consent. A client whose scopes all have consent
// connects; any other connect fails with SIGN_IN_REQUIRED, whose resolution is the sign-in
// screen, which the host answers as the user.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.OS;

namespace Android.Gms.Common
{
    public static class Scopes
    {
        public const string Games = "https://www.googleapis.com/auth/games";
        public const string PlusLogin = "https://www.googleapis.com/auth/plus.login";
        public const string AppState = "https://www.googleapis.com/auth/appstate";
    }

    public interface IGooglePlayServicesClient
    {
        bool IsConnected { get; }
        void Connect ();
        void Disconnect ();
    }

    public interface IGooglePlayServicesClientConnectionCallbacks
    {
        void OnConnected (Bundle connectionHint);
    }

    public interface IGooglePlayServicesClientOnConnectionFailedListener
    {
        void OnConnectionFailed (ConnectionResult result);
    }

    public class ConnectionResult
    {
        public const int SignInRequired = 4;

        readonly string[] scopes;

        internal ConnectionResult (int errorCode, string[] scopes)
        {
            ErrorCode = errorCode;
            this.scopes = scopes;
        }

        public int ErrorCode { get; }

        /// <summary>
        /// Starts the sign-in screen for the scopes that the client asked for.
        /// </summary>
        public void StartResolutionForResult (Activity activity, int requestCode)
        {
            // Starts the sign-in screen whatever the error code is; Google Play services instead
            // sends the pending intent that came with the failed result.
            var intent = new Intent (activity, typeof (SignInActivity)).PutExtra ("scopes", string.Join (" ", scopes));
            activity.StartActivityForResult (intent, requestCode);
        }
    }

    /// <summary>
    /// The sign-in screen: the user's answer OK gives consent for the scopes it was started with.
    /// </summary>
    public class SignInActivity : Activity
    {
        internal static readonly HashSet<string> consent = new HashSet<string> ();

        /// <summary>
        /// Host side: a new device, where nobody has given consent.
        /// </summary>
        public static void ForgetConsent () => consent.Clear ();

        public override void Finish ()
        {
            if (resultCode == Result.Ok)
                consent.UnionWith (Intent.GetStringExtra ("scopes").Split (' '));
            base.Finish ();
        }
    }

    public abstract class GooglePlayServicesClient : IGooglePlayServicesClient
    {
        protected readonly Context context;
        readonly IGooglePlayServicesClientConnectionCallbacks callbacks;
        readonly IGooglePlayServicesClientOnConnectionFailedListener failedListener;
        readonly string[] scopes;

        protected GooglePlayServicesClient (Context context, IGooglePlayServicesClientConnectionCallbacks callbacks,
                IGooglePlayServicesClientOnConnectionFailedListener failedListener, string[] scopes)
        {
            this.context = context;
            this.callbacks = callbacks;
            this.failedListener = failedListener;
            this.scopes = scopes;
        }

        public bool IsConnected { get; private set; }

        /// <summary>
        /// Connects at once, calling OnConnected or OnConnectionFailed before Connect returns; in
        /// Google Play services connect returns at once and the callback comes later from the
        /// service.
        /// </summary>
        public void Connect ()
        {
            if (scopes.All (SignInActivity.consent.Contains)) {
                IsConnected = true;
                callbacks.OnConnected (ConnectionHint ());
            } else {
                failedListener.OnConnectionFailed (new ConnectionResult (ConnectionResult.SignInRequired, scopes));
            }
        }

        public void Disconnect () => IsConnected = false;

        protected virtual Bundle ConnectionHint () => null;

        protected static void RemoveConsent () => SignInActivity.consent.Clear ();
    }
}

namespace Android.Gms.Games
{
    public static class GamesActivityResultCodes
    {
        public const int ResultReconnectRequired = 10001;
        public const int ResultSignInFailed = 10002;
        public const int ResultLicenseFailed = 10003;
        public const int ResultAppMisconfigured = 10004;
    }

    public interface IOnSignOutCompleteListener
    {
        void OnSignOutComplete ();
    }

    public class GamesClient : GooglePlayServicesClient
    {
        public const string ExtraInvitation = "invitation";

        public GamesClient (Context context, IGooglePlayServicesClientConnectionCallbacks callbacks,
                IGooglePlayServicesClientOnConnectionFailedListener failedListener, string[] scopes)
            : base (context, callbacks, failedListener, scopes) { }

        /// <summary>
        /// Carries the invitation that the activity was started with, if any.
        /// </summary>
        protected override Bundle ConnectionHint ()
        {
            var invitation = (context as Activity)?.Intent?.GetStringExtra (ExtraInvitation);
            if (invitation == null)
                return null;
            var hint = new Bundle ();
            hint.PutString (ExtraInvitation, invitation);
            return hint;
        }

        /// <summary>
        /// Clears consent for every scope, so each client that asks for any scope must sign in
        /// again, and calls the listener before returning; the library signs out in the background
        /// and calls the listener when that is done.
        /// </summary>
        public void SignOut (IOnSignOutCompleteListener listener)
        {
            RemoveConsent ();
            listener?.OnSignOutComplete ();
        }
    }
}

namespace Android.Gms.AppStates
{
    public class AppStateClient : GooglePlayServicesClient
    {
        public AppStateClient (Context context, IGooglePlayServicesClientConnectionCallbacks callbacks,
                IGooglePlayServicesClientOnConnectionFailedListener failedListener, string[] scopes)
            : base (context, callbacks, failedListener, scopes) { }
    }
}

namespace Android.Gms.Plus
{
    public class PlusClient : GooglePlayServicesClient
    {
        public PlusClient (Context context, IGooglePlayServicesClientConnectionCallbacks callbacks,
                IGooglePlayServicesClientOnConnectionFailedListener failedListener, string[] scopes)
            : base (context, callbacks, failedListener, scopes) { }

        public void ClearDefaultAccount () => RemoveConsent ();
    }
}
