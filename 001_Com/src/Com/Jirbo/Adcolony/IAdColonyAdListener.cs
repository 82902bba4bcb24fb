namespace Com.Jirbo.Adcolony {
	
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jirbo.adcolony']/interface[@name='AdColonyAdListener']"
	[global::Android.Runtime.Register ("com/jirbo/adcolony/AdColonyAdListener", "", "Com.Jirbo.Adcolony.IAdColonyAdListenerInvoker")]
	public interface IAdColonyAdListener : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/interface[@name='AdColonyAdListener']/method[@name='onAdColonyAdAttemptFinished' and count(parameter)=1 and parameter[1][@type='com.jirbo.adcolony.AdColonyAd']]"
		[global::Android.Runtime.Register ("onAdColonyAdAttemptFinished", "(Lcom/jirbo/adcolony/AdColonyAd;)V", "GetOnAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_Handler:Com.Jirbo.Adcolony.IAdColonyAdListenerInvoker, AdColonyBinding")]
		void OnAdColonyAdAttemptFinished (global::Com.Jirbo.Adcolony.AdColonyAd p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/interface[@name='AdColonyAdListener']/method[@name='onAdColonyAdStarted' and count(parameter)=1 and parameter[1][@type='com.jirbo.adcolony.AdColonyAd']]"
		[global::Android.Runtime.Register ("onAdColonyAdStarted", "(Lcom/jirbo/adcolony/AdColonyAd;)V", "GetOnAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_Handler:Com.Jirbo.Adcolony.IAdColonyAdListenerInvoker, AdColonyBinding")]
		void OnAdColonyAdStarted (global::Com.Jirbo.Adcolony.AdColonyAd p0);
	}
}
