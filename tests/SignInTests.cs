/*
 * Drives BaseGameActivity's sign-in flow by making the test class the activity itself. An
 * Instrumentation host delivers lifecycle calls and records the activity it started and the dialog
 * it showed. The overridden callbacks append each outcome to calls, so tests compare that list and
 * IsSignedIn after each step. Answer completes the started sign-in screen with a result for the
 * activity to handle. Each test starts with consent cleared, so a start fails automatic sign-in
 * until BeginUserInitiatedSignIn succeeds; it then covers cancel, error dialogs, reconnect,
 * sign-out, stop and start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Games;
using BaseGameUtils;
using Xunit;

/// <summary>
/// Each test is a new activity on BaseGameActivity, on a new device where nobody has signed in;
/// the test plays the host and the user.
/// </summary>
public class SignInTests : BaseGameActivity
{
    readonly Instrumentation host = new Instrumentation();
    /// <summary>
    /// Outcome names in call order, compared whole by most tests.
    /// </summary>
    readonly List<string> calls = new List<string>();

    public SignInTests()
    {
        // Consent is process-wide, so without clearing it a sign-in from an earlier test would
        // make the first start succeed.
        SignInActivity.ForgetConsent();
    }

    public override void OnSignInFailed() => calls.Add("failed");

    public override void OnSignInSucceeded() => calls.Add("succeeded");

    /// <summary>
    /// Records the button value, so Android's neutral button shows up as "click -3".
    /// </summary>
    public override void OnClick(IDialogInterface dialog, int which) => calls.Add("click " + which);

    /// <summary>
    /// Create then start; the start attempts automatic sign-in, which logs "failed" while no
    /// consent exists.
    /// </summary>
    void Start()
    {
        host.CallActivityOnCreate(this, null);
        host.CallActivityOnStart(this);
    }

    /// <summary>
    /// Completes whichever activity the host started last, which here is the sign-in screen.
    /// </summary>
    void Answer(Result answer)
    {
        var screen = host.StartedActivity;
        screen.SetResult(answer);
        screen.Finish();
    }

    /// <summary>
    /// Leaves calls as "failed" then "succeeded".
    /// </summary>
    void SignIn()
    {
        Start();
        BeginUserInitiatedSignIn();
        Answer(Result.Ok);
    }

    [Fact]
    public void AutomaticSignInWaitsForTheUsersFirstSignIn()
    {
        Start();
        Assert.Equal(new[] { "failed" }, calls);
        Assert.Null(host.StartedActivity);
        Assert.False(HasSignInError());

        BeginUserInitiatedSignIn();
        Answer(Result.Ok);
        // Once the user has signed in, a stop and a new start sign in automatically, adding a
        // second "succeeded".
        host.CallActivityOnStop(this);
        host.CallActivityOnStart(this);

        Assert.Equal(new[] { "failed", "succeeded", "succeeded" }, calls);
        Assert.True(IsSignedIn());
    }

    [Fact]
    public void TheUserCancelsTheSignInScreen()
    {
        Start();
        BeginUserInitiatedSignIn();
        Assert.NotNull(host.StartedActivity);

        // Cancelling logs a second "failed" but shows no dialog, and the kept error carries result
        // code 0, the value of Result.Canceled.
        Answer(Result.Canceled);

        Assert.Equal(new[] { "failed", "failed" }, calls);
        Assert.Null(host.ShownDialog);
        Assert.Equal(0, GetSignInError().getActivityResultCode());
        Assert.False(IsSignedIn());
    }

    [Theory]
    [InlineData(GamesActivityResultCodes.ResultSignInFailed, nameof(Resource.String.gamehelper_sign_in_failed))]
    [InlineData(GamesActivityResultCodes.ResultLicenseFailed, nameof(Resource.String.gamehelper_license_failed))]
    [InlineData(GamesActivityResultCodes.ResultAppMisconfigured, nameof(Resource.String.gamehelper_app_misconfigured))]
    [InlineData((int)Result.FirstUser, nameof(Resource.String.gamehelper_unknown_error))]
    public void AFailedSignInShowsItsDialogAndKeepsTheReason(int resultCode, string message)
    {
        Start();
        BeginUserInitiatedSignIn();

        // Each games failure code shows a dialog with its own message; Result.FirstUser (1)
        // matches none of them and gets the unknown-error text.
        Answer((Result)resultCode);

        Assert.Equal(new[] { "failed", "failed" }, calls);
        // Looks up the resource id by the field name given in the test data, then compares that
        // string's text.
        Assert.Equal(GetString((int)typeof(Resource.String).GetField(message).GetValue(null)), host.ShownDialog.message);
        Assert.True(HasSignInError());
        Assert.Equal(resultCode, GetSignInError().getActivityResultCode());
        // The service error code is SignInRequired whatever the result code was.
        Assert.Equal(ConnectionResult.SignInRequired, GetSignInError().getServiceErrorCode());

        host.ShownDialog.Click(DialogButtonType.Neutral);
        Assert.Equal("click -3", calls[^1]);
        // A new user-initiated sign-in clears the stored error.
        BeginUserInitiatedSignIn();
        Assert.False(HasSignInError());
    }

    [Fact]
    public void ReconnectRequiredConnectsAgain()
    {
        Start();
        BeginUserInitiatedSignIn();

        // Reconnect-required starts the sign-in screen again instead of failing, so no second
        // "failed" is logged.
        Answer((Result)GamesActivityResultCodes.ResultReconnectRequired);
        Assert.NotNull(host.StartedActivity);
        Answer(Result.Ok);

        Assert.Equal(new[] { "failed", "succeeded" }, calls);
    }

    [Fact]
    public void AResultForAnotherRequestIsLeftAlone()
    {
        Start();
        BeginUserInitiatedSignIn();

        // Request code 1 is not the sign-in request, so the result is ignored and the screen stays
        // pending.
        OnActivityResult(1, Result.Ok, null);

        Assert.Equal(new[] { "failed" }, calls);
        Assert.NotNull(host.StartedActivity);
    }

    [Fact]
    public void SignOutStopsAutomaticSignIn()
    {
        SignIn();

        SignOut();
        host.CallActivityOnStop(this);
        // After sign-out, a restart makes no automatic attempt, so calls gains neither "failed"
        // nor "succeeded".
        host.CallActivityOnStart(this);

        Assert.False(IsSignedIn());
        Assert.Equal(new[] { "failed", "succeeded" }, calls);
    }

    [Fact]
    public void TheRequestedClientsDecideTheClientsAndScopes()
    {
        // Set before OnCreate and only on this instance: the extra scope follows the client
        // scopes, GetScopes joins them with spaces, and a fresh instance keeps only the games
        // client and scope.
        SetRequestedClients(CLIENT_GAMES | CLIENT_APPSTATE, "https://example.test/extra");
        var plain = new SignInTests();
        host.CallActivityOnCreate(this, null);
        host.CallActivityOnCreate(plain, null);

        Assert.NotNull(GetGamesClient());
        Assert.Null(GetPlusClient());
        Assert.NotNull(GetAppStateClient());
        Assert.Equal(new[] { Scopes.Games, Scopes.AppState, "https://example.test/extra" }, GetScopesArray());
        Assert.Equal(Scopes.Games + " " + Scopes.AppState + " https://example.test/extra", GetScopes());
        Assert.Equal(new[] { Scopes.Games }, plain.GetScopesArray());
        Assert.Null(plain.GetPlusClient());
    }

    [Fact]
    public void AllRequestedClientsMustConnectToBeSignedIn()
    {
        SetRequestedClients(CLIENT_ALL);
        SignIn();
        Assert.True(IsSignedIn());

        // With every client requested, losing any one of them, here Plus, means not signed in.
        GetPlusClient().Disconnect();

        Assert.False(IsSignedIn());
    }

    [Fact]
    public void TheInvitationComesWithTheSignIn()
    {
        // The invitation extra on the starting intent is read during sign-in and then returned by
        // GetInvitationId.
        Intent = new Intent().PutExtra(GamesClient.ExtraInvitation, "inv-7");

        SignIn();

        Assert.Equal("inv-7", GetInvitationId());
    }

    [Fact]
    public void ReconnectingSignsInAgain()
    {
        SignIn();
        // Cleared so only callbacks caused by the reconnect are counted.
        calls.Clear();

        ReconnectClients(CLIENT_GAMES);

        Assert.Equal(new[] { "succeeded" }, calls);
        Assert.True(IsSignedIn());
    }

    [Fact]
    public void AlertsShowAndTheirButtonReachesOnClick()
    {
        host.CallActivityOnCreate(this, null);

        // The two-argument form gives an "OK" neutral button; the one-argument form leaves the
        // title null. No start is made here, so the single click is the only call logged.
        ShowAlert("Title", "Message");
        Assert.Equal(("Title", "Message", "OK"), (host.ShownDialog.title, host.ShownDialog.message, host.ShownDialog.neutralText));
        host.ShownDialog.Click(DialogButtonType.Neutral);
        ShowAlert("Plain");
        Assert.Equal((null, "Plain"), (host.ShownDialog.title, host.ShownDialog.message));

        Assert.Equal(new[] { "click -3" }, calls);
    }

    [Fact]
    public void DebugLogWritesTaggedLines()
    {
        var output = new StringWriter();
        var console = Console.Out;
        // The console is restored in finally so a failure cannot leave later tests writing into
        // this writer.
        Console.SetOut(output);
        try
        {
            EnableDebugLog(true, "SignInTest");
            Start();
        }
        finally
        {
            Console.SetOut(console);
        }

        // Lines take the form "D/tag: message".
        Assert.Contains("D/SignInTest: onStart: connecting clients.", output.ToString());
    }

    [Fact]
    public void StopDisconnectsUntilTheNextStart()
    {
        SignIn();

        // Stopping disconnects; the next start reconnects automatically because the user signed in
        // earlier.
        host.CallActivityOnStop(this);
        Assert.False(IsSignedIn());
        host.CallActivityOnStart(this);

        Assert.True(IsSignedIn());
    }
}
