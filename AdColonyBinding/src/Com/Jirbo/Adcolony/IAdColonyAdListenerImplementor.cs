/*
 * Implements the listener with its own Java object and turns each Java callback into a managed
 * event raised with the stored sender. Callers set the two handler fields, and __IsEmpty reports
 * when both are unset.
 */
using System;
using Android.Runtime;

namespace Com.Jirbo.Adcolony {
	#region AdColonyAdListenerImplementor

	[global::Android.Runtime.Register ("mono/com/jirbo/adcolony/AdColonyAdListenerImplementor")]
	internal sealed class IAdColonyAdListenerImplementor : global::Java.Lang.Object, global::Com.Jirbo.Adcolony.IAdColonyAdListener {

		object sender;

		public EventHandler<global::Com.Jirbo.Adcolony.AdColonyAdAttemptFinishedEventArgs> OnAdColonyAdAttemptFinishedHandler;
		public EventHandler<global::Com.Jirbo.Adcolony.AdColonyAdStartedEventArgs> OnAdColonyAdStartedHandler;

		/// <summary>
		/// The Java object is created before the body runs. The assert on sender only checks in
		/// debug builds.
		/// </summary>
		public IAdColonyAdListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.CreateInstance ("mono/com/jirbo/adcolony/AdColonyAdListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::System.Diagnostics.Debug.Assert (sender != null, "'sender' should not be null!");

			this.sender = sender;
		}

		public void OnAdColonyAdAttemptFinished (global::Com.Jirbo.Adcolony.AdColonyAd p0)
		{
			// Copying the field to a local first means a handler cleared after the check cannot
			// cause a null call.
			var __handler = this.OnAdColonyAdAttemptFinishedHandler;
			if (__handler != null)
				__handler (this.sender, new global::Com.Jirbo.Adcolony.AdColonyAdAttemptFinishedEventArgs (p0));
		}

		public void OnAdColonyAdStarted (global::Com.Jirbo.Adcolony.AdColonyAd p0)
		{
			var __handler = this.OnAdColonyAdStartedHandler;
			if (__handler != null)
				__handler (this.sender, new global::Com.Jirbo.Adcolony.AdColonyAdStartedEventArgs (p0));
		}

		internal static bool __IsEmpty (IAdColonyAdListenerImplementor value)
		{
			return value.OnAdColonyAdAttemptFinishedHandler == null &&
				value.OnAdColonyAdStartedHandler == null;
		}
	}

	#endregion
}
