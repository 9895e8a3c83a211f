/*
 * Exposes the Java class BxlService and its nested Java thread classes ConnectThread and
 * ConnectedThread to C# by calling them through JNI, and lets C# subclasses override their
 * methods. Each wrapped member looks up its Java method or field ID on first use and caches it in
 * a static field. It then turns string and array arguments into Java local references, makes the
 * call, copies arrays back into the caller's managed arrays and releases the references. When the
 * object's runtime type is exactly the wrapper type the call is virtual; for a C# subclass it is
 * non-virtual against the wrapper's own Java class. Each overridable member also has a static n_
 * callback and a lazily built delegate, named in its Register attribute, through which Java
 * reaches a C# override, converting arguments in the opposite direction. The integer constants
 * carry the names of the Java static fields they mirror and hold no logic.
 */
using System;
using System.Text;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace Com.Bixolon.Android.Library {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']"
	[global::Android.Runtime.Register ("com/bixolon/android/library/BxlService", DoNotGenerateAcw=true)]
	public class BxlService : global::Java.Lang.Object {
		/// <summary>
		/// Caches the JNI field ID of the Java static int iMsrReadMode. Zero means it has not been
		/// looked up yet; whichever accessor runs first fills it, and later reads and writes reuse
		/// it.
		/// </summary>
		static IntPtr iMsrReadMode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='iMsrReadMode']"
		[Register ("iMsrReadMode")]
		public static unsafe int IMsrReadMode {
			// Reads the Java static field on every access and keeps no copy in C#. The value is
			// therefore the one shared by all BxlService instances and by any Java code in the
			// process that reads or writes iMsrReadMode.
			get {
				// "I" is the JNI type descriptor for int. The lookup only succeeds if the Java
				// field is declared as int under exactly this name.
				if (iMsrReadMode_jfieldId == IntPtr.Zero)
					iMsrReadMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "iMsrReadMode", "I");
				// Uses the cached ID with the class reference, not with an instance handle,
				// because the field is static and belongs to the Java class.
				return JNIEnv.GetStaticIntField (class_ref, iMsrReadMode_jfieldId);
			}
			// Writes the Java static field directly, so the new value is seen at once by every
			// instance and by Java code, not only by this wrapper.
			set {
				// The getter may never have run, so the setter makes its own lookup check instead
				// of relying on an ID cached by the getter.
				if (iMsrReadMode_jfieldId == IntPtr.Zero)
					iMsrReadMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "iMsrReadMode", "I");
				try {
					// The C# int overload of SetStaticField is chosen from the type of value,
					// which matches the int descriptor used in the lookup.
					JNIEnv.SetStaticField (class_ref, iMsrReadMode_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_SUCCESS']"
		[Register ("BXL_SUCCESS")]
		public const int BxlSuccess = (int) (0);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ERR_INITIALIZE']"
		[Register ("BXL_ERR_INITIALIZE")]
		public const int BxlErrInitialize = (int) (101);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ERR_OVERFLOW']"
		[Register ("BXL_ERR_OVERFLOW")]
		public const int BxlErrOverflow = (int) (102);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ERR_NOTSUPPORT']"
		[Register ("BXL_ERR_NOTSUPPORT")]
		public const int BxlErrNotsupport = (int) (103);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ERR_INVALID_MODE']"
		[Register ("BXL_ERR_INVALID_MODE")]
		public const int BxlErrInvalidMode = (int) (104);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ERR_BUFFER_FULL']"
		[Register ("BXL_ERR_BUFFER_FULL")]
		public const int BxlErrBufferFull = (int) (107);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ERR_ARGUMENT']"
		[Register ("BXL_ERR_ARGUMENT")]
		public const int BxlErrArgument = (int) (201);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ERR_INVALIDDATA']"
		[Register ("BXL_ERR_INVALIDDATA")]
		public const int BxlErrInvaliddata = (int) (202);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ERR_BARCODEDATA']"
		[Register ("BXL_ERR_BARCODEDATA")]
		public const int BxlErrBarcodedata = (int) (301);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ERR_OPEN']"
		[Register ("BXL_ERR_OPEN")]
		public const int BxlErrOpen = (int) (401);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ERR_WRITE']"
		[Register ("BXL_ERR_WRITE")]
		public const int BxlErrWrite = (int) (402);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ERR_READ']"
		[Register ("BXL_ERR_READ")]
		public const int BxlErrRead = (int) (403);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ERR_IMAGEOPEN']"
		[Register ("BXL_ERR_IMAGEOPEN")]
		public const int BxlErrImageopen = (int) (501);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_STS_NORMAL']"
		[Register ("BXL_STS_NORMAL")]
		public const int BxlStsNormal = (int) (600);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_STS_COVEROPEN']"
		[Register ("BXL_STS_COVEROPEN")]
		public const int BxlStsCoveropen = (int) (601);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_STS_EMPTYPAPER']"
		[Register ("BXL_STS_EMPTYPAPER")]
		public const int BxlStsEmptypaper = (int) (602);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_STS_POWEROVER']"
		[Register ("BXL_STS_POWEROVER")]
		public const int BxlStsPowerover = (int) (603);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_STS_MSRMODE']"
		[Register ("BXL_STS_MSRMODE")]
		public const int BxlStsMsrmode = (int) (604);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_STS_ICMODE']"
		[Register ("BXL_STS_ICMODE")]
		public const int BxlStsIcmode = (int) (605);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_STS_ERROR']"
		[Register ("BXL_STS_ERROR")]
		public const int BxlStsError = (int) (606);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ALIGNMENT_LEFT']"
		[Register ("BXL_ALIGNMENT_LEFT")]
		public const int BxlAlignmentLeft = (int) (0);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ALIGNMENT_CENTER']"
		[Register ("BXL_ALIGNMENT_CENTER")]
		public const int BxlAlignmentCenter = (int) (1);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ALIGNMENT_RIGHT']"
		[Register ("BXL_ALIGNMENT_RIGHT")]
		public const int BxlAlignmentRight = (int) (2);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_FT_DEFAULT']"
		[Register ("BXL_FT_DEFAULT")]
		public const int BxlFtDefault = (int) (0);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_FT_FONTB']"
		[Register ("BXL_FT_FONTB")]
		public const int BxlFtFontb = (int) (1);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_FT_BOLD']"
		[Register ("BXL_FT_BOLD")]
		public const int BxlFtBold = (int) (2);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_FT_UNDERLINE']"
		[Register ("BXL_FT_UNDERLINE")]
		public const int BxlFtUnderline = (int) (4);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_FT_REVERSE']"
		[Register ("BXL_FT_REVERSE")]
		public const int BxlFtReverse = (int) (8);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_WIDTH_FULL']"
		[Register ("BXL_WIDTH_FULL")]
		public const int BxlWidthFull = (int) (-1);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_WIDTH_NONE']"
		[Register ("BXL_WIDTH_NONE")]
		public const int BxlWidthNone = (int) (-2);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BC_TEXT_NONE']"
		[Register ("BXL_BC_TEXT_NONE")]
		public const int BxlBcTextNone = (int) (0);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BC_TEXT_ABOVE']"
		[Register ("BXL_BC_TEXT_ABOVE")]
		public const int BxlBcTextAbove = (int) (1);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BC_TEXT_BELOW']"
		[Register ("BXL_BC_TEXT_BELOW")]
		public const int BxlBcTextBelow = (int) (2);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_UPCA']"
		[Register ("BXL_BCS_UPCA")]
		public const int BxlBcsUpca = (int) (101);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_UPCE']"
		[Register ("BXL_BCS_UPCE")]
		public const int BxlBcsUpce = (int) (102);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_JAN13']"
		[Register ("BXL_BCS_JAN13")]
		public const int BxlBcsJan13 = (int) (104);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_JAN8']"
		[Register ("BXL_BCS_JAN8")]
		public const int BxlBcsJan8 = (int) (106);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_EAN13']"
		[Register ("BXL_BCS_EAN13")]
		public const int BxlBcsEan13 = (int) (103);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_EAN8']"
		[Register ("BXL_BCS_EAN8")]
		public const int BxlBcsEan8 = (int) (105);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_Code39']"
		[Register ("BXL_BCS_Code39")]
		public const int BXLBCSCode39 = (int) (107);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_Code93']"
		[Register ("BXL_BCS_Code93")]
		public const int BXLBCSCode93 = (int) (110);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_Code128']"
		[Register ("BXL_BCS_Code128")]
		public const int BXLBCSCode128 = (int) (111);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_Codabar']"
		[Register ("BXL_BCS_Codabar")]
		public const int BXLBCSCodabar = (int) (109);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_ITF']"
		[Register ("BXL_BCS_ITF")]
		public const int BxlBcsItf = (int) (108);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_PDF417']"
		[Register ("BXL_BCS_PDF417")]
		public const int BxlBcsPdf417 = (int) (200);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_QRCODE_MODEL2']"
		[Register ("BXL_BCS_QRCODE_MODEL2")]
		public const int BxlBcsQrcodeModel2 = (int) (202);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_QRCODE_MODEL1']"
		[Register ("BXL_BCS_QRCODE_MODEL1")]
		public const int BxlBcsQrcodeModel1 = (int) (203);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_MAXICODE_MODE3']"
		[Register ("BXL_BCS_MAXICODE_MODE3")]
		public const int BxlBcsMaxicodeMode3 = (int) (206);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_MAXICODE_MODE4']"
		[Register ("BXL_BCS_MAXICODE_MODE4")]
		public const int BxlBcsMaxicodeMode4 = (int) (207);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_MAXICODE_MODE2']"
		[Register ("BXL_BCS_MAXICODE_MODE2")]
		public const int BxlBcsMaxicodeMode2 = (int) (205);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_BCS_DATAMATRIX']"
		[Register ("BXL_BCS_DATAMATRIX")]
		public const int BxlBcsDatamatrix = (int) (204);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC437']"
		[Register ("BXL_CS_PC437")]
		public const int BxlCsPc437 = (int) (0);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_Katakana']"
		[Register ("BXL_CS_Katakana")]
		public const int BXLCSKatakana = (int) (1);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC850']"
		[Register ("BXL_CS_PC850")]
		public const int BxlCsPc850 = (int) (2);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC860']"
		[Register ("BXL_CS_PC860")]
		public const int BxlCsPc860 = (int) (3);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC863']"
		[Register ("BXL_CS_PC863")]
		public const int BxlCsPc863 = (int) (4);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC865']"
		[Register ("BXL_CS_PC865")]
		public const int BxlCsPc865 = (int) (5);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_WPC1252']"
		[Register ("BXL_CS_WPC1252")]
		public const int BxlCsWpc1252 = (int) (16);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC866']"
		[Register ("BXL_CS_PC866")]
		public const int BxlCsPc866 = (int) (17);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC852']"
		[Register ("BXL_CS_PC852")]
		public const int BxlCsPc852 = (int) (18);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC858']"
		[Register ("BXL_CS_PC858")]
		public const int BxlCsPc858 = (int) (19);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC862']"
		[Register ("BXL_CS_PC862")]
		public const int BxlCsPc862 = (int) (21);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC864']"
		[Register ("BXL_CS_PC864")]
		public const int BxlCsPc864 = (int) (22);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_THAI42']"
		[Register ("BXL_CS_THAI42")]
		public const int BxlCsThai42 = (int) (23);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_WPC1253']"
		[Register ("BXL_CS_WPC1253")]
		public const int BxlCsWpc1253 = (int) (24);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_WPC1254']"
		[Register ("BXL_CS_WPC1254")]
		public const int BxlCsWpc1254 = (int) (25);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_WPC1257']"
		[Register ("BXL_CS_WPC1257")]
		public const int BxlCsWpc1257 = (int) (26);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_FARSI']"
		[Register ("BXL_CS_FARSI")]
		public const int BxlCsFarsi = (int) (27);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_WPC1251']"
		[Register ("BXL_CS_WPC1251")]
		public const int BxlCsWpc1251 = (int) (28);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC737']"
		[Register ("BXL_CS_PC737")]
		public const int BxlCsPc737 = (int) (29);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC775']"
		[Register ("BXL_CS_PC775")]
		public const int BxlCsPc775 = (int) (30);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_THAI14']"
		[Register ("BXL_CS_THAI14")]
		public const int BxlCsThai14 = (int) (31);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_THAI11']"
		[Register ("BXL_CS_THAI11")]
		public const int BxlCsThai11 = (int) (34);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_THAI18']"
		[Register ("BXL_CS_THAI18")]
		public const int BxlCsThai18 = (int) (35);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_WPC1255']"
		[Register ("BXL_CS_WPC1255")]
		public const int BxlCsWpc1255 = (int) (33);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC855']"
		[Register ("BXL_CS_PC855")]
		public const int BxlCsPc855 = (int) (36);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC857']"
		[Register ("BXL_CS_PC857")]
		public const int BxlCsPc857 = (int) (37);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_PC928']"
		[Register ("BXL_CS_PC928")]
		public const int BxlCsPc928 = (int) (38);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_THAI16']"
		[Register ("BXL_CS_THAI16")]
		public const int BxlCsThai16 = (int) (39);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_WPC1256']"
		[Register ("BXL_CS_WPC1256")]
		public const int BxlCsWpc1256 = (int) (40);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_WPC1258']"
		[Register ("BXL_CS_WPC1258")]
		public const int BxlCsWpc1258 = (int) (41);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_CS_USER']"
		[Register ("BXL_CS_USER")]
		public const int BxlCsUser = (int) (255);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_USA']"
		[Register ("BXL_ICS_USA")]
		public const int BxlIcsUsa = (int) (0);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_FRANCE']"
		[Register ("BXL_ICS_FRANCE")]
		public const int BxlIcsFrance = (int) (1);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_GERMANY']"
		[Register ("BXL_ICS_GERMANY")]
		public const int BxlIcsGermany = (int) (2);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_UK']"
		[Register ("BXL_ICS_UK")]
		public const int BxlIcsUk = (int) (3);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_DENMARK1']"
		[Register ("BXL_ICS_DENMARK1")]
		public const int BxlIcsDenmark1 = (int) (4);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_SWEDEN']"
		[Register ("BXL_ICS_SWEDEN")]
		public const int BxlIcsSweden = (int) (5);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_ITALY']"
		[Register ("BXL_ICS_ITALY")]
		public const int BxlIcsItaly = (int) (6);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_SPAIN1']"
		[Register ("BXL_ICS_SPAIN1")]
		public const int BxlIcsSpain1 = (int) (7);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_NORWAY']"
		[Register ("BXL_ICS_NORWAY")]
		public const int BxlIcsNorway = (int) (9);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_DENMARK2']"
		[Register ("BXL_ICS_DENMARK2")]
		public const int BxlIcsDenmark2 = (int) (10);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_SPAIN2']"
		[Register ("BXL_ICS_SPAIN2")]
		public const int BxlIcsSpain2 = (int) (11);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_LATINAMERICA']"
		[Register ("BXL_ICS_LATINAMERICA")]
		public const int BxlIcsLatinamerica = (int) (12);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_ICS_KOREA']"
		[Register ("BXL_ICS_KOREA")]
		public const int BxlIcsKorea = (int) (13);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_INIT_BUFFER_MODE']"
		[Register ("BXL_INIT_BUFFER_MODE")]
		public const int BxlInitBufferMode = (int) (0);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_INIT_BLUETOOTH_MODE']"
		[Register ("BXL_INIT_BLUETOOTH_MODE")]
		public const int BxlInitBluetoothMode = (int) (1);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='MSR_TRACK123_AUTO']"
		[Register ("MSR_TRACK123_AUTO")]
		public const int MsrTrack123Auto = (int) (7);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='MSR_TRACK12_AUTO']"
		[Register ("MSR_TRACK12_AUTO")]
		public const int MsrTrack12Auto = (int) (5);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='MSR_TRACK23_AUTO']"
		[Register ("MSR_TRACK23_AUTO")]
		public const int MsrTrack23Auto = (int) (6);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='MSR_TRACK3_AUTO']"
		[Register ("MSR_TRACK3_AUTO")]
		public const int MsrTrack3Auto = (int) (4);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='MSR_TRACK1_AUTO']"
		[Register ("MSR_TRACK1_AUTO")]
		public const int MsrTrack1Auto = (int) (2);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='MSR_TRACK2_AUTO']"
		[Register ("MSR_TRACK2_AUTO")]
		public const int MsrTrack2Auto = (int) (3);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_0HEIGHT']"
		[Register ("BXL_TS_0HEIGHT")]
		public const int BxlTs0height = (int) (0);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_0WIDTH']"
		[Register ("BXL_TS_0WIDTH")]
		public const int BxlTs0width = (int) (0);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_1HEIGHT']"
		[Register ("BXL_TS_1HEIGHT")]
		public const int BxlTs1height = (int) (1);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_1WIDTH']"
		[Register ("BXL_TS_1WIDTH")]
		public const int BxlTs1width = (int) (16);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_2HEIGHT']"
		[Register ("BXL_TS_2HEIGHT")]
		public const int BxlTs2height = (int) (2);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_2WIDTH']"
		[Register ("BXL_TS_2WIDTH")]
		public const int BxlTs2width = (int) (32);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_3HEIGHT']"
		[Register ("BXL_TS_3HEIGHT")]
		public const int BxlTs3height = (int) (3);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_3WIDTH']"
		[Register ("BXL_TS_3WIDTH")]
		public const int BxlTs3width = (int) (48);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_4HEIGHT']"
		[Register ("BXL_TS_4HEIGHT")]
		public const int BxlTs4height = (int) (4);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_4WIDTH']"
		[Register ("BXL_TS_4WIDTH")]
		public const int BxlTs4width = (int) (64);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_5HEIGHT']"
		[Register ("BXL_TS_5HEIGHT")]
		public const int BxlTs5height = (int) (5);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_5WIDTH']"
		[Register ("BXL_TS_5WIDTH")]
		public const int BxlTs5width = (int) (80);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_6HEIGHT']"
		[Register ("BXL_TS_6HEIGHT")]
		public const int BxlTs6height = (int) (6);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_6WIDTH']"
		[Register ("BXL_TS_6WIDTH")]
		public const int BxlTs6width = (int) (96);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_7HEIGHT']"
		[Register ("BXL_TS_7HEIGHT")]
		public const int BxlTs7height = (int) (7);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_TS_7WIDTH']"
		[Register ("BXL_TS_7WIDTH")]
		public const int BxlTs7width = (int) (112);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_PWR_HIGH']"
		[Register ("BXL_PWR_HIGH")]
		public const int BxlPwrHigh = (int) (700);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_PWR_MIDDLE']"
		[Register ("BXL_PWR_MIDDLE")]
		public const int BxlPwrMiddle = (int) (701);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_PWR_LOW']"
		[Register ("BXL_PWR_LOW")]
		public const int BxlPwrLow = (int) (702);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_PWR_SMALL']"
		[Register ("BXL_PWR_SMALL")]
		public const int BxlPwrSmall = (int) (703);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_PWR_NOT']"
		[Register ("BXL_PWR_NOT")]
		public const int BxlPwrNot = (int) (704);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_MSR_TRACK1']"
		[Register ("BXL_MSR_TRACK1")]
		public const int BxlMsrTrack1 = (int) (1);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_MSR_TRACK2']"
		[Register ("BXL_MSR_TRACK2")]
		public const int BxlMsrTrack2 = (int) (2);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_MSR_TRACK3']"
		[Register ("BXL_MSR_TRACK3")]
		public const int BxlMsrTrack3 = (int) (3);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_MSR_TRACK12']"
		[Register ("BXL_MSR_TRACK12")]
		public const int BxlMsrTrack12 = (int) (4);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_MSR_TRACK23']"
		[Register ("BXL_MSR_TRACK23")]
		public const int BxlMsrTrack23 = (int) (5);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='BXL_MSR_TRACK123']"
		[Register ("BXL_MSR_TRACK123")]
		public const int BxlMsrTrack123 = (int) (0);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='MSR_TRACK123_COMMAND']"
		[Register ("MSR_TRACK123_COMMAND")]
		public const int MsrTrack123Command = (int) (1);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='MSR_NOTUSED']"
		[Register ("MSR_NOTUSED")]
		public const int MsrNotused = (int) (8);
		// Metadata.xml XPath field reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/field[@name='MSR_ERR_CONNECT']"
		[Register ("MSR_ERR_CONNECT")]
		public const int MsrErrConnect = (int) (0);

		/// <summary>
		/// Holds the Java class reference once it has been found. class_ref passes this field by
		/// ref, so FindClass stores the reference on the first lookup and returns it directly on
		/// later calls.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID and field ID in BxlService is resolved against this reference. The IDs
		/// therefore always belong to the BxlService Java class, even when the running object is a
		/// C# subclass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The slash-separated JNI class name must match the Java class exactly and agrees
				// with the name in the Register attribute on the class.
				return JNIEnv.FindClass ("com/bixolon/android/library/BxlService", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that the non-virtual calls target. Each member sends a subclass's calls
		/// to this class's implementation, so the base Java code runs rather than the most-derived
		/// override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Only an object whose runtime type is exactly BxlService equals this value. Any C#
		/// subclass fails the comparison in each member and takes the non-virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BxlService); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference. The runtime uses it when a Java object must be shown as a C#
		/// object, as in the GetObject calls in the n_ callbacks.
		/// </summary>
		protected BxlService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor "&lt;init&gt;" with signature "()V". It is
		/// only looked up and used when the exact type BxlService is being created.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/constructor[@name='BxlService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BxlService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and this C# object is
			// being attached to it. Returning here avoids creating a second Java object and
			// leaving two peers for one C# instance.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass the Java object has to be of the Java class registered for that
			// subclass, so that Java calls to overridden methods come back into C#. Here the
			// constructor is found from the type and the signature string, not from the cached
			// id_ctor.
			if (GetType () != typeof (BxlService)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Creation comes in two steps: the handle is attached to this object first, then
				// the Java constructor runs. Any callback the Java constructor makes therefore
				// already finds this C# peer.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Only the exact type BxlService gets this far. The ID is cached after the first
			// construction, so later instances skip the lookup.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef lets this wrapper take over the local reference that
			// StartCreateInstance returns, so the wrapper, not this constructor, manages it from
			// here on.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object just allocated, using the ID resolved
			// against class_ref, which is the BxlService class itself.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Holds the delegate through which Java calls into a C# override of Encoding. It stays
		/// null until the handler below is first called and is reused after that.
		/// </summary>
		static Delegate cb_getEncoding;
		/// <summary>
		/// This handler is named in the Register attribute on the Encoding getter. The runtime
		/// calls it to obtain the native entry point when it registers a C# subclass that overrides
		/// Encoding.
		/// </summary>
		static Delegate GetGetEncodingHandler ()
		{
			// CreateDelegate wraps n_GetEncoding so that a managed exception thrown on the way in
			// is handled at the boundary instead of escaping into Java.
			if (cb_getEncoding == null)
				cb_getEncoding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEncoding);
			return cb_getEncoding;
		}

		/// <summary>
		/// Java calls this with its JNI environment and the Java object. DoNotTransfer is used
		/// because the reference belongs to Java's call frame, so the C# peer that GetObject
		/// returns must not release it.
		/// </summary>
		static IntPtr n_GetEncoding (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new Java String local reference and handed back
			// as the return value, which Java takes over.
			return JNIEnv.NewString (__this.Encoding);
		}

		/// <summary>
		/// Method ID of Java getEncoding, which takes no arguments and returns a String.
		/// </summary>
		static IntPtr id_getEncoding;
		public virtual unsafe string Encoding {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='getEncoding' and count(parameter)=0]"
			[Register ("getEncoding", "()Ljava/lang/String;", "GetGetEncodingHandler")]
			get {
				// The lookup uses class_ref and not the runtime class, so the same ID serves both
				// the virtual and the non-virtual call below.
				if (id_getEncoding == IntPtr.Zero)
					id_getEncoding = JNIEnv.GetMethodID (class_ref, "getEncoding", "()Ljava/lang/String;");
				// Example: for a plain BxlService the types match and CallObjectMethod dispatches
				// virtually. For a C# subclass that overrides Encoding and calls base.Encoding,
				// the non-virtual call runs BxlService's own Java getEncoding instead of
				// dispatching back into the override and recursing. GetString with
				// TransferLocalRef converts the returned String and releases its local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEncoding), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getEncoding), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the delegate for a C# override of PowerStatus, built on first use by the handler
		/// below.
		/// </summary>
		static Delegate cb_GetPowerStatus;
		/// <summary>
		/// Named in the Register attribute on the PowerStatus getter, which maps to the Java method
		/// GetPowerStatus with signature "()I".
		/// </summary>
		static Delegate GetGetPowerStatusHandler ()
		{
			if (cb_GetPowerStatus == null)
				cb_GetPowerStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPowerStatus);
			return cb_GetPowerStatus;
		}

		/// <summary>
		/// An int return needs no conversion, so the override's result goes straight back to the
		/// Java caller.
		/// </summary>
		static int n_GetPowerStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PowerStatus;
		}

		/// <summary>
		/// Method ID of Java GetPowerStatus. The Java name begins with Get although the C# side
		/// exposes it as a property.
		/// </summary>
		static IntPtr id_GetPowerStatus;
		public virtual unsafe int PowerStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='GetPowerStatus' and count(parameter)=0]"
			[Register ("GetPowerStatus", "()I", "GetGetPowerStatusHandler")]
			get {
				// The ID is resolved once against class_ref and reused for every instance after
				// that.
				if (id_GetPowerStatus == IntPtr.Zero)
					id_GetPowerStatus = JNIEnv.GetMethodID (class_ref, "GetPowerStatus", "()I");
				// Returns whatever int the Java method gives back, unchanged. Subclasses take the
				// non-virtual path so that a base call from an override does not recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_GetPowerStatus);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_GetPowerStatus);
			}
		}

		/// <summary>
		/// Holds the delegate for a C# override of PrinterName; it stays null until it is first
		/// requested.
		/// </summary>
		static Delegate cb_GetPrinterName;
		static Delegate GetGetPrinterNameHandler ()
		{
			// The delegate type Func<IntPtr, IntPtr, IntPtr> matches n_GetPrinterName: JNI
			// environment, Java object, and a returned String reference.
			if (cb_GetPrinterName == null)
				cb_GetPrinterName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrinterName);
			return cb_GetPrinterName;
		}

		/// <summary>
		/// Looks up the C# peer without taking ownership, reads the possibly overridden
		/// PrinterName, and returns it to Java as a new String.
		/// </summary>
		static IntPtr n_GetPrinterName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PrinterName);
		}

		/// <summary>
		/// Method ID of Java GetPrinterName with signature "()Ljava/lang/String;".
		/// </summary>
		static IntPtr id_GetPrinterName;
		public virtual unsafe string PrinterName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='GetPrinterName' and count(parameter)=0]"
			[Register ("GetPrinterName", "()Ljava/lang/String;", "GetGetPrinterNameHandler")]
			get {
				if (id_GetPrinterName == IntPtr.Zero)
					id_GetPrinterName = JNIEnv.GetMethodID (class_ref, "GetPrinterName", "()Ljava/lang/String;");
				// In both paths the returned local reference is handed to GetString with
				// TransferLocalRef, which copies the text into a managed string and releases the
				// Java reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_GetPrinterName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_GetPrinterName), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the delegate for a C# override of Status; the handler below builds it on first
		/// use.
		/// </summary>
		static Delegate cb_GetStatus;
		static Delegate GetGetStatusHandler ()
		{
			if (cb_GetStatus == null)
				cb_GetStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatus);
			return cb_GetStatus;
		}

		/// <summary>
		/// Forwards Java's call to the Status getter of the C# peer, which may be a subclass
		/// override, and returns its int.
		/// </summary>
		static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Status;
		}

		/// <summary>
		/// Method ID of Java GetStatus, which takes no arguments and returns an int.
		/// </summary>
		static IntPtr id_GetStatus;
		public virtual unsafe int Status {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='GetStatus' and count(parameter)=0]"
			[Register ("GetStatus", "()I", "GetGetStatusHandler")]
			get {
				if (id_GetStatus == IntPtr.Zero)
					id_GetStatus = JNIEnv.GetMethodID (class_ref, "GetStatus", "()I");
				// Same dispatch rule as the other members: virtual for the exact type, non-virtual
				// against ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_GetStatus);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_GetStatus);
			}
		}

		/// <summary>
		/// Holds the delegate for a C# override of AutoCalibration; it is built the first time the
		/// runtime asks for it.
		/// </summary>
		static Delegate cb_AutoCalibration;
		/// <summary>
		/// The runtime finds this handler through the third argument of the Register attribute on
		/// AutoCalibration.
		/// </summary>
		static Delegate GetAutoCalibrationHandler ()
		{
			if (cb_AutoCalibration == null)
				cb_AutoCalibration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_AutoCalibration);
			return cb_AutoCalibration;
		}

		/// <summary>
		/// Entry from Java into a C# override of AutoCalibration; the int result is returned as it
		/// is.
		/// </summary>
		static int n_AutoCalibration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AutoCalibration ();
		}

		/// <summary>
		/// Method ID of Java AutoCalibration with signature "()I".
		/// </summary>
		static IntPtr id_AutoCalibration;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='AutoCalibration' and count(parameter)=0]"
		[Register ("AutoCalibration", "()I", "GetAutoCalibrationHandler")]
		public virtual unsafe int AutoCalibration ()
		{
			if (id_AutoCalibration == IntPtr.Zero)
				id_AutoCalibration = JNIEnv.GetMethodID (class_ref, "AutoCalibration", "()I");
			// Returns the Java int result without interpreting it; any meaning of the value lies
			// in the Java method.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_AutoCalibration);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_AutoCalibration);
		}

		/// <summary>
		/// Holds the delegate for a C# override of ChangeMode(bool). The _Z suffix follows the JNI
		/// descriptor Z for boolean.
		/// </summary>
		static Delegate cb_ChangeMode_Z;
		static Delegate GetChangeMode_ZHandler ()
		{
			// The delegate type includes a bool parameter, so Java's boolean argument reaches
			// n_ChangeMode_Z as a C# bool.
			if (cb_ChangeMode_Z == null)
				cb_ChangeMode_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int>) n_ChangeMode_Z);
			return cb_ChangeMode_Z;
		}

		/// <summary>
		/// Passes Java's boolean through to the C# ChangeMode of the peer and returns its int.
		/// </summary>
		static int n_ChangeMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ChangeMode (p0);
		}

		/// <summary>
		/// Method ID of Java ChangeMode with signature "(Z)I": a single boolean in, an int out.
		/// </summary>
		static IntPtr id_ChangeMode_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='ChangeMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("ChangeMode", "(Z)I", "GetChangeMode_ZHandler")]
		public virtual unsafe int ChangeMode (bool p0)
		{
			if (id_ChangeMode_Z == IntPtr.Zero)
				id_ChangeMode_Z = JNIEnv.GetMethodID (class_ref, "ChangeMode", "(Z)I");
			// new JValue(p0) packs the bool as a JNI boolean argument; no local reference is
			// created, so nothing needs releasing afterwards.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_ChangeMode_Z, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_ChangeMode_Z, new JValue (p0));
		}

		/// <summary>
		/// Holds the delegate for a C# override of CheckSetCharacterSet.
		/// </summary>
		static Delegate cb_CheckSetCharacterSet;
		static Delegate GetCheckSetCharacterSetHandler ()
		{
			if (cb_CheckSetCharacterSet == null)
				cb_CheckSetCharacterSet = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_CheckSetCharacterSet);
			return cb_CheckSetCharacterSet;
		}

		/// <summary>
		/// Java reaches a C# override through this callback; it takes no arguments and returns the
		/// override's int.
		/// </summary>
		static int n_CheckSetCharacterSet (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CheckSetCharacterSet ();
		}

		/// <summary>
		/// Method ID of Java CheckSetCharacterSet, no arguments and an int result.
		/// </summary>
		static IntPtr id_CheckSetCharacterSet;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='CheckSetCharacterSet' and count(parameter)=0]"
		[Register ("CheckSetCharacterSet", "()I", "GetCheckSetCharacterSetHandler")]
		public virtual unsafe int CheckSetCharacterSet ()
		{
			if (id_CheckSetCharacterSet == IntPtr.Zero)
				id_CheckSetCharacterSet = JNIEnv.GetMethodID (class_ref, "CheckSetCharacterSet", "()I");
			// Virtual call for the exact type and non-virtual for subclasses, so a base call from
			// an override runs the Java implementation.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_CheckSetCharacterSet);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_CheckSetCharacterSet);
		}

		/// <summary>
		/// Holds the delegate for a C# override of CheckSetInterCharacterSet.
		/// </summary>
		static Delegate cb_CheckSetInterCharacterSet;
		static Delegate GetCheckSetInterCharacterSetHandler ()
		{
			if (cb_CheckSetInterCharacterSet == null)
				cb_CheckSetInterCharacterSet = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_CheckSetInterCharacterSet);
			return cb_CheckSetInterCharacterSet;
		}

		/// <summary>
		/// Callback from Java; it looks up the C# peer without taking over the reference and
		/// returns its override's result.
		/// </summary>
		static int n_CheckSetInterCharacterSet (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CheckSetInterCharacterSet ();
		}

		/// <summary>
		/// Method ID of Java CheckSetInterCharacterSet with signature "()I".
		/// </summary>
		static IntPtr id_CheckSetInterCharacterSet;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='CheckSetInterCharacterSet' and count(parameter)=0]"
		[Register ("CheckSetInterCharacterSet", "()I", "GetCheckSetInterCharacterSetHandler")]
		public virtual unsafe int CheckSetInterCharacterSet ()
		{
			if (id_CheckSetInterCharacterSet == IntPtr.Zero)
				id_CheckSetInterCharacterSet = JNIEnv.GetMethodID (class_ref, "CheckSetInterCharacterSet", "()I");
			// The result is passed through unchanged in both branches.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_CheckSetInterCharacterSet);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_CheckSetInterCharacterSet);
		}

		/// <summary>
		/// Holds the delegate for a C# override of the parameterless Connect. Each Connect overload
		/// has its own delegate field because Java tells them apart by signature.
		/// </summary>
		static Delegate cb_Connect;
		static Delegate GetConnectHandler ()
		{
			if (cb_Connect == null)
				cb_Connect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Connect);
			return cb_Connect;
		}

		/// <summary>
		/// Callback for the parameterless Connect; C# overload resolution picks the zero-argument
		/// override.
		/// </summary>
		static int n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Connect ();
		}

		/// <summary>
		/// Method ID of Java Connect with signature "()I". It differs from the IDs of the other two
		/// Connect overloads even though the name is the same.
		/// </summary>
		static IntPtr id_Connect;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='Connect' and count(parameter)=0]"
		[Register ("Connect", "()I", "GetConnectHandler")]
		public virtual unsafe int Connect ()
		{
			if (id_Connect == IntPtr.Zero)
				id_Connect = JNIEnv.GetMethodID (class_ref, "Connect", "()I");
			// Returns the Java int result; the subclass branch avoids recursion when an override
			// calls base.Connect().
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_Connect);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_Connect);
		}

		/// <summary>
		/// Holds the delegate for a C# override of Connect(string), kept apart from the other
		/// Connect overloads.
		/// </summary>
		static Delegate cb_Connect_Ljava_lang_String_;
		static Delegate GetConnect_Ljava_lang_String_Handler ()
		{
			if (cb_Connect_Ljava_lang_String_ == null)
				cb_Connect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Connect_Ljava_lang_String_);
			return cb_Connect_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the String argument as a reference owned by its frame, so it is read with
		/// DoNotTransfer and not released here.
		/// </summary>
		static int n_Connect_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java text into a managed string, so the override gets an
			// ordinary C# string.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Connect (p0);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java Connect with signature "(Ljava/lang/String;)I".
		/// </summary>
		static IntPtr id_Connect_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='Connect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("Connect", "(Ljava/lang/String;)I", "GetConnect_Ljava_lang_String_Handler")]
		public virtual unsafe int Connect (string p0)
		{
			if (id_Connect_Ljava_lang_String_ == IntPtr.Zero)
				id_Connect_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "Connect", "(Ljava/lang/String;)I");
			// NewString creates a local reference that must be released after the call. Local
			// references count against a limited per-frame table, so leaving them alive across
			// many calls could exhaust it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret;
			// The string reference is passed as a JValue in both branches; only the call itself
			// differs between the exact type and a subclass.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_Connect_Ljava_lang_String_, new JValue (native_p0));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_Connect_Ljava_lang_String_, new JValue (native_p0));
			// Released only after the call returns, because Java reads the String during the call.
			// Deleting the reference does not destroy a String that Java code has kept elsewhere.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of Connect(string, int).
		/// </summary>
		static Delegate cb_Connect_Ljava_lang_String_I;
		static Delegate GetConnect_Ljava_lang_String_IHandler ()
		{
			if (cb_Connect_Ljava_lang_String_I == null)
				cb_Connect_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_Connect_Ljava_lang_String_I);
			return cb_Connect_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts only the string; the int p1 reaches the override as it is, and both go to the
		/// two-argument C# Connect.
		/// </summary>
		static int n_Connect_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Connect (p0, p1);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java Connect with signature "(Ljava/lang/String;I)I".
		/// </summary>
		static IntPtr id_Connect_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='Connect' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("Connect", "(Ljava/lang/String;I)I", "GetConnect_Ljava_lang_String_IHandler")]
		public virtual unsafe int Connect (string p0, int p1)
		{
			if (id_Connect_Ljava_lang_String_I == IntPtr.Zero)
				id_Connect_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "Connect", "(Ljava/lang/String;I)I");
			// The string is converted before the branch because both call paths need the same
			// reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret;
			// Arguments go in Java parameter order: the String reference first, then the int.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_Connect_Ljava_lang_String_I, new JValue (native_p0), new JValue (p1));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_Connect_Ljava_lang_String_I, new JValue (native_p0), new JValue (p1));
			// Releases the String local reference once the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of DexToHex. The suffix follows the Java
		/// parameters, a byte and a char array.
		/// </summary>
		static Delegate cb_DexToHex_BarrayC;
		static Delegate GetDexToHex_BarrayCHandler ()
		{
			// DexToHex returns void in Java, so the delegate is an Action and not a Func.
			if (cb_DexToHex_BarrayC == null)
				cb_DexToHex_BarrayC = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte, IntPtr>) n_DexToHex_BarrayC);
			return cb_DexToHex_BarrayC;
		}

		/// <summary>
		/// The Java byte arrives as sbyte because Java bytes are signed; for example the bit
		/// pattern 0xFF arrives as -1.
		/// </summary>
		static void n_DexToHex_BarrayC (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java char array into a new managed char[]; the override works on
			// that copy and not on the Java array.
			char[] p1 = (char[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (char));
			__this.DexToHex (p0, p1);
			// Copies the managed array back into the Java array after the override runs, so
			// changes it made to p1 are visible to the Java caller. A null Java array gives no
			// copy-back.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		/// <summary>
		/// Method ID of Java DexToHex with signature "(B[C)V": byte and char array in, nothing
		/// returned.
		/// </summary>
		static IntPtr id_DexToHex_BarrayC;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='DexToHex' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='char[]']]"
		[Register ("DexToHex", "(B[C)V", "GetDexToHex_BarrayCHandler")]
		public virtual unsafe void DexToHex (sbyte p0, char[] p1)
		{
			if (id_DexToHex_BarrayC == IntPtr.Zero)
				id_DexToHex_BarrayC = JNIEnv.GetMethodID (class_ref, "DexToHex", "(B[C)V");
			// NewArray copies p1 into a new Java char array. The Java method writes into that copy
			// and not into p1 itself.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_DexToHex_BarrayC, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_DexToHex_BarrayC, new JValue (p0), new JValue (native_p1));
			// When p1 is not null, the Java array's contents are copied back into p1, so the
			// caller sees what Java wrote. Example: a 2-element p1 is copied out, may be filled by
			// Java, and both elements are copied back. Then the local reference is released.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// Keeps p1 reachable until the copy-back is done, so the managed array cannot be
			// collected while its Java copy is still being used.
			GC.KeepAlive (p1);
		}

		/// <summary>
		/// Holds the delegate for a C# override of Directio(byte[], int, byte[], int[]).
		/// </summary>
		static Delegate cb_Directio_arrayBIarrayBarrayI;
		static Delegate GetDirectio_arrayBIarrayBarrayIHandler ()
		{
			// Four parameters after the JNI environment and the object: three array references and
			// one int, returning an int.
			if (cb_Directio_arrayBIarrayBarrayI == null)
				cb_Directio_arrayBIarrayBarrayI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, int>) n_Directio_arrayBIarrayBarrayI);
			return cb_Directio_arrayBIarrayBarrayI;
		}

		/// <summary>
		/// Each of the three Java arrays is copied into a managed array before the override runs;
		/// the int p1 is passed as it is.
		/// </summary>
		static int n_Directio_arrayBIarrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p3 = (int[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The override may read or fill any of the three arrays; its int result is returned to
			// Java after the copy-back below.
			int __ret = __this.Directio (p0, p1, p2, p3);
			// Every non-null managed array is copied back into its Java array, so changes the
			// override made to p0, p2 or p3 reach the Java caller. A null array is skipped.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java Directio with signature "([BI[B[I)I": byte array, int, byte array, int
		/// array, returning an int.
		/// </summary>
		static IntPtr id_Directio_arrayBIarrayBarrayI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='Directio' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int[]']]"
		[Register ("Directio", "([BI[B[I)I", "GetDirectio_arrayBIarrayBarrayIHandler")]
		public virtual unsafe int Directio (byte[] p0, int p1, byte[] p2, int[] p3)
		{
			if (id_Directio_arrayBIarrayBarrayI == IntPtr.Zero)
				id_Directio_arrayBIarrayBarrayI = JNIEnv.GetMethodID (class_ref, "Directio", "([BI[B[I)I");
			// Each array is copied into its own Java array before the call. All three are treated
			// the same way, whichever of them Java reads or writes.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			int __ret;
			// The arguments keep Java's order: p0's copy, the int p1, then the copies of p2 and
			// p3.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_Directio_arrayBIarrayBarrayI, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_Directio_arrayBIarrayBarrayI, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			// Each non-null array gets Java's contents copied back and its local reference
			// released. Example: if Java writes 5 bytes into p2 and the count 5 into p3[0], both
			// values appear in the caller's arrays after this block.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			// Keeps all three managed arrays alive until after the copy-back, so none of them is
			// collected during the Java call.
			GC.KeepAlive (p0);
			GC.KeepAlive (p2);
			GC.KeepAlive (p3);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of the parameterless Disconnect.
		/// </summary>
		static Delegate cb_Disconnect;
		static Delegate GetDisconnectHandler ()
		{
			if (cb_Disconnect == null)
				cb_Disconnect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Disconnect);
			return cb_Disconnect;
		}

		/// <summary>
		/// Callback for Disconnect(); C# picks the zero-argument override of the peer.
		/// </summary>
		static int n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Disconnect ();
		}

		/// <summary>
		/// Method ID of Java Disconnect with signature "()I", separate from the ID of
		/// Disconnect(int).
		/// </summary>
		static IntPtr id_Disconnect;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='Disconnect' and count(parameter)=0]"
		[Register ("Disconnect", "()I", "GetDisconnectHandler")]
		public virtual unsafe int Disconnect ()
		{
			if (id_Disconnect == IntPtr.Zero)
				id_Disconnect = JNIEnv.GetMethodID (class_ref, "Disconnect", "()I");
			// Returns Java's int unchanged; subclasses go through the non-virtual path.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_Disconnect);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_Disconnect);
		}

		/// <summary>
		/// Holds the delegate for a C# override of Disconnect(int).
		/// </summary>
		static Delegate cb_Disconnect_I;
		static Delegate GetDisconnect_IHandler ()
		{
			if (cb_Disconnect_I == null)
				cb_Disconnect_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_Disconnect_I);
			return cb_Disconnect_I;
		}

		/// <summary>
		/// The Java int arrives as a C# int and is passed straight to the override.
		/// </summary>
		static int n_Disconnect_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Disconnect (p0);
		}

		/// <summary>
		/// Method ID of Java Disconnect with signature "(I)I".
		/// </summary>
		static IntPtr id_Disconnect_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='Disconnect' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("Disconnect", "(I)I", "GetDisconnect_IHandler")]
		public virtual unsafe int Disconnect (int p0)
		{
			if (id_Disconnect_I == IntPtr.Zero)
				id_Disconnect_I = JNIEnv.GetMethodID (class_ref, "Disconnect", "(I)I");
			// A primitive int needs no local reference, so this member has nothing to release
			// after the call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_Disconnect_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_Disconnect_I, new JValue (p0));
		}

		/// <summary>
		/// Holds the delegate for a C# override of DownloadNVImage(string[], byte[]).
		/// </summary>
		static Delegate cb_DownloadNVImage_arrayLjava_lang_String_arrayB;
		static Delegate GetDownloadNVImage_arrayLjava_lang_String_arrayBHandler ()
		{
			if (cb_DownloadNVImage_arrayLjava_lang_String_arrayB == null)
				cb_DownloadNVImage_arrayLjava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_DownloadNVImage_arrayLjava_lang_String_arrayB);
			return cb_DownloadNVImage_arrayLjava_lang_String_arrayB;
		}

		/// <summary>
		/// Converts a Java String array and a Java byte array into managed arrays before calling
		/// the override.
		/// </summary>
		static int n_DownloadNVImage_arrayLjava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray with typeof(string) copies each Java String element into a managed string
			// in a new string[].
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.DownloadNVImage (p0, p1);
			// Both arrays are copied back after the override, so replaced strings or changed bytes
			// reach the Java caller. A null array is skipped.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java DownloadNVImage with signature "([Ljava/lang/String;[B)I".
		/// </summary>
		static IntPtr id_DownloadNVImage_arrayLjava_lang_String_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='DownloadNVImage' and count(parameter)=2 and parameter[1][@type='java.lang.String[]'] and parameter[2][@type='byte[]']]"
		[Register ("DownloadNVImage", "([Ljava/lang/String;[B)I", "GetDownloadNVImage_arrayLjava_lang_String_arrayBHandler")]
		public virtual unsafe int DownloadNVImage (string[] p0, byte[] p1)
		{
			if (id_DownloadNVImage_arrayLjava_lang_String_arrayB == IntPtr.Zero)
				id_DownloadNVImage_arrayLjava_lang_String_arrayB = JNIEnv.GetMethodID (class_ref, "DownloadNVImage", "([Ljava/lang/String;[B)I");
			// NewArray on a string[] builds a Java String array from the managed strings; the
			// byte[] gets its own Java array on the next line.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			int __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_DownloadNVImage_arrayLjava_lang_String_arrayB, new JValue (native_p0), new JValue (native_p1));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_DownloadNVImage_arrayLjava_lang_String_arrayB, new JValue (native_p0), new JValue (native_p1));
			// Copy-back and release apply to each non-null array. For the String array, the Java
			// elements after the call replace the entries of p0, and for the byte array the Java
			// bytes replace those of p1.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// Keeps both managed arrays reachable until their copy-back has finished.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of IcApdu, whose parameters have the same shape as
		/// Directio's.
		/// </summary>
		static Delegate cb_IcApdu_arrayBIarrayBarrayI;
		static Delegate GetIcApdu_arrayBIarrayBarrayIHandler ()
		{
			if (cb_IcApdu_arrayBIarrayBarrayI == null)
				cb_IcApdu_arrayBIarrayBarrayI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, int>) n_IcApdu_arrayBIarrayBarrayI);
			return cb_IcApdu_arrayBIarrayBarrayI;
		}

		/// <summary>
		/// Copies the three Java arrays into managed arrays, calls the override with them and the
		/// int p1, and then copies them back.
		/// </summary>
		static int n_IcApdu_arrayBIarrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int[] p3 = (int[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.IcApdu (p0, p1, p2, p3);
			// Copy-back happens for each non-null array, so changes the override made to p0, p2 or
			// p3 are seen by the Java caller.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java IcApdu with signature "([BI[B[I)I".
		/// </summary>
		static IntPtr id_IcApdu_arrayBIarrayBarrayI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='IcApdu' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int[]']]"
		[Register ("IcApdu", "([BI[B[I)I", "GetIcApdu_arrayBIarrayBarrayIHandler")]
		public virtual unsafe int IcApdu (byte[] p0, int p1, byte[] p2, int[] p3)
		{
			if (id_IcApdu_arrayBIarrayBarrayI == IntPtr.Zero)
				id_IcApdu_arrayBIarrayBarrayI = JNIEnv.GetMethodID (class_ref, "IcApdu", "([BI[B[I)I");
			// Each managed array gets a Java copy before the call; a null array leaves its
			// matching copy-back step below skipped.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			int __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_IcApdu_arrayBIarrayBarrayI, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_IcApdu_arrayBIarrayBarrayI, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			// Java's contents replace the managed arrays' contents, and then each local reference
			// is released. For example, data Java writes into the p2 copy shows up in p2 here.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			// The KeepAlive calls keep the three arrays reachable until all copy-back work is
			// finished.
			GC.KeepAlive (p0);
			GC.KeepAlive (p2);
			GC.KeepAlive (p3);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of IcGetStatus.
		/// </summary>
		static Delegate cb_IcGetStatus;
		static Delegate GetIcGetStatusHandler ()
		{
			if (cb_IcGetStatus == null)
				cb_IcGetStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_IcGetStatus);
			return cb_IcGetStatus;
		}

		/// <summary>
		/// Callback from Java with no arguments; the override's int goes back unchanged.
		/// </summary>
		static int n_IcGetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IcGetStatus ();
		}

		/// <summary>
		/// Method ID of Java IcGetStatus with signature "()I".
		/// </summary>
		static IntPtr id_IcGetStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='IcGetStatus' and count(parameter)=0]"
		[Register ("IcGetStatus", "()I", "GetIcGetStatusHandler")]
		public virtual unsafe int IcGetStatus ()
		{
			if (id_IcGetStatus == IntPtr.Zero)
				id_IcGetStatus = JNIEnv.GetMethodID (class_ref, "IcGetStatus", "()I");
			// The subclass branch calls the BxlService Java implementation directly, so
			// base.IcGetStatus() from an override does not re-enter C#.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_IcGetStatus);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_IcGetStatus);
		}

		/// <summary>
		/// Holds the delegate for a C# override of IcOff.
		/// </summary>
		static Delegate cb_IcOff;
		static Delegate GetIcOffHandler ()
		{
			if (cb_IcOff == null)
				cb_IcOff = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_IcOff);
			return cb_IcOff;
		}

		/// <summary>
		/// Routes Java's call to the C# peer's IcOff and returns its int.
		/// </summary>
		static int n_IcOff (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IcOff ();
		}

		/// <summary>
		/// Method ID of Java IcOff with signature "()I".
		/// </summary>
		static IntPtr id_IcOff;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='IcOff' and count(parameter)=0]"
		[Register ("IcOff", "()I", "GetIcOffHandler")]
		public virtual unsafe int IcOff ()
		{
			if (id_IcOff == IntPtr.Zero)
				id_IcOff = JNIEnv.GetMethodID (class_ref, "IcOff", "()I");
			// Passes Java's result through; this wrapper does not look at it.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_IcOff);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_IcOff);
		}

		/// <summary>
		/// Holds the delegate for a C# override of IcOn.
		/// </summary>
		static Delegate cb_IcOn;
		static Delegate GetIcOnHandler ()
		{
			if (cb_IcOn == null)
				cb_IcOn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_IcOn);
			return cb_IcOn;
		}

		/// <summary>
		/// Routes Java's call to the C# peer's IcOn and returns its int.
		/// </summary>
		static int n_IcOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IcOn ();
		}

		/// <summary>
		/// Method ID of Java IcOn with signature "()I".
		/// </summary>
		static IntPtr id_IcOn;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='IcOn' and count(parameter)=0]"
		[Register ("IcOn", "()I", "GetIcOnHandler")]
		public virtual unsafe int IcOn ()
		{
			if (id_IcOn == IntPtr.Zero)
				id_IcOn = JNIEnv.GetMethodID (class_ref, "IcOn", "()I");
			// Same dispatch choice as the other members, based on the runtime type.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_IcOn);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_IcOn);
		}

		/// <summary>
		/// Holds the delegate for a C# override of LineFeed(int).
		/// </summary>
		static Delegate cb_LineFeed_I;
		static Delegate GetLineFeed_IHandler ()
		{
			if (cb_LineFeed_I == null)
				cb_LineFeed_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_LineFeed_I);
			return cb_LineFeed_I;
		}

		/// <summary>
		/// Passes the Java int argument straight to the override and returns its result.
		/// </summary>
		static int n_LineFeed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineFeed (p0);
		}

		/// <summary>
		/// Method ID of Java LineFeed with signature "(I)I".
		/// </summary>
		static IntPtr id_LineFeed_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='LineFeed' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("LineFeed", "(I)I", "GetLineFeed_IHandler")]
		public virtual unsafe int LineFeed (int p0)
		{
			if (id_LineFeed_I == IntPtr.Zero)
				id_LineFeed_I = JNIEnv.GetMethodID (class_ref, "LineFeed", "(I)I");
			// The int is wrapped in a JValue and needs no cleanup after the call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_LineFeed_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_LineFeed_I, new JValue (p0));
		}

		/// <summary>
		/// Holds the delegate for a C# override of MarkFeed(int).
		/// </summary>
		static Delegate cb_MarkFeed_I;
		static Delegate GetMarkFeed_IHandler ()
		{
			if (cb_MarkFeed_I == null)
				cb_MarkFeed_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_MarkFeed_I);
			return cb_MarkFeed_I;
		}

		/// <summary>
		/// Passes the Java int to the C# MarkFeed override of the peer.
		/// </summary>
		static int n_MarkFeed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MarkFeed (p0);
		}

		/// <summary>
		/// Method ID of Java MarkFeed with signature "(I)I".
		/// </summary>
		static IntPtr id_MarkFeed_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='MarkFeed' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("MarkFeed", "(I)I", "GetMarkFeed_IHandler")]
		public virtual unsafe int MarkFeed (int p0)
		{
			if (id_MarkFeed_I == IntPtr.Zero)
				id_MarkFeed_I = JNIEnv.GetMethodID (class_ref, "MarkFeed", "(I)I");
			// Returns the Java int unchanged from whichever path is taken.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_MarkFeed_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_MarkFeed_I, new JValue (p0));
		}

		/// <summary>
		/// Holds the delegate for a C# override of MsrCancel.
		/// </summary>
		static Delegate cb_MsrCancel;
		static Delegate GetMsrCancelHandler ()
		{
			if (cb_MsrCancel == null)
				cb_MsrCancel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_MsrCancel);
			return cb_MsrCancel;
		}

		/// <summary>
		/// Callback from Java; no arguments to convert and an int result.
		/// </summary>
		static int n_MsrCancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MsrCancel ();
		}

		/// <summary>
		/// Method ID of Java MsrCancel with signature "()I".
		/// </summary>
		static IntPtr id_MsrCancel;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='MsrCancel' and count(parameter)=0]"
		[Register ("MsrCancel", "()I", "GetMsrCancelHandler")]
		public virtual unsafe int MsrCancel ()
		{
			if (id_MsrCancel == IntPtr.Zero)
				id_MsrCancel = JNIEnv.GetMethodID (class_ref, "MsrCancel", "()I");
			// Virtual for the exact type and non-virtual for subclasses, as in the other members.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_MsrCancel);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_MsrCancel);
		}

		/// <summary>
		/// Holds the delegate for a C# override of MsrGetData.
		/// </summary>
		static Delegate cb_MsrGetData;
		static Delegate GetMsrGetDataHandler ()
		{
			if (cb_MsrGetData == null)
				cb_MsrGetData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_MsrGetData);
			return cb_MsrGetData;
		}

		/// <summary>
		/// Routes Java's call to the C# MsrGetData and returns its int.
		/// </summary>
		static int n_MsrGetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MsrGetData ();
		}

		/// <summary>
		/// Method ID of Java MsrGetData with signature "()I". Although the name mentions data, the
		/// Java method only returns an int.
		/// </summary>
		static IntPtr id_MsrGetData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='MsrGetData' and count(parameter)=0]"
		[Register ("MsrGetData", "()I", "GetMsrGetDataHandler")]
		public virtual unsafe int MsrGetData ()
		{
			if (id_MsrGetData == IntPtr.Zero)
				id_MsrGetData = JNIEnv.GetMethodID (class_ref, "MsrGetData", "()I");
			// Passes the int result through without any conversion.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_MsrGetData);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_MsrGetData);
		}

		/// <summary>
		/// Holds the delegate for a C# override of MsrReady.
		/// </summary>
		static Delegate cb_MsrReady;
		static Delegate GetMsrReadyHandler ()
		{
			if (cb_MsrReady == null)
				cb_MsrReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_MsrReady);
			return cb_MsrReady;
		}

		/// <summary>
		/// Routes Java's call to the C# MsrReady and returns its int.
		/// </summary>
		static int n_MsrReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MsrReady ();
		}

		/// <summary>
		/// Method ID of Java MsrReady with signature "()I".
		/// </summary>
		static IntPtr id_MsrReady;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='MsrReady' and count(parameter)=0]"
		[Register ("MsrReady", "()I", "GetMsrReadyHandler")]
		public virtual unsafe int MsrReady ()
		{
			if (id_MsrReady == IntPtr.Zero)
				id_MsrReady = JNIEnv.GetMethodID (class_ref, "MsrReady", "()I");
			// Same runtime-type check as every other instance member.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_MsrReady);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_MsrReady);
		}

		/// <summary>
		/// Holds the delegate for a C# override of MsrTrack1, which returns a byte array.
		/// </summary>
		static Delegate cb_MsrTrack1;
		static Delegate GetMsrTrack1Handler ()
		{
			if (cb_MsrTrack1 == null)
				cb_MsrTrack1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MsrTrack1);
			return cb_MsrTrack1;
		}

		/// <summary>
		/// The override's byte[] is turned into a new Java byte array by NewArray, and that
		/// reference is what Java receives.
		/// </summary>
		static IntPtr n_MsrTrack1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.MsrTrack1 ());
		}

		/// <summary>
		/// Method ID of Java MsrTrack1 with signature "()[B": no arguments, a byte array returned.
		/// </summary>
		static IntPtr id_MsrTrack1;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='MsrTrack1' and count(parameter)=0]"
		[Register ("MsrTrack1", "()[B", "GetMsrTrack1Handler")]
		public virtual unsafe byte[] MsrTrack1 ()
		{
			if (id_MsrTrack1 == IntPtr.Zero)
				id_MsrTrack1 = JNIEnv.GetMethodID (class_ref, "MsrTrack1", "()[B");
			// GetArray with TransferLocalRef copies the returned Java array into a new managed
			// byte[] and releases the Java reference. Each call gives the caller a fresh copy, so
			// changing it does not affect Java's array.
			if (GetType () == ThresholdType)
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_MsrTrack1), JniHandleOwnership.TransferLocalRef, typeof (byte));
			else
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_MsrTrack1), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Holds the delegate for a C# override of MsrTrack2.
		/// </summary>
		static Delegate cb_MsrTrack2;
		static Delegate GetMsrTrack2Handler ()
		{
			if (cb_MsrTrack2 == null)
				cb_MsrTrack2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MsrTrack2);
			return cb_MsrTrack2;
		}

		/// <summary>
		/// Converts the override's byte[] result into a Java byte array for the caller.
		/// </summary>
		static IntPtr n_MsrTrack2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.MsrTrack2 ());
		}

		/// <summary>
		/// Method ID of Java MsrTrack2 with signature "()[B".
		/// </summary>
		static IntPtr id_MsrTrack2;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='MsrTrack2' and count(parameter)=0]"
		[Register ("MsrTrack2", "()[B", "GetMsrTrack2Handler")]
		public virtual unsafe byte[] MsrTrack2 ()
		{
			if (id_MsrTrack2 == IntPtr.Zero)
				id_MsrTrack2 = JNIEnv.GetMethodID (class_ref, "MsrTrack2", "()[B");
			// The returned array is copied into managed memory and its local reference released in
			// both branches.
			if (GetType () == ThresholdType)
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_MsrTrack2), JniHandleOwnership.TransferLocalRef, typeof (byte));
			else
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_MsrTrack2), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Holds the delegate for a C# override of MsrTrack3.
		/// </summary>
		static Delegate cb_MsrTrack3;
		static Delegate GetMsrTrack3Handler ()
		{
			if (cb_MsrTrack3 == null)
				cb_MsrTrack3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MsrTrack3);
			return cb_MsrTrack3;
		}

		/// <summary>
		/// Converts the override's byte[] result into a Java byte array for the caller.
		/// </summary>
		static IntPtr n_MsrTrack3 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.MsrTrack3 ());
		}

		/// <summary>
		/// Method ID of Java MsrTrack3 with signature "()[B".
		/// </summary>
		static IntPtr id_MsrTrack3;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='MsrTrack3' and count(parameter)=0]"
		[Register ("MsrTrack3", "()[B", "GetMsrTrack3Handler")]
		public virtual unsafe byte[] MsrTrack3 ()
		{
			if (id_MsrTrack3 == IntPtr.Zero)
				id_MsrTrack3 = JNIEnv.GetMethodID (class_ref, "MsrTrack3", "()[B");
			// Like MsrTrack1 and MsrTrack2, each call returns a new managed copy of the Java
			// array.
			if (GetType () == ThresholdType)
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_MsrTrack3), JniHandleOwnership.TransferLocalRef, typeof (byte));
			else
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_MsrTrack3), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Holds the delegate for a C# override of PrintAllNVImage.
		/// </summary>
		static Delegate cb_PrintAllNVImage;
		static Delegate GetPrintAllNVImageHandler ()
		{
			if (cb_PrintAllNVImage == null)
				cb_PrintAllNVImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_PrintAllNVImage);
			return cb_PrintAllNVImage;
		}

		/// <summary>
		/// Callback with no arguments; the override's int goes back to Java.
		/// </summary>
		static int n_PrintAllNVImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrintAllNVImage ();
		}

		/// <summary>
		/// Method ID of Java PrintAllNVImage with signature "()I".
		/// </summary>
		static IntPtr id_PrintAllNVImage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='PrintAllNVImage' and count(parameter)=0]"
		[Register ("PrintAllNVImage", "()I", "GetPrintAllNVImageHandler")]
		public virtual unsafe int PrintAllNVImage ()
		{
			if (id_PrintAllNVImage == IntPtr.Zero)
				id_PrintAllNVImage = JNIEnv.GetMethodID (class_ref, "PrintAllNVImage", "()I");
			// Passes the int result through unchanged.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_PrintAllNVImage);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_PrintAllNVImage);
		}

		/// <summary>
		/// Holds the delegate for a C# override of PrintBarcode, which takes a byte array and six
		/// ints.
		/// </summary>
		static Delegate cb_PrintBarcode_arrayBIIIIII;
		static Delegate GetPrintBarcode_arrayBIIIIIIHandler ()
		{
			// The delegate type lists the JNI environment, the object, the array reference and six
			// ints, and returns an int, matching n_PrintBarcode_arrayBIIIIII parameter for
			// parameter.
			if (cb_PrintBarcode_arrayBIIIIII == null)
				cb_PrintBarcode_arrayBIIIIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, int, int, int, int>) n_PrintBarcode_arrayBIIIIII);
			return cb_PrintBarcode_arrayBIIIIII;
		}

		/// <summary>
		/// Only the array needs converting; p1 to p6 arrive as ints and are passed on in the same
		/// order.
		/// </summary>
		static int n_PrintBarcode_arrayBIIIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5, int p6)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.PrintBarcode (p0, p1, p2, p3, p4, p5, p6);
			// The byte array is copied back after the override, so any change it made to p0
			// reaches the Java caller.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java PrintBarcode with signature "([BIIIIII)I": one byte array followed by
		/// six ints.
		/// </summary>
		static IntPtr id_PrintBarcode_arrayBIIIIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='PrintBarcode' and count(parameter)=7 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("PrintBarcode", "([BIIIIII)I", "GetPrintBarcode_arrayBIIIIIIHandler")]
		public virtual unsafe int PrintBarcode (byte[] p0, int p1, int p2, int p3, int p4, int p5, int p6)
		{
			if (id_PrintBarcode_arrayBIIIIII == IntPtr.Zero)
				id_PrintBarcode_arrayBIIIIII = JNIEnv.GetMethodID (class_ref, "PrintBarcode", "([BIIIIII)I");
			// p0 is copied into a Java byte array; the six ints go in as JValues in the order p1
			// to p6, and swapping any of them changes what Java receives.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			int __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_PrintBarcode_arrayBIIIIII, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5), new JValue (p6));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_PrintBarcode_arrayBIIIIII, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5), new JValue (p6));
			// If Java changed the array, the change is copied back into p0 before the reference is
			// released.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// Keeps p0 reachable until after the copy-back.
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of PrintDownloadedImage(string, string, int, int,
		/// int).
		/// </summary>
		static Delegate cb_PrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_III;
		static Delegate GetPrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_IIIHandler ()
		{
			if (cb_PrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_III == null)
				cb_PrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, int>) n_PrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_III);
			return cb_PrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_III;
		}

		/// <summary>
		/// Both Java Strings are copied into managed strings without taking over their references;
		/// the three ints pass through.
		/// </summary>
		static int n_PrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.PrintDownloadedImage (p0, p1, p2, p3, p4);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java PrintDownloadedImage with signature
		/// "(Ljava/lang/String;Ljava/lang/String;III)I".
		/// </summary>
		static IntPtr id_PrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='PrintDownloadedImage' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("PrintDownloadedImage", "(Ljava/lang/String;Ljava/lang/String;III)I", "GetPrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_IIIHandler")]
		public virtual unsafe int PrintDownloadedImage (string p0, string p1, int p2, int p3, int p4)
		{
			if (id_PrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_III == IntPtr.Zero)
				id_PrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_III = JNIEnv.GetMethodID (class_ref, "PrintDownloadedImage", "(Ljava/lang/String;Ljava/lang/String;III)I");
			// Two String local references are created, one for each argument, and both must be
			// released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			int __ret;
			// The arguments keep Java's parameter order: both strings first, then the three ints.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_PrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_III, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (p4));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_PrintDownloadedImage_Ljava_lang_String_Ljava_lang_String_III, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (p4));
			// Both String references are released once Java has returned, because it may read
			// either of them during the call.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of PrintEscText(byte[]).
		/// </summary>
		static Delegate cb_PrintEscText_arrayB;
		static Delegate GetPrintEscText_arrayBHandler ()
		{
			if (cb_PrintEscText_arrayB == null)
				cb_PrintEscText_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_PrintEscText_arrayB);
			return cb_PrintEscText_arrayB;
		}

		/// <summary>
		/// Copies the Java byte array into a managed array for the override and copies it back
		/// afterwards.
		/// </summary>
		static int n_PrintEscText_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.PrintEscText (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java PrintEscText with signature "([B)I".
		/// </summary>
		static IntPtr id_PrintEscText_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='PrintEscText' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("PrintEscText", "([B)I", "GetPrintEscText_arrayBHandler")]
		public virtual unsafe int PrintEscText (byte[] p0)
		{
			if (id_PrintEscText_arrayB == IntPtr.Zero)
				id_PrintEscText_arrayB = JNIEnv.GetMethodID (class_ref, "PrintEscText", "([B)I");
			// The bytes are copied into a new Java array; p0 itself is not handed to Java.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			int __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_PrintEscText_arrayB, new JValue (native_p0));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_PrintEscText_arrayB, new JValue (native_p0));
			// The Java array's contents after the call are copied back into p0, then its reference
			// is released.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// Keeps p0 alive until the copy-back has finished.
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of PrintImage(string, int, int, int).
		/// </summary>
		static Delegate cb_PrintImage_Ljava_lang_String_III;
		static Delegate GetPrintImage_Ljava_lang_String_IIIHandler ()
		{
			if (cb_PrintImage_Ljava_lang_String_III == null)
				cb_PrintImage_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_PrintImage_Ljava_lang_String_III);
			return cb_PrintImage_Ljava_lang_String_III;
		}

		/// <summary>
		/// Converts the Java String to a managed string; the three ints pass through to the
		/// override.
		/// </summary>
		static int n_PrintImage_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.PrintImage (p0, p1, p2, p3);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java PrintImage with signature "(Ljava/lang/String;III)I".
		/// </summary>
		static IntPtr id_PrintImage_Ljava_lang_String_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='PrintImage' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("PrintImage", "(Ljava/lang/String;III)I", "GetPrintImage_Ljava_lang_String_IIIHandler")]
		public virtual unsafe int PrintImage (string p0, int p1, int p2, int p3)
		{
			if (id_PrintImage_Ljava_lang_String_III == IntPtr.Zero)
				id_PrintImage_Ljava_lang_String_III = JNIEnv.GetMethodID (class_ref, "PrintImage", "(Ljava/lang/String;III)I");
			// The string is converted once and its reference released after the call below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret;
			// The string comes first, then p1, p2 and p3, matching the Java parameter order.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_PrintImage_Ljava_lang_String_III, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_PrintImage_Ljava_lang_String_III, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3));
			// Releases the String local reference after the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of PrintNVImage(int).
		/// </summary>
		static Delegate cb_PrintNVImage_I;
		static Delegate GetPrintNVImage_IHandler ()
		{
			if (cb_PrintNVImage_I == null)
				cb_PrintNVImage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_PrintNVImage_I);
			return cb_PrintNVImage_I;
		}

		/// <summary>
		/// Passes the Java int to the C# PrintNVImage override.
		/// </summary>
		static int n_PrintNVImage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrintNVImage (p0);
		}

		/// <summary>
		/// Method ID of Java PrintNVImage with signature "(I)I".
		/// </summary>
		static IntPtr id_PrintNVImage_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='PrintNVImage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("PrintNVImage", "(I)I", "GetPrintNVImage_IHandler")]
		public virtual unsafe int PrintNVImage (int p0)
		{
			if (id_PrintNVImage_I == IntPtr.Zero)
				id_PrintNVImage_I = JNIEnv.GetMethodID (class_ref, "PrintNVImage", "(I)I");
			// Returns Java's int result in both paths.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_PrintNVImage_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_PrintNVImage_I, new JValue (p0));
		}

		/// <summary>
		/// Holds the delegate for a C# override of PrintOutput(string, byte[]), which returns void.
		/// </summary>
		static Delegate cb_PrintOutput_Ljava_lang_String_arrayB;
		static Delegate GetPrintOutput_Ljava_lang_String_arrayBHandler ()
		{
			// The Java method returns void, so the delegate is an Action over the JNI environment,
			// the object and two references.
			if (cb_PrintOutput_Ljava_lang_String_arrayB == null)
				cb_PrintOutput_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PrintOutput_Ljava_lang_String_arrayB);
			return cb_PrintOutput_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// Copies the string and the byte array into managed values, calls the override, and copies
		/// the array back; nothing is returned.
		/// </summary>
		static void n_PrintOutput_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.PrintOutput (p0, p1);
			// Only the array is copied back; strings cannot be changed, so the string argument
			// needs no copy-back.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		/// <summary>
		/// Method ID of Java PrintOutput with signature "(Ljava/lang/String;[B)V".
		/// </summary>
		static IntPtr id_PrintOutput_Ljava_lang_String_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='PrintOutput' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("PrintOutput", "(Ljava/lang/String;[B)V", "GetPrintOutput_Ljava_lang_String_arrayBHandler")]
		public virtual unsafe void PrintOutput (string p0, byte[] p1)
		{
			if (id_PrintOutput_Ljava_lang_String_arrayB == IntPtr.Zero)
				id_PrintOutput_Ljava_lang_String_arrayB = JNIEnv.GetMethodID (class_ref, "PrintOutput", "(Ljava/lang/String;[B)V");
			// Both the string and the array get local references before the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			// A void call, so no result is captured; the arguments go as string first, then array.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_PrintOutput_Ljava_lang_String_arrayB, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_PrintOutput_Ljava_lang_String_arrayB, new JValue (native_p0), new JValue (native_p1));
			// The String reference is released unconditionally, while the array's copy-back and
			// release below depend on p1 being non-null.
			JNIEnv.DeleteLocalRef (native_p0);
			// Copies whatever Java left in the array back into p1 and then releases the array
			// reference.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// Keeps p1 reachable until after the copy-back.
			GC.KeepAlive (p1);
		}

		/// <summary>
		/// Holds the delegate for a C# override of the four-argument PrintText. The five-argument
		/// overload has its own fields because Java tells them apart by signature.
		/// </summary>
		static Delegate cb_PrintText_Ljava_lang_String_III;
		static Delegate GetPrintText_Ljava_lang_String_IIIHandler ()
		{
			if (cb_PrintText_Ljava_lang_String_III == null)
				cb_PrintText_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_PrintText_Ljava_lang_String_III);
			return cb_PrintText_Ljava_lang_String_III;
		}

		/// <summary>
		/// Converts the Java String and passes it with the three ints to the four-argument C#
		/// PrintText.
		/// </summary>
		static int n_PrintText_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.PrintText (p0, p1, p2, p3);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java PrintText with signature "(Ljava/lang/String;III)I".
		/// </summary>
		static IntPtr id_PrintText_Ljava_lang_String_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='PrintText' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("PrintText", "(Ljava/lang/String;III)I", "GetPrintText_Ljava_lang_String_IIIHandler")]
		public virtual unsafe int PrintText (string p0, int p1, int p2, int p3)
		{
			if (id_PrintText_Ljava_lang_String_III == IntPtr.Zero)
				id_PrintText_Ljava_lang_String_III = JNIEnv.GetMethodID (class_ref, "PrintText", "(Ljava/lang/String;III)I");
			// The string is converted once here and released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret;
			// The string goes first, then the ints p1 to p3, matching the Java declaration.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_PrintText_Ljava_lang_String_III, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_PrintText_Ljava_lang_String_III, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3));
			// Releases the String local reference once Java has returned.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of the five-argument PrintText, which ends with a
		/// second string.
		/// </summary>
		static Delegate cb_PrintText_Ljava_lang_String_IIILjava_lang_String_;
		static Delegate GetPrintText_Ljava_lang_String_IIILjava_lang_String_Handler ()
		{
			if (cb_PrintText_Ljava_lang_String_IIILjava_lang_String_ == null)
				cb_PrintText_Ljava_lang_String_IIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr, int>) n_PrintText_Ljava_lang_String_IIILjava_lang_String_);
			return cb_PrintText_Ljava_lang_String_IIILjava_lang_String_;
		}

		/// <summary>
		/// Both Java Strings, p0 and p4, are converted; the three ints in between pass through in
		/// order.
		/// </summary>
		static int n_PrintText_Ljava_lang_String_IIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, IntPtr native_p4)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.PrintText (p0, p1, p2, p3, p4);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java PrintText with signature "(Ljava/lang/String;IIILjava/lang/String;)I",
		/// which is distinct from the four-argument overload.
		/// </summary>
		static IntPtr id_PrintText_Ljava_lang_String_IIILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='PrintText' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String']]"
		[Register ("PrintText", "(Ljava/lang/String;IIILjava/lang/String;)I", "GetPrintText_Ljava_lang_String_IIILjava_lang_String_Handler")]
		public virtual unsafe int PrintText (string p0, int p1, int p2, int p3, string p4)
		{
			if (id_PrintText_Ljava_lang_String_IIILjava_lang_String_ == IntPtr.Zero)
				id_PrintText_Ljava_lang_String_IIILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "PrintText", "(Ljava/lang/String;IIILjava/lang/String;)I");
			// Two String references are created, one for the first argument and one for the last.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			int __ret;
			// The argument order is string, three ints, string; moving p4 elsewhere would no
			// longer match the signature used for the lookup.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_PrintText_Ljava_lang_String_IIILjava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (native_p4));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_PrintText_Ljava_lang_String_IIILjava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (native_p4));
			// Both String references are released after the call returns.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p4);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of ReConnect.
		/// </summary>
		static Delegate cb_ReConnect;
		static Delegate GetReConnectHandler ()
		{
			if (cb_ReConnect == null)
				cb_ReConnect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ReConnect);
			return cb_ReConnect;
		}

		/// <summary>
		/// Routes Java's call to the C# ReConnect and returns its int.
		/// </summary>
		static int n_ReConnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReConnect ();
		}

		/// <summary>
		/// Method ID of Java ReConnect with signature "()I".
		/// </summary>
		static IntPtr id_ReConnect;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='ReConnect' and count(parameter)=0]"
		[Register ("ReConnect", "()I", "GetReConnectHandler")]
		public virtual unsafe int ReConnect ()
		{
			if (id_ReConnect == IntPtr.Zero)
				id_ReConnect = JNIEnv.GetMethodID (class_ref, "ReConnect", "()I");
			// The same runtime-type dispatch as the other members.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_ReConnect);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_ReConnect);
		}

		/// <summary>
		/// Holds the delegate for a C# override of RemoveAllNVImage.
		/// </summary>
		static Delegate cb_RemoveAllNVImage;
		static Delegate GetRemoveAllNVImageHandler ()
		{
			if (cb_RemoveAllNVImage == null)
				cb_RemoveAllNVImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_RemoveAllNVImage);
			return cb_RemoveAllNVImage;
		}

		/// <summary>
		/// Routes Java's call to the C# RemoveAllNVImage and returns its int.
		/// </summary>
		static int n_RemoveAllNVImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemoveAllNVImage ();
		}

		/// <summary>
		/// Method ID of Java RemoveAllNVImage with signature "()I".
		/// </summary>
		static IntPtr id_RemoveAllNVImage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='RemoveAllNVImage' and count(parameter)=0]"
		[Register ("RemoveAllNVImage", "()I", "GetRemoveAllNVImageHandler")]
		public virtual unsafe int RemoveAllNVImage ()
		{
			if (id_RemoveAllNVImage == IntPtr.Zero)
				id_RemoveAllNVImage = JNIEnv.GetMethodID (class_ref, "RemoveAllNVImage", "()I");
			// Passes Java's int through unchanged.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_RemoveAllNVImage);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_RemoveAllNVImage);
		}

		/// <summary>
		/// Holds the delegate for a C# override of RemoveNVImage(int).
		/// </summary>
		static Delegate cb_RemoveNVImage_I;
		static Delegate GetRemoveNVImage_IHandler ()
		{
			if (cb_RemoveNVImage_I == null)
				cb_RemoveNVImage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_RemoveNVImage_I);
			return cb_RemoveNVImage_I;
		}

		/// <summary>
		/// Passes the Java int argument to the C# RemoveNVImage override.
		/// </summary>
		static int n_RemoveNVImage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemoveNVImage (p0);
		}

		/// <summary>
		/// Method ID of Java RemoveNVImage with signature "(I)I".
		/// </summary>
		static IntPtr id_RemoveNVImage_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='RemoveNVImage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("RemoveNVImage", "(I)I", "GetRemoveNVImage_IHandler")]
		public virtual unsafe int RemoveNVImage (int p0)
		{
			if (id_RemoveNVImage_I == IntPtr.Zero)
				id_RemoveNVImage_I = JNIEnv.GetMethodID (class_ref, "RemoveNVImage", "(I)I");
			// A primitive argument, so this member has no local reference to clean up.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_RemoveNVImage_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_RemoveNVImage_I, new JValue (p0));
		}

		/// <summary>
		/// Holds the delegate for a C# override of SetBluetoothInterface(bool, int, byte[],
		/// string).
		/// </summary>
		static Delegate cb_SetBluetoothInterface_ZIarrayBLjava_lang_String_;
		static Delegate GetSetBluetoothInterface_ZIarrayBLjava_lang_String_Handler ()
		{
			// The delegate type lists bool, int and two references in Java's parameter order,
			// returning an int.
			if (cb_SetBluetoothInterface_ZIarrayBLjava_lang_String_ == null)
				cb_SetBluetoothInterface_ZIarrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr, IntPtr, int>) n_SetBluetoothInterface_ZIarrayBLjava_lang_String_);
			return cb_SetBluetoothInterface_ZIarrayBLjava_lang_String_;
		}

		/// <summary>
		/// Copies the byte array and the string into managed values; the bool and int pass through
		/// to the override.
		/// </summary>
		static int n_SetBluetoothInterface_ZIarrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetBluetoothInterface (p0, p1, p2, p3);
			// The array is copied back after the override so its changes reach Java; the string
			// needs no copy-back.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java SetBluetoothInterface with signature "(ZI[BLjava/lang/String;)I".
		/// </summary>
		static IntPtr id_SetBluetoothInterface_ZIarrayBLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='SetBluetoothInterface' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String']]"
		[Register ("SetBluetoothInterface", "(ZI[BLjava/lang/String;)I", "GetSetBluetoothInterface_ZIarrayBLjava_lang_String_Handler")]
		public virtual unsafe int SetBluetoothInterface (bool p0, int p1, byte[] p2, string p3)
		{
			if (id_SetBluetoothInterface_ZIarrayBLjava_lang_String_ == IntPtr.Zero)
				id_SetBluetoothInterface_ZIarrayBLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "SetBluetoothInterface", "(ZI[BLjava/lang/String;)I");
			// The array and the string each get a local reference before the call.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			int __ret;
			// The arguments go as boolean, int, array copy and string, matching the descriptor.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_SetBluetoothInterface_ZIarrayBLjava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_SetBluetoothInterface_ZIarrayBLjava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			// The array's Java contents are copied back into p2 and its reference is released,
			// only when p2 is not null.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			// The String reference is released on its own, whether or not the array was null.
			JNIEnv.DeleteLocalRef (native_p3);
			// Keeps p2 reachable until its copy-back is done.
			GC.KeepAlive (p2);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of SetCharacterSet(int).
		/// </summary>
		static Delegate cb_SetCharacterSet_I;
		static Delegate GetSetCharacterSet_IHandler ()
		{
			if (cb_SetCharacterSet_I == null)
				cb_SetCharacterSet_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_SetCharacterSet_I);
			return cb_SetCharacterSet_I;
		}

		/// <summary>
		/// Passes the Java int to the C# SetCharacterSet override.
		/// </summary>
		static int n_SetCharacterSet_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetCharacterSet (p0);
		}

		/// <summary>
		/// Method ID of Java SetCharacterSet with signature "(I)I".
		/// </summary>
		static IntPtr id_SetCharacterSet_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='SetCharacterSet' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("SetCharacterSet", "(I)I", "GetSetCharacterSet_IHandler")]
		public virtual unsafe int SetCharacterSet (int p0)
		{
			if (id_SetCharacterSet_I == IntPtr.Zero)
				id_SetCharacterSet_I = JNIEnv.GetMethodID (class_ref, "SetCharacterSet", "(I)I");
			// The int argument is passed as it is; no check on its range is made here.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_SetCharacterSet_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_SetCharacterSet_I, new JValue (p0));
		}

		/// <summary>
		/// Holds the delegate for a C# override of SetImage(int, string, int, int, int).
		/// </summary>
		static Delegate cb_SetImage_ILjava_lang_String_III;
		static Delegate GetSetImage_ILjava_lang_String_IIIHandler ()
		{
			if (cb_SetImage_ILjava_lang_String_III == null)
				cb_SetImage_ILjava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int, int, int, int>) n_SetImage_ILjava_lang_String_III);
			return cb_SetImage_ILjava_lang_String_III;
		}

		/// <summary>
		/// Only the second argument is a String; it is converted while the four ints pass through.
		/// </summary>
		static int n_SetImage_ILjava_lang_String_III (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, int p4)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetImage (p0, p1, p2, p3, p4);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java SetImage with signature "(ILjava/lang/String;III)I".
		/// </summary>
		static IntPtr id_SetImage_ILjava_lang_String_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='SetImage' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("SetImage", "(ILjava/lang/String;III)I", "GetSetImage_ILjava_lang_String_IIIHandler")]
		public virtual unsafe int SetImage (int p0, string p1, int p2, int p3, int p4)
		{
			if (id_SetImage_ILjava_lang_String_III == IntPtr.Zero)
				id_SetImage_ILjava_lang_String_III = JNIEnv.GetMethodID (class_ref, "SetImage", "(ILjava/lang/String;III)I");
			// The string is the second argument here, unlike PrintImage where it comes first.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			int __ret;
			// The argument order is p0, the string, then p2 to p4.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_SetImage_ILjava_lang_String_III, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (p4));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_SetImage_ILjava_lang_String_III, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (p4));
			// Releases the String local reference after the call.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of SetInterCharacterSet(int).
		/// </summary>
		static Delegate cb_SetInterCharacterSet_I;
		static Delegate GetSetInterCharacterSet_IHandler ()
		{
			if (cb_SetInterCharacterSet_I == null)
				cb_SetInterCharacterSet_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_SetInterCharacterSet_I);
			return cb_SetInterCharacterSet_I;
		}

		/// <summary>
		/// Passes the Java int to the C# SetInterCharacterSet override.
		/// </summary>
		static int n_SetInterCharacterSet_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetInterCharacterSet (p0);
		}

		/// <summary>
		/// Method ID of Java SetInterCharacterSet with signature "(I)I".
		/// </summary>
		static IntPtr id_SetInterCharacterSet_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='SetInterCharacterSet' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("SetInterCharacterSet", "(I)I", "GetSetInterCharacterSet_IHandler")]
		public virtual unsafe int SetInterCharacterSet (int p0)
		{
			if (id_SetInterCharacterSet_I == IntPtr.Zero)
				id_SetInterCharacterSet_I = JNIEnv.GetMethodID (class_ref, "SetInterCharacterSet", "(I)I");
			// Returns the Java result unchanged.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_SetInterCharacterSet_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_SetInterCharacterSet_I, new JValue (p0));
		}

		/// <summary>
		/// Holds the delegate for a C# override of _Connect(string). It is a separate Java method
		/// from the Connect overloads because the names differ.
		/// </summary>
		static Delegate cb__Connect_Ljava_lang_String_;
		static Delegate Get_Connect_Ljava_lang_String_Handler ()
		{
			if (cb__Connect_Ljava_lang_String_ == null)
				cb__Connect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n__Connect_Ljava_lang_String_);
			return cb__Connect_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java String and calls the C# _Connect of the peer.
		/// </summary>
		static int n__Connect_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this._Connect (p0);
			return __ret;
		}

		/// <summary>
		/// Method ID of the Java method named with a leading underscore, signature
		/// "(Ljava/lang/String;)I".
		/// </summary>
		static IntPtr id__Connect_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='_Connect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("_Connect", "(Ljava/lang/String;)I", "Get_Connect_Ljava_lang_String_Handler")]
		public virtual unsafe int _Connect (string p0)
		{
			if (id__Connect_Ljava_lang_String_ == IntPtr.Zero)
				id__Connect_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "_Connect", "(Ljava/lang/String;)I");
			// The string gets a local reference that is released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id__Connect_Ljava_lang_String_, new JValue (native_p0));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id__Connect_Ljava_lang_String_, new JValue (native_p0));
			// Releases the String reference once the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for a C# override of GetnWaitTimeforDisconnect. The Java method name
		/// starts with a lowercase get.
		/// </summary>
		static Delegate cb_getnWaitTimeforDisconnect;
		static Delegate GetGetnWaitTimeforDisconnectHandler ()
		{
			if (cb_getnWaitTimeforDisconnect == null)
				cb_getnWaitTimeforDisconnect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetnWaitTimeforDisconnect);
			return cb_getnWaitTimeforDisconnect;
		}

		/// <summary>
		/// Routes Java's call to the C# GetnWaitTimeforDisconnect and returns its int.
		/// </summary>
		static int n_GetnWaitTimeforDisconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetnWaitTimeforDisconnect ();
		}

		/// <summary>
		/// Method ID of Java getnWaitTimeforDisconnect with signature "()I". The lookup uses the
		/// lowercase Java name, not the C# name.
		/// </summary>
		static IntPtr id_getnWaitTimeforDisconnect;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='getnWaitTimeforDisconnect' and count(parameter)=0]"
		[Register ("getnWaitTimeforDisconnect", "()I", "GetGetnWaitTimeforDisconnectHandler")]
		public virtual unsafe int GetnWaitTimeforDisconnect ()
		{
			if (id_getnWaitTimeforDisconnect == IntPtr.Zero)
				id_getnWaitTimeforDisconnect = JNIEnv.GetMethodID (class_ref, "getnWaitTimeforDisconnect", "()I");
			// Reads the value from Java on every call; nothing is cached on the C# side.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getnWaitTimeforDisconnect);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_getnWaitTimeforDisconnect);
		}

		/// <summary>
		/// Holds the delegate for a C# override of SetnWaitTimeforDisconnect(int).
		/// </summary>
		static Delegate cb_setnWaitTimeforDisconnect_I;
		static Delegate GetSetnWaitTimeforDisconnect_IHandler ()
		{
			// The Java setter returns void, so the delegate is an Action.
			if (cb_setnWaitTimeforDisconnect_I == null)
				cb_setnWaitTimeforDisconnect_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetnWaitTimeforDisconnect_I);
			return cb_setnWaitTimeforDisconnect_I;
		}

		/// <summary>
		/// Passes the Java int to the C# setter; there is nothing to return.
		/// </summary>
		static void n_SetnWaitTimeforDisconnect_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetnWaitTimeforDisconnect (p0);
		}

		/// <summary>
		/// Method ID of Java setnWaitTimeforDisconnect with signature "(I)V".
		/// </summary>
		static IntPtr id_setnWaitTimeforDisconnect_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='setnWaitTimeforDisconnect' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setnWaitTimeforDisconnect", "(I)V", "GetSetnWaitTimeforDisconnect_IHandler")]
		public virtual unsafe void SetnWaitTimeforDisconnect (int p0)
		{
			if (id_setnWaitTimeforDisconnect_I == IntPtr.Zero)
				id_setnWaitTimeforDisconnect_I = JNIEnv.GetMethodID (class_ref, "setnWaitTimeforDisconnect", "(I)V");
			// A void call that stores the value on the Java side, where getnWaitTimeforDisconnect
			// reads it back.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setnWaitTimeforDisconnect_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setnWaitTimeforDisconnect_I, new JValue (p0));
		}

		/// <summary>
		/// Holds the delegate for a C# override of Write(byte[]), which maps to Java write in
		/// lowercase.
		/// </summary>
		static Delegate cb_write_arrayB;
		static Delegate GetWrite_arrayBHandler ()
		{
			if (cb_write_arrayB == null)
				cb_write_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Write_arrayB);
			return cb_write_arrayB;
		}

		/// <summary>
		/// Copies the Java byte array into a managed array, calls the C# Write, and copies the
		/// array back.
		/// </summary>
		static int n_Write_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Bixolon.Android.Library.BxlService __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Write (p0);
			// The copy-back lets changes the override made to the bytes reach the Java caller.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		/// <summary>
		/// Method ID of Java write with signature "([B)I". The Java name is lowercase while the C#
		/// method is Write.
		/// </summary>
		static IntPtr id_write_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService']/method[@name='write' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("write", "([B)I", "GetWrite_arrayBHandler")]
		public virtual unsafe int Write (byte[] p0)
		{
			if (id_write_arrayB == IntPtr.Zero)
				id_write_arrayB = JNIEnv.GetMethodID (class_ref, "write", "([B)I");
			// The bytes are copied into a new Java array for the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			int __ret;
			// Returns the Java int result; a subclass that calls base.Write reaches BxlService's
			// Java write directly.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_write_arrayB, new JValue (native_p0));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_write_arrayB, new JValue (native_p0));
			// Copies the Java array's contents back into p0 and releases the array reference.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// Keeps p0 alive until the copy-back has finished.
			GC.KeepAlive (p0);
			return __ret;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService.ConnectThread']"
		[global::Android.Runtime.Register ("com/bixolon/android/library/BxlService$ConnectThread", DoNotGenerateAcw=true)]
		public class ConnectThread : global::Java.Lang.Thread {
			/// <summary>
			/// The nested class has its own java_class_handle and class_ref, which hide the outer
			/// ones inside it. IDs looked up here are therefore resolved against the ConnectThread
			/// Java class, not BxlService.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The $ in the JNI name marks ConnectThread as a class nested in BxlService on
					// the Java side.
					return JNIEnv.FindClass ("com/bixolon/android/library/BxlService$ConnectThread", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual calls from C# subclasses of ConnectThread target this nested Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Only an object that is exactly ConnectThread takes the virtual-call path in Cancel.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ConnectThread); }
			}

			/// <summary>
			/// Wraps an existing Java ConnectThread object; transfer decides whether this wrapper
			/// takes over the reference.
			/// </summary>
			protected ConnectThread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Method ID of the Java constructor that takes the enclosing BxlService first and a
			/// BluetoothDevice second.
			/// </summary>
			static IntPtr id_ctor_Lcom_bixolon_android_library_BxlService_Landroid_bluetooth_BluetoothDevice_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService.ConnectThread']/constructor[@name='BxlService.ConnectThread' and count(parameter)=2 and parameter[1][@type='com.bixolon.android.library.BxlService'] and parameter[2][@type='android.bluetooth.BluetoothDevice']]"
			[Register (".ctor", "(Lcom/bixolon/android/library/BxlService;Landroid/bluetooth/BluetoothDevice;)V", "")]
			public unsafe ConnectThread (global::Com.Bixolon.Android.Library.BxlService __self, global::Android.Bluetooth.BluetoothDevice p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means the Java object exists and this wrapper is
				// being attached to it, so nothing more is created.
				if (Handle != IntPtr.Zero)
					return;

				// For a C# subclass the signature is built at run time from the JNI name of the
				// type that declares the subclass. Example: a subclass nested in a type whose JNI
				// name is x/Outer gives "(Lx/Outer;Landroid/bluetooth/BluetoothDevice;)V".
				if (GetType () != typeof (ConnectThread)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) this.GetType ()).DeclaringType) + ";Landroid/bluetooth/BluetoothDevice;)V", new JValue (__self), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
					// The finish step has to use the same signature and arguments as the start
					// step so that the matching Java constructor runs.
					JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) this.GetType ()).DeclaringType) + ";Landroid/bluetooth/BluetoothDevice;)V", new JValue (__self), new JValue (p1));
					return;
				}

				// The exact-type path uses the constructor ID cached against this nested class's
				// class_ref.
				if (id_ctor_Lcom_bixolon_android_library_BxlService_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
					id_ctor_Lcom_bixolon_android_library_BxlService_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/bixolon/android/library/BxlService;Landroid/bluetooth/BluetoothDevice;)V");
				// __self and p1 are passed as object references; no local references are created
				// here, so there is nothing to delete afterwards.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_bixolon_android_library_BxlService_Landroid_bluetooth_BluetoothDevice_, new JValue (__self), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_bixolon_android_library_BxlService_Landroid_bluetooth_BluetoothDevice_, new JValue (__self), new JValue (p1));
				// KeepAlive keeps __self and p1 reachable until the Java constructor has run, so
				// finalizing either wrapper cannot drop its Java object during the call.
				GC.KeepAlive (__self);
				GC.KeepAlive (p1);
			}

			/// <summary>
			/// Method ID of the Java constructor that takes the enclosing BxlService, a String and
			/// an int.
			/// </summary>
			static IntPtr id_ctor_Lcom_bixolon_android_library_BxlService_Ljava_lang_String_I;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService.ConnectThread']/constructor[@name='BxlService.ConnectThread' and count(parameter)=3 and parameter[1][@type='com.bixolon.android.library.BxlService'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
			[Register (".ctor", "(Lcom/bixolon/android/library/BxlService;Ljava/lang/String;I)V", "")]
			public unsafe ConnectThread (global::Com.Bixolon.Android.Library.BxlService __self, string p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the Java object already exists, before the string is
				// converted, so no local reference is created on that path.
				if (Handle != IntPtr.Zero)
					return;

				// The string is converted before the branch because both creation paths pass it,
				// and each path releases it after its own finish step.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// For a C# subclass the signature combines the JNI name of the subclass's
				// declaring type with ";Ljava/lang/String;I)V".
				if (GetType () != typeof (ConnectThread)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) this.GetType ()).DeclaringType) + ";Ljava/lang/String;I)V", new JValue (__self), new JValue (native_p1), new JValue (p2)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) this.GetType ()).DeclaringType) + ";Ljava/lang/String;I)V", new JValue (__self), new JValue (native_p1), new JValue (p2));
					// The subclass path releases the String reference before returning, because
					// the exact-type cleanup below is not reached on this path.
					JNIEnv.DeleteLocalRef (native_p1);
					return;
				}

				// The exact-type path looks up and caches the three-argument constructor ID
				// against the nested class.
				if (id_ctor_Lcom_bixolon_android_library_BxlService_Ljava_lang_String_I == IntPtr.Zero)
					id_ctor_Lcom_bixolon_android_library_BxlService_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/bixolon/android/library/BxlService;Ljava/lang/String;I)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_bixolon_android_library_BxlService_Ljava_lang_String_I, new JValue (__self), new JValue (native_p1), new JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
				// The arguments go in constructor order: the enclosing service, the String
				// reference, then the int.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_bixolon_android_library_BxlService_Ljava_lang_String_I, new JValue (__self), new JValue (native_p1), new JValue (p2));
				// Releasing the local reference after the constructor has run does not free a
				// String the Java object has kept, since it holds its own reference.
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps __self reachable until construction has finished; p1 is a managed string
				// copied into Java earlier and needs no KeepAlive.
				GC.KeepAlive (__self);
			}

			/// <summary>
			/// Holds the delegate for a C# override of Cancel. This static belongs to ConnectThread
			/// alone, separate from the field of the same name in ConnectedThread.
			/// </summary>
			static Delegate cb_cancel;
			static Delegate GetCancelHandler ()
			{
				// Cancel returns void in Java, so the delegate is an Action over the JNI
				// environment and the object.
				if (cb_cancel == null)
					cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
				return cb_cancel;
			}

			/// <summary>
			/// GetObject looks up the C# ConnectThread peer, not a BxlService, because the Java
			/// object is the nested thread.
			/// </summary>
			static void n_Cancel (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Bixolon.Android.Library.BxlService.ConnectThread __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService.ConnectThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Cancel ();
			}

			/// <summary>
			/// Method ID of Java cancel with signature "()V", resolved against the ConnectThread
			/// class.
			/// </summary>
			static IntPtr id_cancel;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService.ConnectThread']/method[@name='cancel' and count(parameter)=0]"
			[Register ("cancel", "()V", "GetCancelHandler")]
			public virtual unsafe void Cancel ()
			{
				// class_ref here is the nested class's own property, so the ID belongs to
				// ConnectThread's cancel.
				if (id_cancel == IntPtr.Zero)
					id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()V");
				// Virtual for the exact type and non-virtual against the nested class for
				// subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_cancel);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_cancel);
			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService.ConnectedThread']"
		[global::Android.Runtime.Register ("com/bixolon/android/library/BxlService$ConnectedThread", DoNotGenerateAcw=true)]
		public class ConnectedThread : global::Java.Lang.Thread {
			/// <summary>
			/// ConnectedThread keeps its own class handle as well, so its IDs resolve against the
			/// ConnectedThread Java class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The $ marks ConnectedThread as a class nested in BxlService on the Java
					// side.
					return JNIEnv.FindClass ("com/bixolon/android/library/BxlService$ConnectedThread", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual calls from C# subclasses of ConnectedThread target this nested Java
			/// class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Only an object that is exactly ConnectedThread takes the virtual-call path in Cancel
			/// and Write.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ConnectedThread); }
			}

			/// <summary>
			/// Wraps an existing Java ConnectedThread object; transfer decides whether the
			/// reference is taken over.
			/// </summary>
			protected ConnectedThread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Method ID of the Java constructor that takes the enclosing BxlService and a
			/// BluetoothSocket.
			/// </summary>
			static IntPtr id_ctor_Lcom_bixolon_android_library_BxlService_Landroid_bluetooth_BluetoothSocket_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService.ConnectedThread']/constructor[@name='BxlService.ConnectedThread' and count(parameter)=2 and parameter[1][@type='com.bixolon.android.library.BxlService'] and parameter[2][@type='android.bluetooth.BluetoothSocket']]"
			[Register (".ctor", "(Lcom/bixolon/android/library/BxlService;Landroid/bluetooth/BluetoothSocket;)V", "")]
			public unsafe ConnectedThread (global::Com.Bixolon.Android.Library.BxlService __self, global::Android.Bluetooth.BluetoothSocket p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means the Java object exists, so construction stops
				// here.
				if (Handle != IntPtr.Zero)
					return;

				// For a C# subclass the signature is built at run time from the JNI name of its
				// declaring type, followed by ";Landroid/bluetooth/BluetoothSocket;)V".
				if (GetType () != typeof (ConnectedThread)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) this.GetType ()).DeclaringType) + ";Landroid/bluetooth/BluetoothSocket;)V", new JValue (__self), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
					// The finish step repeats the signature and arguments of the start step so
					// that the same Java constructor runs.
					JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) this.GetType ()).DeclaringType) + ";Landroid/bluetooth/BluetoothSocket;)V", new JValue (__self), new JValue (p1));
					return;
				}

				// The exact-type path caches the BluetoothSocket constructor ID against the nested
				// class.
				if (id_ctor_Lcom_bixolon_android_library_BxlService_Landroid_bluetooth_BluetoothSocket_ == IntPtr.Zero)
					id_ctor_Lcom_bixolon_android_library_BxlService_Landroid_bluetooth_BluetoothSocket_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/bixolon/android/library/BxlService;Landroid/bluetooth/BluetoothSocket;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_bixolon_android_library_BxlService_Landroid_bluetooth_BluetoothSocket_, new JValue (__self), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the service and the socket as its two arguments.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_bixolon_android_library_BxlService_Landroid_bluetooth_BluetoothSocket_, new JValue (__self), new JValue (p1));
				// Keeps both wrappers reachable until the Java constructor has received them.
				GC.KeepAlive (__self);
				GC.KeepAlive (p1);
			}

			/// <summary>
			/// Method ID of the Java constructor that takes the enclosing BxlService and a
			/// java.net.Socket. It has its own cache field apart from the BluetoothSocket overload.
			/// </summary>
			static IntPtr id_ctor_Lcom_bixolon_android_library_BxlService_Ljava_net_Socket_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService.ConnectedThread']/constructor[@name='BxlService.ConnectedThread' and count(parameter)=2 and parameter[1][@type='com.bixolon.android.library.BxlService'] and parameter[2][@type='java.net.Socket']]"
			[Register (".ctor", "(Lcom/bixolon/android/library/BxlService;Ljava/net/Socket;)V", "")]
			public unsafe ConnectedThread (global::Com.Bixolon.Android.Library.BxlService __self, global::Java.Net.Socket p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java object is already attached.
				if (Handle != IntPtr.Zero)
					return;

				// The subclass path ends its signature with ";Ljava/net/Socket;)V", which is what
				// separates it from the Bluetooth socket overload.
				if (GetType () != typeof (ConnectedThread)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) this.GetType ()).DeclaringType) + ";Ljava/net/Socket;)V", new JValue (__self), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
					// Start and finish steps use identical signatures and arguments.
					JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) this.GetType ()).DeclaringType) + ";Ljava/net/Socket;)V", new JValue (__self), new JValue (p1));
					return;
				}

				// The exact-type path caches this constructor's ID on first use.
				if (id_ctor_Lcom_bixolon_android_library_BxlService_Ljava_net_Socket_ == IntPtr.Zero)
					id_ctor_Lcom_bixolon_android_library_BxlService_Ljava_net_Socket_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/bixolon/android/library/BxlService;Ljava/net/Socket;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_bixolon_android_library_BxlService_Ljava_net_Socket_, new JValue (__self), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the service and the network socket as its two
				// arguments.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_bixolon_android_library_BxlService_Ljava_net_Socket_, new JValue (__self), new JValue (p1));
				// Keeps __self and p1 reachable until construction has finished.
				GC.KeepAlive (__self);
				GC.KeepAlive (p1);
			}

			/// <summary>
			/// Holds the delegate for a C# override of ConnectedThread.Cancel; it is a separate
			/// static from ConnectThread's field of the same name.
			/// </summary>
			static Delegate cb_cancel;
			static Delegate GetCancelHandler ()
			{
				if (cb_cancel == null)
					cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
				return cb_cancel;
			}

			/// <summary>
			/// GetObject looks up the C# ConnectedThread peer for the Java object that is calling.
			/// </summary>
			static void n_Cancel (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Bixolon.Android.Library.BxlService.ConnectedThread __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService.ConnectedThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Cancel ();
			}

			/// <summary>
			/// Method ID of Java cancel on ConnectedThread, resolved against that nested class.
			/// </summary>
			static IntPtr id_cancel;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService.ConnectedThread']/method[@name='cancel' and count(parameter)=0]"
			[Register ("cancel", "()V", "GetCancelHandler")]
			public virtual unsafe void Cancel ()
			{
				if (id_cancel == IntPtr.Zero)
					id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()V");
				// The same dispatch rule, against ConnectedThread's ThresholdClass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_cancel);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_cancel);
			}

			/// <summary>
			/// Holds the delegate for a C# override of ConnectedThread.Write; it is separate from
			/// BxlService's field of the same name.
			/// </summary>
			static Delegate cb_write_arrayB;
			static Delegate GetWrite_arrayBHandler ()
			{
				if (cb_write_arrayB == null)
					cb_write_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Write_arrayB);
				return cb_write_arrayB;
			}

			/// <summary>
			/// Copies Java's byte array into a managed array, calls the C# Write on the thread
			/// peer, and copies the array back.
			/// </summary>
			static int n_Write_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Bixolon.Android.Library.BxlService.ConnectedThread __this = global::Java.Lang.Object.GetObject<global::Com.Bixolon.Android.Library.BxlService.ConnectedThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				int __ret = __this.Write (p0);
				// The copy-back lets changes the override made to the bytes reach the Java caller.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}

			/// <summary>
			/// Method ID of Java write on ConnectedThread, signature "([B)I". It is distinct from
			/// the ID of BxlService's write because it is resolved against the nested class.
			/// </summary>
			static IntPtr id_write_arrayB;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bixolon.android.library']/class[@name='BxlService.ConnectedThread']/method[@name='write' and count(parameter)=1 and parameter[1][@type='byte[]']]"
			[Register ("write", "([B)I", "GetWrite_arrayBHandler")]
			public virtual unsafe int Write (byte[] p0)
			{
				if (id_write_arrayB == IntPtr.Zero)
					id_write_arrayB = JNIEnv.GetMethodID (class_ref, "write", "([B)I");
				// The bytes are copied into a new Java array for the call.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				int __ret;
				// Returns the Java int result; subclasses call ConnectedThread's own Java write
				// non-virtually.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_write_arrayB, new JValue (native_p0));
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_write_arrayB, new JValue (native_p0));
				// Copies the Java array's contents back into p0 and then releases the local
				// reference.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back has finished.
				GC.KeepAlive (p0);
				return __ret;
			}

		}
	}
}
