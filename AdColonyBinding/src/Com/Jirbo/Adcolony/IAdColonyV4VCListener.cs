/*
 * Binds a Java listener interface to C#, so Java reward callbacks reach a managed implementation
 * through the registered invoker class.
 */
namespace Com.Jirbo.Adcolony {

	[global::Android.Runtime.Register ("com/jirbo/adcolony/AdColonyV4VCListener", "", "Com.Jirbo.Adcolony.IAdColonyV4VCListenerInvoker")]
	public interface IAdColonyV4VCListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// The JNI signature means one AdColonyV4VCReward argument and a void return.
		/// </summary>
		[global::Android.Runtime.Register ("onAdColonyV4VCReward", "(Lcom/jirbo/adcolony/AdColonyV4VCReward;)V", "GetOnAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_Handler:Com.Jirbo.Adcolony.IAdColonyV4VCListenerInvoker, AdColonyBinding")]
		void OnAdColonyV4VCReward (global::Com.Jirbo.Adcolony.AdColonyV4VCReward p0);

	}
}
