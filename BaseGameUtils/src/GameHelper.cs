/*
 * Runs sign-in to Google Play services for one activity. setup must come first: it makes one
 * client per requested bit, all with one scope list, and sets the listener that the connect loop
 * reports to. onStart and beginUserInitiatedSignIn start the loop: connectNextClient connects the
 * first requested client not yet connected, and OnConnected calls it again, so clients connect one
 * at a time until success is reported. A failure ends an automatic attempt, but in a user-started
 * one it opens the sign-in screen, whose result must reach onActivityResult to go on or give up.
 * After signOut, onStart does nothing until beginUserInitiatedSignIn.
 */
using System.Linq;

using Android.App;
using Android.Content;
using Android.Gms.AppStates;
using Android.Gms.Common;
using Android.Gms.Games;
using Android.Gms.Plus;
using Android.OS;
using Android.Util;

namespace BaseGameUtils
{
    /// <summary>
    /// Signs the player in to the games service for one activity. It makes the requested clients,
    /// connects them one after another, shows the sign-in screen only when the user asked to sign
    /// in, and tells its listener how each attempt went.
    /// </summary>
    public class GameHelper : IGooglePlayServicesClientConnectionCallbacks,
        IGooglePlayServicesClientOnConnectionFailedListener, IOnSignOutCompleteListener
    {
        // Told whether a sign-in attempt succeeded or failed.
        public interface GameHelperListener
        {
            // Not signed in: the user has to start sign-in (say with a sign-in button).
            void OnSignInFailed();

            // Every requested client is connected.
            void OnSignInSucceeded();
        }

        // Why a sign-in attempt gave up: the service's error code and the sign-in screen's result.
        public class SignInFailureReason
        {
            readonly int mServiceErrorCode;
            readonly int mActivityResultCode;

            public SignInFailureReason(int serviceErrorCode, int activityResultCode)
            {
                mServiceErrorCode = serviceErrorCode;
                mActivityResultCode = activityResultCode;
            }

            public int getServiceErrorCode()
            {
                return mServiceErrorCode;
            }

            public int getActivityResultCode()
            {
                return mActivityResultCode;
            }

            public override string ToString()
            {
                return "SignInFailureReason(serviceErrorCode: " + mServiceErrorCode + ", activityResultCode: " + mActivityResultCode + ")";
            }
        }

        /// <summary>
        /// Bit flags combined with |: for example, 3 asks for the games and Plus clients, and 7
        /// asks for all three.
        /// </summary>
        public const int CLIENT_GAMES = 1;
        public const int CLIENT_PLUS = 2;
        public const int CLIENT_APPSTATE = 4;

        // Request code of the sign-in screen.
        const int RC_RESOLVE = 9001;

        Activity mActivity;
        GameHelperListener mListener;
        IDialogInterfaceOnClickListener mClickListener;
        /// <summary>
        /// Empty until setup, so getScopes gives an empty string before it.
        /// </summary>
        string[] mScopes = new string[0];
        GamesClient mGamesClient;
        PlusClient mPlusClient;
        AppStateClient mAppStateClient;
        /// <summary>
        /// The client whose Connect is pending; OnConnected reads it to tell which client has just
        /// connected.
        /// </summary>
        IGooglePlayServicesClient mClientCurrentlyConnecting;
        /// <summary>
        /// Kept from the latest failure so that onActivityResult can report its error code if the
        /// user's answer ends the attempt.
        /// </summary>
        ConnectionResult mConnectionResult;
        SignInFailureReason mSignInFailureReason;
        string mInvitationId;

        // Whether the user started the current attempt; only then is the sign-in screen shown.
        bool mUserInitiatedSignIn = false;

        // Off after sign-out, until the user signs in again.
        bool mAutoSignIn = true;

        bool mDebugLog = false;
        string mDebugTag = "GameHelper";

        public GameHelper(Activity activity)
        {
            mActivity = activity;
        }

        public void enableDebugLog(bool enabled, string tag)
        {
            mDebugLog = enabled;
            mDebugTag = tag;
        }

        void debugLog(string message)
        {
            if (mDebugLog)
            {
                Log.Debug(mDebugTag, message);
            }
        }

        // Each kind of client with its bit and scope.
        (int which, string scope, IGooglePlayServicesClient client)[] clients()
        {
            // The order games, Plus, app state sets both the order in which clients connect and
            // the order of the scopes; kinds that were not set up carry a null client.
            return new (int, string, IGooglePlayServicesClient)[] {
                (CLIENT_GAMES, Scopes.Games, mGamesClient),
                (CLIENT_PLUS, Scopes.PlusLogin, mPlusClient),
                (CLIENT_APPSTATE, Scopes.AppState, mAppStateClient),
            };
        }

        IGooglePlayServicesClient[] requestedClients()
        {
            // Only the clients that setup made, in that order; empty before setup or when
            // clientsToUse is 0.
            return clients().Select(c => c.client).Where(c => c != null).ToArray();
        }

        // Makes one client of each requested kind; each asks for the scopes of all the requested
        // clients and the additional ones.
        public void setup(GameHelperListener listener, IDialogInterfaceOnClickListener clickListener, int clientsToUse, string[] additionalScopes)
        {
            mListener = listener;
            mClickListener = clickListener;
            // Example: clientsToUse 5 with additionalScopes {"x"} gives the games scope, then the
            // app state scope, then "x"; a null additionalScopes adds nothing.
            mScopes = clients().Where(c => (clientsToUse & c.which) != 0).Select(c => c.scope)
                .Concat(additionalScopes ?? new string[0]).ToArray();
            if ((clientsToUse & CLIENT_GAMES) != 0)
            {
                mGamesClient = new GamesClient(mActivity, this, this, mScopes);
            }
            if ((clientsToUse & CLIENT_PLUS) != 0)
            {
                mPlusClient = new PlusClient(mActivity, this, this, mScopes);
            }
            if ((clientsToUse & CLIENT_APPSTATE) != 0)
            {
                mAppStateClient = new AppStateClient(mActivity, this, this, mScopes);
            }
            debugLog("setup: clients " + clientsToUse + ", scopes " + getScopes());
        }

        public GamesClient getGamesClient()
        {
            return mGamesClient;
        }

        public AppStateClient getAppStateClient()
        {
            return mAppStateClient;
        }

        public PlusClient getPlusClient()
        {
            return mPlusClient;
        }

        public string getScopes()
        {
            return string.Join(" ", mScopes);
        }

        public string[] getScopesArray()
        {
            return mScopes;
        }

        public string getInvitationId()
        {
            return mInvitationId;
        }

        public bool isSignedIn()
        {
            var requested = requestedClients();
            // With no requested clients this is false, even though connectNextClient would report
            // success.
            return requested.Length > 0 && requested.All(c => c.IsConnected);
        }

        public bool hasSignInError()
        {
            return mSignInFailureReason != null;
        }

        public SignInFailureReason getSignInError()
        {
            return mSignInFailureReason;
        }

        // Automatic sign-in: no sign-in screen unless the user asks for one.
        public void onStart(Activity activity)
        {
            // The activity is replaced so that dialogs and the sign-in screen use the one now
            // starting.
            mActivity = activity;
            if (!mAutoSignIn)
            {
                debugLog("onStart: no automatic sign-in until the user signs in.");
                return;
            }
            debugLog("onStart: connecting clients.");
            // Marks the attempt as automatic: a connection failure then reports OnSignInFailed
            // without the sign-in screen.
            mUserInitiatedSignIn = false;
            startConnections();
        }

        public void onStop()
        {
            debugLog("onStop: disconnecting clients.");
            killConnections();
        }

        public void beginUserInitiatedSignIn()
        {
            debugLog("beginUserInitiatedSignIn");
            // Undoes signOut's switch-off, so later onStart calls sign in automatically again.
            mAutoSignIn = true;
            mUserInitiatedSignIn = true;
            startConnections();
        }

        public void reconnectClients(int whichClients)
        {
            debugLog("reconnectClients: " + whichClients);
            // Disconnects only the chosen clients that exist. connectNextClient then connects
            // every requested client still not connected, in the usual order, and reports success
            // again at the end. Unlike startConnections, the failure reason is not cleared here.
            foreach (var c in clients().Where(c => (whichClients & c.which) != 0 && c.client != null))
            {
                c.client.Disconnect();
            }
            connectNextClient();
        }

        public void signOut()
        {
            debugLog("signOut");
            // The Plus default account is cleared, and the games sign-out sent, only while that
            // client is still connected, so both must come before killConnections below;
            // OnSignOutComplete only logs.
            if (mPlusClient != null && mPlusClient.IsConnected)
            {
                mPlusClient.ClearDefaultAccount();
            }
            if (mGamesClient != null && mGamesClient.IsConnected)
            {
                mGamesClient.SignOut(this);
            }
            mAutoSignIn = false;
            mUserInitiatedSignIn = false;
            killConnections();
        }

        public void OnSignOutComplete()
        {
            debugLog("Signed out.");
        }

        void startConnections()
        {
            // Cleared so that hasSignInError describes only the attempt now starting.
            mSignInFailureReason = null;
            connectNextClient();
        }

        void killConnections()
        {
            foreach (var client in requestedClients())
            {
                client.Disconnect();
            }
        }

        // Connects the first requested client that is not connected; with none left, sign-in
        // has succeeded.
        void connectNextClient()
        {
            // Null when none is left; with no requested clients at all, this reports success at
            // once.
            mClientCurrentlyConnecting = requestedClients().FirstOrDefault(c => !c.IsConnected);
            if (mClientCurrentlyConnecting == null)
            {
                debugLog("All clients connected: signed in.");
                // Reset so that a later failure, say after reconnectClients, does not open the
                // sign-in screen.
                mUserInitiatedSignIn = false;
                mListener.OnSignInSucceeded();
                return;
            }
            debugLog("Connecting " + mClientCurrentlyConnecting.GetType().Name);
            mClientCurrentlyConnecting.Connect();
        }

        public void OnConnected(Bundle connectionHint)
        {
            debugLog("onConnected: " + mClientCurrentlyConnecting.GetType().Name);
            if (mClientCurrentlyConnecting == mGamesClient)
            {
                // Read only when the games client connects; a null hint or a missing extra sets it
                // to null, replacing any earlier invitation.
                mInvitationId = connectionHint?.GetString(GamesClient.ExtraInvitation);
            }
            connectNextClient();
        }

        public void OnConnectionFailed(ConnectionResult result)
        {
            debugLog("onConnectionFailed: error " + result.ErrorCode);
            mConnectionResult = result;
            // An automatic attempt fails without setting mSignInFailureReason, so hasSignInError
            // stays false.
            if (!mUserInitiatedSignIn)
            {
                debugLog("Not started by the user: no sign-in screen.");
                mListener.OnSignInFailed();
                return;
            }
            debugLog("Starting the sign-in screen.");
            // The answer comes back with request code RC_RESOLVE through onActivityResult, which
            // the activity has to forward.
            mConnectionResult.StartResolutionForResult(mActivity, RC_RESOLVE);
        }

        // The sign-in screen's answer: OK (or a reconnect request) connects again, anything else
        // gives up, with a dialog unless the user canceled.
        public void onActivityResult(int requestCode, int responseCode, Intent intent)
        {
            if (requestCode != RC_RESOLVE)
            {
                debugLog("onActivityResult: request " + requestCode + " is not ours.");
                return;
            }
            debugLog("onActivityResult: response " + responseCode);
            // Connecting resumes at the first client still not connected, normally the one that
            // failed.
            if (responseCode == (int)Result.Ok || responseCode == GamesActivityResultCodes.ResultReconnectRequired)
            {
                connectNextClient();
                return;
            }
            // Example: a canceled screen gives responseCode 0, a reason holding the last error
            // code and 0, and no dialog; a response of GamesActivityResultCodes.ResultSignInFailed
            // also shows a dialog with the sign-in-failed message.
            giveUp(new SignInFailureReason(mConnectionResult.ErrorCode, responseCode), responseCode != (int)Result.Canceled);
        }

        void giveUp(SignInFailureReason reason, bool showDialog)
        {
            debugLog("Giving up: " + reason);
            mSignInFailureReason = reason;
            mUserInitiatedSignIn = false;
            if (showDialog)
            {
                // showDialog is false only for a canceled screen, as onActivityResult passes it.
                showAlert(mActivity.GetString(failureMessage(reason.getActivityResultCode())));
            }
            mListener.OnSignInFailed();
        }

        /// <summary>
        /// Any code without its own message, such as Result.FirstUser, gets the unknown-error
        /// string.
        /// </summary>
        static int failureMessage(int activityResultCode)
        {
            switch (activityResultCode)
            {
                case GamesActivityResultCodes.ResultSignInFailed:
                    return Resource.String.gamehelper_sign_in_failed;
                case GamesActivityResultCodes.ResultLicenseFailed:
                    return Resource.String.gamehelper_license_failed;
                case GamesActivityResultCodes.ResultAppMisconfigured:
                    return Resource.String.gamehelper_app_misconfigured;
                default:
                    return Resource.String.gamehelper_unknown_error;
            }
        }

        public void showAlert(string title, string message)
        {
            // Only this overload sets a title; the one-argument dialog has none.
            makeAlert(message).SetTitle(title).Create().Show();
        }

        public void showAlert(string message)
        {
            makeAlert(message).Create().Show();
        }

        // One neutral button, whose click goes to the listener given to setup.
        AlertDialog.Builder makeAlert(string message)
        {
            return new AlertDialog.Builder(mActivity)
                .SetMessage(message)
                .SetNeutralButton(mActivity.GetString(Android.Resource.String.Ok), mClickListener);
        }
    }
}
