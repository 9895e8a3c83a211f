using System;
using Android.Runtime;

namespace Com.Altadex.Sdk.Mimeria.Lorranex.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.altadex.sdk.mimeria.lorranex.api']/interface[@name='PaymentCallback']"
	[Register ("com/altadex/sdk/mimeria/lorranex/api/PaymentCallback", "", "Com.Altadex.Sdk.Mimeria.Lorranex.Api.IPaymentCallbackInvoker")]
	public interface IPaymentCallback : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.mimeria.lorranex.api']/interface[@name='PaymentCallback']/method[@name='onPaymentCancelled' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("onPaymentCancelled", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnPaymentCancelled_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Altadex.Sdk.Mimeria.Lorranex.Api.IPaymentCallbackInvoker, HybridCPSDK")]
		void OnPaymentCancelled (string p0, string p1, string p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.mimeria.lorranex.api']/interface[@name='PaymentCallback']/method[@name='onPaymentFailed' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String']]"
		[Register ("onPaymentFailed", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnPaymentFailed_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Altadex.Sdk.Mimeria.Lorranex.Api.IPaymentCallbackInvoker, HybridCPSDK")]
		void OnPaymentFailed (string p0, string p1, int p2, string p3, string p4, string p5, string p6);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.mimeria.lorranex.api']/interface[@name='PaymentCallback']/method[@name='onPaymentInitializationFailed' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("onPaymentInitializationFailed", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Altadex.Sdk.Mimeria.Lorranex.Api.IPaymentCallbackInvoker, HybridCPSDK")]
		void OnPaymentInitializationFailed (string p0, string p1, string p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.mimeria.lorranex.api']/interface[@name='PaymentCallback']/method[@name='onPaymentSucceed' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[Register ("onPaymentSucceed", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Altadex.Sdk.Mimeria.Lorranex.Api.IPaymentCallbackInvoker, HybridCPSDK")]
		void OnPaymentSucceed (string p0, string p1, string p2, string p3, string p4, string p5);
		
	}
}
