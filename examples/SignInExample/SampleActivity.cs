/*
 * Runs a scripted sign-in on SampleActivity and prints what happens at each step. Main reads the
 * user's answer and the options, then creates the activity and calls its OnCreate. It starts the
 * activity for automatic sign-in, then begins a user sign-in and answers the sign-in screen. If
 * that signs in, it reconnects the games client, shows and clicks an alert, stops and restarts the
 * activity, and signs out. Every run ends with a stop and a start.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Gms.Games;
using BaseGameUtils;

/// <summary>
/// A sample activity on BaseGameActivity. Main plays the host: it creates and starts the
/// activity, answers the sign-in screen as the user, clicks the dialogs' button and stops it.
/// Usage: SignInExample ANSWER [--clients N] [--scope SCOPE]... [--invitation ID] [--debug TAG]
/// ANSWER is the user's answer on the sign-in screen: OK, Cancel or a result code (10001 to 10004).
/// </summary>
class SampleActivity : BaseGameActivity
{
    SampleActivity(int clients, string[] scopes, string debugTag)
    {
        SetRequestedClients(clients, scopes);
        if (debugTag != null)
            EnableDebugLog(true, debugTag);
    }

    public override void OnSignInFailed() =>
        Console.WriteLine("OnSignInFailed" + (HasSignInError() ? ": " + GetSignInError() : ""));

    public override void OnSignInSucceeded() =>
        Console.WriteLine($"OnSignInSucceeded: invitation {GetInvitationId() ?? "none"}");

    public override void OnClick(IDialogInterface dialog, int which) =>
        Console.WriteLine($"OnClick: button {which}");

    /// <summary>
    /// Answers the screen the host last saw started: Finish hands the result to the activity that
    /// started it, and if that shows a dialog, its neutral button is clicked, which runs OnClick.
    /// </summary>
    static void Answer(Instrumentation host, Result answer)
    {
        var screen = host.StartedActivity;
        Console.WriteLine($"sign-in screen answered: {answer}");
        screen.SetResult(answer);
        screen.Finish();
        host.ShownDialog?.Click(DialogButtonType.Neutral);
    }

    static int Main(string[] args)
    {
        var clients = CLIENT_GAMES;
        var scopes = new List<string>();
        string invitation = null, debugTag = null;
        Result answer = 0;
        // Cancel becomes the enum name Canceled. Parsing ignores case and also accepts numbers, so
        // ok gives Result.Ok (-1) and 10002 gives that code as a Result.
        var valid = args.Length > 0 && Enum.TryParse(args[0] == "Cancel" ? "Canceled" : args[0], true, out answer);
        // Options come in name-value pairs from index 1; a missing value or an unknown name gives
        // the usage message and exit code 2.
        for (int i = 1; valid && i < args.Length; i += 2)
        {
            valid = i + 1 < args.Length;
            if (!valid) break;
            switch (args[i])
            {
                // A bit mask of the client flags, for example 7 for games, Plus and app state.
                case "--clients": valid = int.TryParse(args[i + 1], out clients); break;
                case "--scope": scopes.Add(args[i + 1]); break;
                case "--invitation": invitation = args[i + 1]; break;
                case "--debug": debugTag = args[i + 1]; break;
                default: valid = false; break;
            }
        }
        if (!valid)
        {
            Console.Error.WriteLine("usage: SignInExample OK|Cancel|CODE [--clients N] [--scope SCOPE]... [--invitation ID] [--debug TAG]");
            return 2;
        }

        var host = new Instrumentation();
        var activity = new SampleActivity(clients, scopes.ToArray(), debugTag);
        if (invitation != null)
            activity.Intent = new Intent().PutExtra(GamesClient.ExtraInvitation, invitation);
        host.CallActivityOnCreate(activity, null);
        Console.WriteLine($"clients: games {activity.GetGamesClient() != null}, plus {activity.GetPlusClient() != null}, app state {activity.GetAppStateClient() != null}");
        Console.WriteLine($"scopes ({activity.GetScopesArray().Length}): {activity.GetScopes()}");

        Console.WriteLine("-- start: automatic sign-in");
        host.CallActivityOnStart(activity);
        Console.WriteLine($"sign-in screen shown: {host.StartedActivity != null}");

        Console.WriteLine("-- the user signs in");
        activity.BeginUserInitiatedSignIn();
        Answer(host, answer);
        // If answering opened the screen again, it is answered Canceled so the run does not wait
        // on it.
        if (host.StartedActivity != null)
        {
            Console.WriteLine("sign-in screen shown again");
            Answer(host, Result.Canceled);
        }
        Console.WriteLine($"signed in: {activity.IsSignedIn()}, sign-in error: {activity.HasSignInError()}");

        if (activity.IsSignedIn())
        {
            Console.WriteLine("-- reconnect the games client");
            activity.ReconnectClients(CLIENT_GAMES);
            activity.ShowAlert("Welcome", "You are signed in.");
            // Clicks the welcome dialog's button, which clears ShownDialog before the stop.
            host.ShownDialog.Click(DialogButtonType.Neutral);
            Console.WriteLine("-- stop and start again: signs in by itself");
            host.CallActivityOnStop(activity);
            Console.WriteLine($"signed in: {activity.IsSignedIn()}");
            host.CallActivityOnStart(activity);
            Console.WriteLine("-- sign out");
            activity.SignOut();
            Console.WriteLine($"signed in: {activity.IsSignedIn()}");
        }

        // The last line shows whether this final start signed in or opened a sign-in screen.
        Console.WriteLine("-- stop, then a second start");
        host.CallActivityOnStop(activity);
        host.CallActivityOnStart(activity);
        Console.WriteLine($"signed in: {activity.IsSignedIn()}, sign-in screen shown: {host.StartedActivity != null}");
        return 0;
    }
}
