using System;
using Android.Runtime;

namespace Com.Altadex.Sdk.Rahpos.Rahyab.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/interface[@name='DataCallback']"
	[global::Android.Runtime.Register ("com/altadex/sdk/rahpos/rahyab/api/DataCallback", "", "Com.Altadex.Sdk.Rahpos.Rahyab.Api.IDataCallbackInvoker")]
	public interface IDataCallback : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/interface[@name='DataCallback']/method[@name='onDataInserted' and count(parameter)=1 and parameter[1][@type='java.lang.Object[]']]"
		[global::Android.Runtime.Register ("onDataInserted", "([Ljava/lang/Object;)V", "GetOnDataInserted_arrayLjava_lang_Object_Handler:Com.Altadex.Sdk.Rahpos.Rahyab.Api.IDataCallbackInvoker, AarBindingCalsalin")]
		void OnDataInserted (params global::Java.Lang.Object[] p0);
	
	}
}
