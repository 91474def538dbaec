using Android.Runtime;

namespace Com.Altadex.Sdk.Rahpos.Rahyab.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/interface[@name='PrintableData']"
	[global::Android.Runtime.Register ("com/altadex/sdk/rahpos/rahyab/api/PrintableData", "", "Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPrintableDataInvoker")]
	public interface IPrintableData : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/interface[@name='PrintableData']/method[@name='toView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("toView", "(Landroid/content/Context;)Landroid/view/View;", "GetToView_Landroid_content_Context_Handler:Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPrintableDataInvoker, AarBindingCalsalin")]
		global::Android.Views.View ToView (global::Android.Content.Context p0);
	
	}
}
