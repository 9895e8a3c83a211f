using System;
using Android.Runtime;

namespace Com.Altadex.Sdk.Meldalix.Lorranex.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.altadex.sdk.meldalix.lorranex.api']/interface[@name='DataCallback']"
	[Register ("com/altadex/sdk/meldalix/lorranex/api/DataCallback", "", "Com.Altadex.Sdk.Meldalix.Lorranex.Api.IDataCallbackInvoker")]
	public interface IDataCallback : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.meldalix.lorranex.api']/interface[@name='DataCallback']/method[@name='onDataInserted' and count(parameter)=1 and parameter[1][@type='java.lang.Object[]']]"
		[Register ("onDataInserted", "([Ljava/lang/Object;)V", "GetOnDataInserted_arrayLjava_lang_Object_Handler:Com.Altadex.Sdk.Meldalix.Lorranex.Api.IDataCallbackInvoker, HybridCPSDK")]
		void OnDataInserted (params global::Java.Lang.Object[] p0);
		
	}
}
