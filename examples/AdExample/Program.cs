/*
 * Reads the options, then shows a video ad for each zone and reports its events through either C#
 * event handlers (with --events) or a listener object. With --reward it builds a Java reward
 * object and calls the Java listener method on a managed listener, so the reward travels from the
 * Java side back into C#. It then syncs the device id, and checks that ADCImage.ConvertToMutable
 * gives a separate mutable copy of a small bitmap. Finally it prints the SDK's build and resource
 * constants and an exception's Java message. Exit code 2 means a bad --reward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.Runtime;
using Com.Jirbo.Adcolony;
using Org.OpenUDID;

/// <summary>
/// The ad SDK's caller: shows one video ad for each zone id, plays the SDK's part for a V4VC
/// reward, syncs the device id, copies a bitmap and reads the SDK's constants.
/// Usage: AdExample [--events] [--reward CURRENCY AMOUNT] ZONE...
/// </summary>
class Program
{
    class AdListener : Java.Lang.Object, IAdColonyAdListener
    {
        public void OnAdColonyAdStarted(AdColonyAd ad) => Console.WriteLine("  OnAdColonyAdStarted");

        public void OnAdColonyAdAttemptFinished(AdColonyAd ad)
        {
            Console.WriteLine("  OnAdColonyAdAttemptFinished");
            PrintFlags(ad);
        }
    }

    class RewardListener : Java.Lang.Object, IAdColonyV4VCListener
    {
        public void OnAdColonyV4VCReward(AdColonyV4VCReward reward) =>
            Console.WriteLine($"OnAdColonyV4VCReward: success {reward.Success()}, {reward.Amount()} {reward.Name()}");
    }

    static void PrintFlags(AdColonyAd ad) =>
        Console.WriteLine($"  shown {ad.Shown()}, noFill {ad.NoFill()}, notShown {ad.NotShown()}, " +
                          $"skipped {ad.Skipped()}, canceled {ad.Canceled()}, availableViews {ad.AvailableViews}");

    static int Main(string[] args)
    {
        var zones = new List<string>();
        var events = false;
        string currency = null;
        var amount = 0;
        // Options are read in order and any other argument is a zone id, so a zone cannot be named
        // --events or --reward.
        for (int i = 0; i < args.Length; i++)
        {
            // --reward needs two more arguments, the second a whole number. For args --reward gold
            // 5 z1 at i = 0: 2 < 4, amount becomes 5, i moves to 2 and currency is args[1], gold;
            // the loop's i++ then reaches z1 as a zone. A later --reward replaces an earlier one.
            if (args[i] == "--events")
                events = true;
            else if (args[i] != "--reward")
                zones.Add(args[i]);
            else if (i + 2 < args.Length && int.TryParse(args[i + 2], out amount))
                currency = args[(i += 2) - 1];
            else
            {
                // Reached when fewer than two arguments follow --reward, or when the amount is not
                // an integer, as in --reward gold five.
                Console.Error.WriteLine("--reward takes a currency name and a whole amount");
                return 2;
            }
        }

        foreach (var zone in zones)
        {
            // Each zone gets its own ad object; with no zones, no ad is shown.
            var ad = new AdColonyVideoAd(zone);
            Console.WriteLine($"zone \"{zone}\": ready {ad.IsReady}, availableViews {ad.AvailableViews}");
            if (events)
            {
                // The handlers print whether the sender and the event's P0 are this same ad.
                ad.AdColonyAdStarted += (sender, e) =>
                    Console.WriteLine($"  AdColonyAdStarted (sender is the ad: {sender == ad}, in the args: {e.P0 == ad})");
                ad.AdColonyAdAttemptFinished += (sender, e) =>
                {
                    Console.WriteLine($"  AdColonyAdAttemptFinished (sender is the ad: {sender == ad}, in the args: {e.P0 == ad})");
                    PrintFlags(e.P0);
                };
            }
            else
            {
                ad.WithListener(new AdListener());
            }
            ad.Show();
        }

        if (currency != null)
        {
            // The SDK's part: it makes the reward and calls the listener's Java method.
            var rewardClass = JNIEnv.FindClass("com/jirbo/adcolony/AdColonyV4VCReward");
            // The constructor signature (ZLjava/lang/String;I)V takes success, name and amount;
            // success is always true here, and the currency is passed as a new Java string.
            var reward = JNIEnv.NewObject(rewardClass, JNIEnv.GetMethodID(rewardClass, "<init>", "(ZLjava/lang/String;I)V"),
                new JValue(true), new JValue(JNIEnv.NewString(currency)), new JValue(amount));
            var listenerClass = JNIEnv.FindClass("com/jirbo/adcolony/AdColonyV4VCListener");
            var onReward = JNIEnv.GetMethodID(listenerClass, "onAdColonyV4VCReward", "(Lcom/jirbo/adcolony/AdColonyV4VCReward;)V");
            // The method ID is taken from the interface and called on the Java object behind
            // RewardListener, so the call reaches its OnAdColonyV4VCReward from the Java side.
            JNIEnv.CallVoidMethod(new RewardListener().Handle, onReward, new JValue(reward));
        }

        // The id may still be null before Sync, and is then printed as null; after Sync it is read
        // twice, so the output shows whether both reads agree.
        Console.WriteLine($"device id before sync: initialized {OpenUDID_manager.IsInitialized}, id {OpenUDID_manager.OpenUDID ?? "null"}");
        OpenUDID_manager.Sync(new Activity());
        Console.WriteLine($"device id after sync: initialized {OpenUDID_manager.IsInitialized}, id {OpenUDID_manager.OpenUDID}, read again {OpenUDID_manager.OpenUDID}");

        // Six ARGB colours for a 3 by 2 bitmap, row by row: opaque red, green and blue, then three
        // of -1, which is 0xFFFFFFFF, opaque white.
        var colors = new[] { unchecked((int)0xFFFF0000), unchecked((int)0xFF00FF00), unchecked((int)0xFF0000FF), -1, -1, -1 };
        var original = Bitmap.CreateBitmap(colors, 3, 2, Bitmap.Config.Argb8888);
        var copy = ADCImage.ConvertToMutable(original);
        // Index i maps to x = i % 3 and y = i / 3, so i = 4 checks pixel (1, 1).
        var samePixels = Enumerable.Range(0, 6).All(i => copy.GetPixel(i % 3, i / 3) == original.GetPixel(i % 3, i / 3));
        // Writing 0 into the copy and then printing both pixels shows whether the original changed
        // with it.
        copy.SetPixel(0, 0, 0);
        Console.WriteLine($"bitmap copy: {copy.Width}x{copy.Height}, same pixels {samePixels}, mutable {copy.IsMutable} " +
                          $"(original {original.IsMutable}), pixel (0,0) set to {copy.GetPixel(0, 0):X8}, original keeps {original.GetPixel(0, 0):X8}");

        Console.WriteLine($"BuildConfig.Debug {BuildConfig.Debug}");
        Console.WriteLine($"R.Layout.Main 0x{R.Layout.Main:x}, R.String.AppName 0x{R.String.AppName:x}");
        // Assigns to R.Layout.Main, so it is a settable static member; the next line prints the
        // new value.
        R.Layout.Main = R.Layout.Main + 1;
        Console.WriteLine($"R.Layout.Main set to 0x{R.Layout.Main:x}");
        var exception = new AdColonyException("zone not configured");
        // getMessage is found on the exception's Java class and called through JNI;
        // TransferLocalRef lets GetString free the returned local reference.
        var getMessage = JNIEnv.GetMethodID(JNIEnv.GetObjectClass(exception.Handle), "getMessage", "()Ljava/lang/String;");
        Console.WriteLine($"AdColonyException: Java object of {JNIEnv.GetClassNameFromInstance(exception.Handle)}, " +
                          $"message \"{JNIEnv.GetString(JNIEnv.CallObjectMethod(exception.Handle, getMessage), JniHandleOwnership.TransferLocalRef)}\"");
        return 0;
    }
}
