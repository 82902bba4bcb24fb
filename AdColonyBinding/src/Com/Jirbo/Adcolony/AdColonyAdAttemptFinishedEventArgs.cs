/*
 * Carries the AdColonyAd passed to onAdColonyAdAttemptFinished to managed event handlers as P0.
 */
using System;

using Android.Runtime;

using Com.Jirbo.Adcolony;

namespace Com.Jirbo.Adcolony
{
	public class AdColonyAdAttemptFinishedEventArgs : global::System.EventArgs
	{
		public AdColonyAd P0 { get; private set; }

		public AdColonyAdAttemptFinishedEventArgs (AdColonyAd p0)
		{
			this.P0 = p0;
		}
	}
}
