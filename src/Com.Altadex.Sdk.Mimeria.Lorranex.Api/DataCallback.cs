using System;
using Android.Runtime;

namespace Com.Altadex.Sdk.Mimeria.Lorranex.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.altadex.sdk.mimeria.lorranex.api']/interface[@name='DataCallback']"
	[Register ("com/altadex/sdk/mimeria/lorranex/api/DataCallback", "", "Com.Altadex.Sdk.Mimeria.Lorranex.Api.IDataCallbackInvoker")]
	public interface IDataCallback : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.mimeria.lorranex.api']/interface[@name='DataCallback']/method[@name='onDataInserted' and count(parameter)=1 and parameter[1][@type='java.lang.Object[]']]"
		[Register ("onDataInserted", "([Ljava/lang/Object;)V", "GetOnDataInserted_arrayLjava_lang_Object_Handler:Com.Altadex.Sdk.Mimeria.Lorranex.Api.IDataCallbackInvoker, HybridCPSDK")]
		void OnDataInserted (params global::Java.Lang.Object[] p0);
		
	}
}
