using System;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Games;
using Android.Gms.AppStates;
using Android.Gms.Plus;
using Android.Runtime;

namespace BaseGameUtils
{
    /// <summary>
    /// Base screen that owns one GameHelper. It forwards lifecycle events and activity results to
    /// the helper, and acts as both the helper's sign-in listener and a dialog click listener.
    /// </summary>
    public abstract class BaseGameActivity : Activity, GameHelper.GameHelperListener, IDialogInterfaceOnClickListener
    {
        // The game helper object. This class is mainly a wrapper around this object.
        protected GameHelper mHelper;

        // We expose these constants here because we don't want users of this class
        // to have to know about GameHelper at all.
        public const int CLIENT_GAMES = GameHelper.CLIENT_GAMES;
        public const int CLIENT_APPSTATE = GameHelper.CLIENT_APPSTATE;
        public const int CLIENT_PLUS = GameHelper.CLIENT_PLUS;
        /// <summary>
        /// Clients are bit flags: 1 | 2 | 4 = 7, so CLIENT_ALL requests games, Plus and app state
        /// together. Other sets combine with |, e.g. CLIENT_GAMES | CLIENT_PLUS = 3.
        /// </summary>
        public const int CLIENT_ALL = CLIENT_GAMES | CLIENT_PLUS | CLIENT_APPSTATE;

        /// <summary>
        /// Stays null unless SetRequestedClients is called. A call with no scopes stores an empty
        /// array instead, and setup receives whichever one is set.
        /// </summary>
        private string[] mAdditionalScopes = null;

        // Requested clients. By default, that's just the games client.
        protected int mRequestedClients = CLIENT_GAMES;

        // Whether debug logging is enabled
        protected bool mDebugLog = false;

        protected string mDebugTag = "BaseGameActivity";

		protected BaseGameActivity() : base()
		{
			mHelper = new GameHelper(this);
		}

		/// <summary>
		/// This constructor leaves mHelper null until OnCreate. Until then, every delegating method
		/// below except EnableDebugLog throws NullReferenceException.
		/// </summary>
		protected BaseGameActivity(int requestedClients, IntPtr handle, JniHandleOwnership ownership)
			: base(handle, ownership)
        {
            SetRequestedClients(requestedClients);
        }

        // Sets the requested clients. The preferred way to set the requested clients is
        // via the constructor, but this method is available if for some reason your code
        // cannot do this in the constructor. This must be called before onCreate or getGameHelper()
        // in order to have any effect. If called after onCreate()/getGameHelper(), this method
        // is a no-op.
        //
        // @param requestedClients the requested clients, a combination of CLIENT_GAMES (for games),
        //         CLIENT_PLUS (for PLUS), CLIENT_APPSTATE (for the app state API) or, CLIENT_ALL to request
        //         all available clients.
        protected void SetRequestedClients(int requestedClients, params string[] additionalScopes)
        {
            mRequestedClients = requestedClients;
            mAdditionalScopes = additionalScopes;
        }

        protected override void OnCreate(Bundle b)
        {
            base.OnCreate(b);
            // The helper is always replaced here. Only settings kept in fields (clients, scopes,
            // debug flag and tag) carry over from before OnCreate.
            mHelper = new GameHelper(this);
            // Debug logging is applied before setup, so a flag set through EnableDebugLog before
            // OnCreate reaches the new helper.
            if (mDebugLog){
                mHelper.enableDebugLog(mDebugLog, mDebugTag);
			}
            // 处理GameHelper.GameHelperListener回调接口动作
            mHelper.setup(this, this, mRequestedClients, mAdditionalScopes);
        }

        protected override void OnStart()
        {
            base.OnStart();
            mHelper.onStart(this);
        }

        protected override void OnStop()
        {
            base.OnStop();
            mHelper.onStop();
        }

        protected override void OnActivityResult(int request, Result response, Intent data)
        {
            base.OnActivityResult(request, response, data);
            // The Result enum is passed as its raw int, e.g. Ok becomes -1 and Canceled 0.
            mHelper.onActivityResult(request, (int)response, data);
        }

        // Get the GamesClient corresponding to this activity. Use this only
        // to call methods on GamesClient that are not wrapped by BaseGameUtils (and
        // use getGameHelper().isSignedIn() to determine if you are signed in, before
        // attempting to call methods on this client). Returns null if the
        // games client is not available.
        //
        // @return the GamesClient for this Activity, or null if unavailable
        protected GamesClient GetGamesClient()
        {
            return mHelper.getGamesClient();
        }

        // Get the AppStateClient corresponding to this activity. Use this only
        // to call methods on AppStateClient that are not wrapped by BaseGameUtils (and
        // use getGameHelper().isSignedIn() to determine if you are signed in, before
        // attempting to call methods on this client). Returns null if the
        // games client is not available.
        //
        // @return the AppStateClient for this Activity, or null if unavailable
        protected AppStateClient GetAppStateClient()
        {
            return mHelper.getAppStateClient();
        }

        // Get the PlusClient corresponding to this activity. Use this only
        // to call methods on PlusClient that are not wrapped by BaseGameUtils (and
        // use getGameHelper().isSignedIn() to determine if you are signed in, before
        // attempting to call methods on this client). Returns null if the
        // games client is not available.
        //
        // @return the PlusClient for this Activity, or null if unavailable
        protected PlusClient GetPlusClient()
        {
            return mHelper.getPlusClient();
        }


        // Convenience methods to delegate to the helper

        protected bool IsSignedIn()
        {
            return mHelper.isSignedIn();
        }

        protected void BeginUserInitiatedSignIn()
        {
            mHelper.beginUserInitiatedSignIn();
        }

        protected void SignOut()
        {
            mHelper.signOut();
        }

        protected void ShowAlert(string title, string message)
        {
            mHelper.showAlert(title, message);
        }

        protected void ShowAlert(string message)
        {
            mHelper.showAlert(message);
        }

        protected void EnableDebugLog(bool enabled, string tag)
        {
            mDebugLog = enabled;
            mDebugTag = tag;
            // The handle constructor creates no helper, so this check is needed. The flag and tag
            // are stored either way and applied in OnCreate.
            if (mHelper != null)
            {
                mHelper.enableDebugLog(enabled, tag);
            }
        }

        protected string GetInvitationId()
        {
            return mHelper.getInvitationId();
        }

        protected void ReconnectClients(int whichClients)
        {
            mHelper.reconnectClients(whichClients);
        }

        protected string GetScopes()
        {
            return mHelper.getScopes();
        }

        protected string[] GetScopesArray()
        {
            return mHelper.getScopesArray();
        }

        protected bool HasSignInError()
        {
            return mHelper.hasSignInError();
        }

        protected GameHelper.SignInFailureReason GetSignInError()
        {
            return mHelper.getSignInError();
        }

        /// <summary>
        /// These callbacks satisfy GameHelperListener, so every subclass must implement them.
        /// </summary>
        public abstract void OnSignInFailed();

        public abstract void OnSignInSucceeded();

        /// <summary>
        /// Satisfies IDialogInterfaceOnClickListener, so each subclass handles its own dialog
        /// clicks.
        /// </summary>
        public abstract void OnClick(IDialogInterface dialog, int which);
    }
}
