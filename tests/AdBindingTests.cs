/*
 * Exercises the C# bindings of an ad SDK and a device-id library through JNI. It covers Java
 * listener interfaces implemented by C# classes, events layered over those listeners, Java-made
 * objects wrapped by their registered types, bitmap copying, and SDK constants. Java objects come
 * either from binding constructors or from raw JNIEnv lookups of class, constructor signature and
 * arguments. The tests then assert on what the C# side observes. Java VM and device-id state
 * persist across tests in the process, so a test that changes a static field sets it back
 * afterwards.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Runtime;
using Com.Jirbo.Adcolony;
using Org.OpenUDID;
using Xunit;

// The stand-in Java VM and the sign-in service each keep one process-wide state, as a device
// does: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdBindingTests
{
    /// <summary>
    /// Records each callback's name and its ad in arrival order, so a test can check both the
    /// sequence and the identity of the ad passed.
    /// </summary>
    class Listener : Java.Lang.Object, IAdColonyAdListener
    {
        public readonly List<string> Calls = new List<string>();
        public readonly List<AdColonyAd> Ads = new List<AdColonyAd>();

        public void OnAdColonyAdStarted(AdColonyAd ad)
        {
            Calls.Add("started");
            Ads.Add(ad);
        }

        public void OnAdColonyAdAttemptFinished(AdColonyAd ad)
        {
            Calls.Add("finished");
            Ads.Add(ad);
        }
    }

    /// <summary>
    /// Keeps only the most recent reward and stays null until a callback arrives.
    /// </summary>
    class RewardListener : Java.Lang.Object, IAdColonyV4VCListener
    {
        public AdColonyV4VCReward Reward;

        public void OnAdColonyV4VCReward(AdColonyV4VCReward reward) => Reward = reward;
    }

    /// <summary>
    /// Builds a Java reward through the constructor with signature (boolean, String, int), always
    /// passing true as the first argument, and returns the raw handle; ("Gold", 25) reads back as
    /// Success true, Name "Gold" and Amount 25.
    /// </summary>
    static IntPtr NewReward(string currency, int amount)
    {
        var rewardClass = JNIEnv.FindClass("com/jirbo/adcolony/AdColonyV4VCReward");
        var constructor = JNIEnv.GetMethodID(rewardClass, "<init>", "(ZLjava/lang/String;I)V");
        return JNIEnv.NewObject(rewardClass, constructor, new JValue(true), new JValue(JNIEnv.NewString(currency)), new JValue(amount));
    }

    [Fact]
    public void AListenerHearsHowAVideoAdWent()
    {
        var listener = new Listener();
        var ad = new AdColonyVideoAd("zone");
        // WithListener returns the same ad, so calls can be chained.
        Assert.Same(ad, ad.WithListener(listener));
        Assert.True(ad.IsReady);
        Assert.Equal(1, ad.AvailableViews);

        // Both callbacks have fired by the time Show returns, so the assertions below need no
        // waiting.
        ad.Show();

        Assert.Equal(new[] { "started", "finished" }, listener.Calls);
        Assert.All(listener.Ads, seen => Assert.Same(ad, seen));
        Assert.True(ad.Shown());
        Assert.False(ad.NoFill() || ad.NotShown() || ad.Skipped() || ad.Canceled());
        // One available view before the show and none after: showing consumes the view.
        Assert.Equal(0, ad.AvailableViews);
    }

    [Fact]
    public void EventsCarryTheAdAsSenderAndInTheirArgs()
    {
        // With an empty zone only the attempt-finished event fires, since no "started" entry is
        // expected, and the outcome reads as no fill and not shown.
        var ad = new AdColonyVideoAd("");
        var seen = new List<object>();
        ad.AdColonyAdStarted += (sender, e) => seen.Add("started");
        // Both the sender and the event's P0 argument are the ad itself.
        ad.AdColonyAdAttemptFinished += (sender, e) => seen.AddRange(new[] { sender, e.P0 });

        ad.Show();

        Assert.Equal(new object[] { ad, ad }, seen);
        Assert.True(ad.NoFill() && ad.NotShown());
    }

    [Fact]
    public void RemovingTheLastHandlerDetachesTheImplementor()
    {
        var ad = new AdColonyVideoAd("zone");
        // Fetches the Java-side object behind the handle so the test can read its listener field
        // directly.
        var java = (JavaSide.com.jirbo.adcolony.AdColonyVideoAd)JavaVM.Get(ad.Handle);
        EventHandler<AdColonyAdStartedEventArgs> started = (sender, e) => { };
        EventHandler<AdColonyAdAttemptFinishedEventArgs> finished = (sender, e) => { };
        ad.AdColonyAdStarted += started;
        ad.AdColonyAdAttemptFinished += finished;
        // Handlers on either event share the one implementor installed as the Java listener.
        var implementor = java.listener;
        Assert.NotNull(implementor);

        // The implementor stays while any handler remains; it is cleared to null only once both
        // events are empty.
        ad.AdColonyAdStarted -= started;
        Assert.Same(implementor, java.listener);
        ad.AdColonyAdAttemptFinished -= finished;
        Assert.Null(java.listener);
    }

    [Fact]
    public void ARewardFromJavaReachesACSharpListener()
    {
        var listener = new RewardListener();
        // Calls the Java interface method on the C# listener's handle, so the call crosses from
        // Java into C#.
        var listenerClass = JNIEnv.FindClass("com/jirbo/adcolony/AdColonyV4VCListener");
        var onReward = JNIEnv.GetMethodID(listenerClass, "onAdColonyV4VCReward", "(Lcom/jirbo/adcolony/AdColonyV4VCReward;)V");

        JNIEnv.CallVoidMethod(listener.Handle, onReward, new JValue(NewReward("Gold", 25)));

        Assert.True(listener.Reward.Success());
        Assert.Equal("Gold", listener.Reward.Name());
        Assert.Equal(25, listener.Reward.Amount());
    }

    [Fact]
    public void SyncMakesOneDeviceId()
    {
        // These first asserts need a process in which no earlier code has called Sync.
        Assert.False(OpenUDID_manager.IsInitialized);
        Assert.Null(OpenUDID_manager.OpenUDID);

        OpenUDID_manager.Sync(new Activity());
        var id = OpenUDID_manager.OpenUDID;
        // A second Sync leaves the id unchanged.
        OpenUDID_manager.Sync(new Activity());

        Assert.True(OpenUDID_manager.IsInitialized);
        // The id is exactly 16 lowercase hex digits.
        Assert.Matches("^[0-9a-f]{16}$", id);
        Assert.Equal(id, OpenUDID_manager.OpenUDID);
    }

    [Fact]
    public void ConvertToMutableCopiesTheBitmap()
    {
        // Six values fill a 3 by 2 bitmap row by row, so pixel (0,0) is 1 and pixel (2,1) is 6; a
        // bitmap built from an array is immutable.
        var original = Bitmap.CreateBitmap(new[] { 1, 2, 3, 4, 5, 6 }, 3, 2, Bitmap.Config.Argb8888);

        var copy = ADCImage.ConvertToMutable(original);
        // Writing to the copy leaves the original's pixel at 1.
        copy.SetPixel(0, 0, 9);

        Assert.Equal((3, 2), (copy.Width, copy.Height));
        Assert.Equal(new[] { 9, 6 }, new[] { copy.GetPixel(0, 0), copy.GetPixel(2, 1) });
        Assert.True(copy.IsMutable);
        Assert.False(original.IsMutable);
        Assert.Equal(1, original.GetPixel(0, 0));
    }

    [Fact]
    public void TheSdkConstantsAndExceptionGoThroughJni()
    {
        Assert.False(BuildConfig.Debug);
        // The C# constant reads the same value as the Java field.
        Assert.Equal(JavaSide.com.jirbo.adcolony.R.@string.app_name, R.String.AppName);
        var main = R.Layout.Main;
        // The setter writes through to the Java field; the old value is put back below so later
        // tests see it.
        R.Layout.Main = main + 1;
        Assert.Equal(main + 1, JavaSide.com.jirbo.adcolony.R.layout.main);
        Assert.Equal(main + 1, R.Layout.Main);
        R.Layout.Main = main;

        var exception = new AdColonyException("no zone");
        // The exception's handle refers to an instance of the Java exception class.
        Assert.Equal("com.jirbo.adcolony.AdColonyException", JNIEnv.GetClassNameFromInstance(exception.Handle));
    }

    [Fact]
    public void AnAdMadeInJavaIsWrappedByTheTypeItsClassIsRegisteredUnder()
    {
        var videoClass = JNIEnv.FindClass("com/jirbo/adcolony/AdColonyVideoAd");
        var video = JNIEnv.NewObject(videoClass, JNIEnv.GetMethodID(videoClass, "<init>", "(Ljava/lang/String;)V"), new JValue(JNIEnv.NewString("zone")));
        // TransferLocalRef hands the local reference to the wrapper; the later DoNotTransfer
        // lookup returns the same C# instance for the same Java object.
        var wrapped = Java.Lang.Object.GetObject<AdColonyAd>(video, JniHandleOwnership.TransferLocalRef);
        Assert.IsType<AdColonyVideoAd>(wrapped);
        Assert.True(wrapped.IsReady);
        Assert.Same(wrapped, Java.Lang.Object.GetObject<AdColonyAd>(video, JniHandleOwnership.DoNotTransfer));

        var adClass = JNIEnv.FindClass("com/jirbo/adcolony/AdColonyAd");
        // An object of exactly the AdColonyAd class is wrapped by the invoker type rather than by
        // a subclass.
        var plain = JNIEnv.NewObject(adClass, JNIEnv.GetMethodID(adClass, "<init>", "()V"));
        var invoked = Java.Lang.Object.GetObject<AdColonyAd>(plain, JniHandleOwnership.TransferLocalRef);
        Assert.Equal("AdColonyAdInvoker", invoked.GetType().Name);
        Assert.False(invoked.IsReady);
    }

    [Fact]
    public void AListenerInvokerRefusesAnObjectOfAnotherClass()
    {
        var reward = NewReward("Gold", 1);

        // The invoker checks the object's Java class and throws instead of wrapping a reward as a
        // listener.
        Assert.Throws<InvalidCastException>(() => Java.Lang.Object.GetObject<IAdColonyAdListener>(reward, JniHandleOwnership.DoNotTransfer));
    }
}
