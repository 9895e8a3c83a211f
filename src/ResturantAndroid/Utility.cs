/*
 * Turns restaurant invoice data into printable output for several receipt printers, and adds small
 * helpers for dates, screen sizes, settings, network state and images. Persian text is converted
 * to single-byte printer codes in one of two ways. prepareTextPrint reverses a whole string and
 * picks each letter's code from its neighbours. BixlonSend_Data splits each line into Latin and
 * Persian runs and streams each run over a Bluetooth socket through Text_To_Byte. The retBixolon*,
 * retEN and retSolrirex builders produce fixed-width receipt text; printEN draws that text onto a
 * bitmap for the PrinterManager, while printTosan draws the ToView layout for the Neptune Lite
 * printer. Settings, header data and the logo file are read from the app's personal folder.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Net;
using Android.Graphics;
using Android.Util;
using System.Net;
using Mono.Data.Sqlite;
using System.IO;
using System;
using System.Data;
using Android.Bluetooth;
using System.Globalization;
using Com.Pax.Neptunelite.Api;
using Com.Pax.Dal.Entity;
using Android.Views;
using Android.Widget;
using Android.Device;

namespace ResturantAndroid
{
  /// <summary>
  /// Every field is static, so all instances share them; the instance methods keep no state of
  /// their own between calls.
  /// </summary>
  class Utility
    {

        /// <summary>
        /// These three 1000-slot arrays are static, so they are shared process-wide by every
        /// caller; each slot starts as null until something assigns it.
        /// </summary>
        public static string[] rahyabtd = new string[1000];
        public static string[] lorranexName1 = new string[1000];
        public static string[] lorranexSPrice = new string[1000];

        /// <summary>
        /// Loaded once, when the class is first used, from the app's assets; printTosan passes it
        /// to ToView so every receipt text view uses the same bold face.
        /// </summary>
        private readonly static Typeface font =
     Typeface.CreateFromAsset(Application.Context.Assets, "IRAN_Sans_Bold.ttf");

        /// <summary>
        /// Decoded once from the app's drawable resources at type initialisation and shared by
        /// every instance.
        /// </summary>
        private readonly static Bitmap bmp =
BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Drawable.yallalogo);

        #region تبدیل فارسی
        /// <summary>
        /// Converts a string into one printer byte per character. Pure ASCII passes straight
        /// through; otherwise the characters are emitted from last to first, and each Persian
        /// letter's code depends on what stands before and after it in the original string.
        /// </summary>
        public byte[] prepareTextPrint(string InString)
        {
            // The result always has the input's length; when a two-letter pair collapses into one
            // code, the unused trailing entries stay 0.
            byte[] retStr = new byte[InString.Length];
            bool cnt = false, Pried, Prded;
            int i, c;

            // A single character above 128 is enough to switch to the Persian path; characters up
            // to 128 alone never trigger it.
            for (int k = 0; k < InString.Length; k++)
            {
                if (InString[k] > 128)
                {
                    cnt = true;
                    break;
                }
            }
            // For all-ASCII input each char is cast directly to a byte, with no reversal and no
            // shaping.
            if (!cnt)
            {
                for (int k = 0; k < InString.Length; k++)
                {
                    retStr[k] = (byte)InString[k];
                }
                return retStr;
            }

            // Digit runs are pre-reversed here so that the backward emission below puts them back
            // in reading order. Example: "X 12", where X is any letter above 128, becomes "X 21",
            // and emitting from the end gives '1','2',' ',X.
            InString = reverseString(InString);

            c = 0;
            for (int k = 0; k < InString.Length; k++)
            {
                Pried = true;
                Prded = true;
                // i walks from the last character to the first while k counts up, so output slot c
                // receives the characters in reverse order.
                i = InString.Length - k - 1;

                if (i > 0)
                {
                    // Because the walk is backward, an alef at i preceded by lam at i-1 is met as
                    // a pair; both collapse into the single code 242, and k += 1 skips the lam.
                    if (InString.Substring(i, 1) == "ا" & InString.Substring(i - 1, 1) == "ل")
                    {
                        retStr[c] = (byte)242;
                        c += 1;
                        k += 1;
                        continue;
                    }
                }

                // Prded looks at the character after i in the original string. It is true at the
                // end of the string, or before a space, ':', '-' or a digit, and false before any
                // other character.
                if (InString.Length - i > 1)
                {
                    if (InString.Substring(i + 1, 1) == " ")
                        Prded = true;
                    else if (InString.Substring(i + 1, 1) == ":" || InString.Substring(i + 1, 1) == "-"
                        || ContainsDigit(InString.Substring(i+1,1)))
                        Prded = true;
                    else
                        Prded = false;
                }
                else
                {
                    Prded = true;
                }

                // Pried looks at the character before i. It is true at the start of the string,
                // after a space or ':', or after any of the six letters listed; any other
                // preceding character makes it false.
                if (i > 0)
                {
                    if (InString.Substring(i - 1, 1) == " ")
                        Pried = true;
                    else if (InString.Substring(i - 1, 1) == "ر" || InString.Substring(i - 1, 1) == "ز"
                        || InString.Substring(i - 1, 1) == "ژ" || InString.Substring(i - 1, 1) == "و" 
                        || InString.Substring(i - 1, 1) == "د" || InString.Substring(i - 1, 1) == "ذ"
                        || InString.Substring(i - 1, 1) == ":")
                        Pried = true;
                    else
                        Pried = false;
                }
                else
                {
                    Pried = true;
                }

                // The argument order matters: Pried becomes the parameter Pre and Prded becomes
                // Pri, so Pri means "the following character is a break" and Pre means "the
                // preceding character is a break".
                retStr[c] = ConvertStringToBinary(InString.Substring(i, 1), Pried, Prded);
                c += 1;
            }

            return retStr;
        }

        /// <summary>
        /// Maps one character to one printer code. Letters with a single form ignore both flags;
        /// most others pick between two codes by Pri, alef picks by Pre, and a few letters use both
        /// flags.
        /// </summary>
        private byte ConvertStringToBinary(string SingleString, bool Pre, bool Pri)
        {
            // An empty string yields 32, the same value retVal starts with.
            if (SingleString == "")
                return 32;

            byte retVal = 32;

            switch (SingleString)
            {
                case "آ":
                    retVal = 141;
                    break;
                // Alef is the only two-code letter chosen by Pre, the preceding-character flag:
                // 144 when that flag is true, otherwise 145.
                case "ا":
                    if (Pre) retVal = 144; else retVal = 145;
                    break;
                // Two-code letters like this choose by Pri, the following-character flag: the
                // first code when the next character is a break or the string ends, the second
                // otherwise.
                case "ب":
                    if (Pri) retVal = 146; else retVal = 147;
                    break;
                case "پ":
                    if (Pri) retVal = 148; else retVal = 149;
                    break;
                case "ت":
                    if (Pri) retVal = 150; else retVal = 151;
                    break;
                case "ث":
                    if (Pri) retVal = 152; else retVal = 153;
                    break;
                case "ج":
                    if (Pri) retVal = 154; else retVal = 155;
                    break;
                case "چ":
                    if (Pri) retVal = 156; else retVal = 157;
                    break;
                case "ح":
                    if (Pri) retVal = 158; else retVal = 159;
                    break;
                case "خ":
                    if (Pri) retVal = 160; else retVal = 161;
                    break;
                case "د":
                    retVal = 162;
                    break;
                case "ذ":
                    retVal = 163;
                    break;
                case "ر":
                    retVal = 164;
                    break;
                case "ز":
                    retVal = 165;
                    break;
                case "ژ":
                    retVal = 166;
                    break;
                case "س":
                    if (Pri) retVal = 167; else retVal = 168;
                    break;
                case "ش":
                    if (Pri) retVal = 169; else retVal = 170;
                    break;
                case "ص":
                    if (Pri) retVal = 171; else retVal = 172;
                    break;
                case "ض":
                    if (Pri) retVal = 173; else retVal = 174;
                    break;
                case "ط":
                    retVal = 175;
                    break;
                case "ظ":
                    retVal = 224;
                    break;
                // Four combinations of the two flags give four codes; exactly one of the four
                // conditions holds, so exactly one assignment runs.
                case "ع":
                    if (Pri && Pre) retVal = 225;
                    if (Pri && !Pre) retVal = 226;
                    if (!Pri && !Pre) retVal = 227;
                    if (!Pri && Pre) retVal = 228;
                    break;
                case "غ":
                    if (Pri && Pre) retVal = 229;
                    if (Pri && !Pre) retVal = 230;
                    if (!Pri && !Pre) retVal = 231;
                    if (!Pri && Pre) retVal = 232;
                    break;
                case "ف":
                    if (Pri) retVal = 233; else retVal = 234;
                    break;
                case "ق":
                    if (Pri) retVal = 235; else retVal = 236;
                    break;
                // Both forms of kaf share this mapping. When Pri is false the result is 238
                // whatever Pre is, so only three distinct codes are reachable.
                case "ك":
                case "ک":
                    if (Pri && Pre) retVal = 142;
                    if (Pri && !Pre) retVal = 237;
                    if (!Pri && Pre) retVal = 238;
                    if (!Pri && !Pre) retVal = 238;
                    break;
                case "گ":
                    if (Pri) retVal = 239; else retVal = 240;
                    break;
                case "ل":
                    if (Pri) retVal = 241; else retVal = 243;
                    break;
                case "م":
                    if (Pri) retVal = 244; else retVal = 245;
                    break;
                case "ن":
                    if (Pri) retVal = 246; else retVal = 247;
                    break;
                case "و":
                    retVal = 248;
                    break;
                // When Pri is true the result is 249 regardless of Pre; only the Pri-false cases
                // distinguish by Pre (251 or 250).
                case "ه":
                    if (Pri && Pre) retVal = 249;
                    if (Pri && !Pre) retVal = 249;
                    if (!Pri && Pre) retVal = 251;
                    if (!Pri && !Pre) retVal = 250;
                    break;
                // Both forms of yeh share this mapping; with Pri false both Pre values give 254.
                case "ي":
                case "ی":
                    if (Pri && Pre) retVal = 252;
                    if (Pri && !Pre) retVal = 253;
                    if (!Pri && Pre) retVal = 254;
                    if (!Pri && !Pre) retVal = 254;
                    break;
                // ASCII digits map to 128 through 137 in order, so '0' gives 128 and '7' gives
                // 135.
                case "0":
                    retVal = 128;
                    break;
                case "1":
                    retVal = 129;
                    break;
                case "2":
                    retVal = 130;
                    break;
                case "3":
                    retVal = 131;
                    break;
                case "4":
                    retVal = 132;
                    break;
                case "5":
                    retVal = 133;
                    break;
                case "6":
                    retVal = 134;
                    break;
                case "7":
                    retVal = 135;
                    break;
                case "8":
                    retVal = 136;
                    break;
                case "9":
                    retVal = 137;
                    break;
                case "؟":
                    retVal = 140;
                    break;
                case "ء":
                    retVal = 143;
                    break;
                case ":":
                    retVal = (byte)':';
                    break;
                case "/":
                    retVal = (byte)'/';
                    break;
                // Any other character is cast from its first char to a byte; under C#'s default
                // unchecked conversion only the low 8 bits of that char are kept.
                default:
                    retVal = (byte)SingleString[0];
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Reverses each run of ASCII digits in place and leaves every other character where it is.
        /// Example: "a123b45" becomes "a321b54".
        /// </summary>
        private string reverseString(string InString)
        {
            string outStr = InString, tStr = "";
            int stpos = 0, cnt = 0;
            bool ft = true;

            for (int i = 0; i < InString.Length; i++)
            {
                // Each digit is prepended to tStr, which builds the run reversed; stpos records
                // where the run began and cnt its length.
                if ((InString[i] >= '0') & (InString[i] <= '9'))
                {
                    tStr = InString.Substring(i, 1) + tStr;
                    if (ft == true)
                    {
                        stpos = i;
                        ft = false;
                    }

                    cnt += 1;
                }
                else if (tStr != "")
                {
                    // The first non-digit after a run swaps the run for its reversed copy at the
                    // same position; the string length never changes, so later indexes stay valid.
                    outStr = outStr.Remove(stpos, cnt).Insert(stpos, tStr);
                    tStr = "";
                    stpos = 0;
                    cnt = 0;
                    ft = true;
                }
            }

            // A run that reaches the end of the string is never closed inside the loop, so it is
            // swapped here.
            if (tStr != "")
            {
                outStr = outStr.Remove(stpos, cnt).Insert(stpos, tStr);
                tStr = "";
                stpos = 0;
                cnt = 0;
            }

            return outStr;
        }

        #endregion

        #region تاریخ و زمان

        /// <summary>
        /// Returns today's date in the Persian calendar as year/month/day, with month and day
        /// zero-padded to two digits; month 3 and day 7 give "…/03/07".
        /// </summary>
        public string getTarikh()
        {
            PersianCalendar d = new PersianCalendar();
            // Formatting the current time as a short date and parsing it back keeps only the date
            // part; both steps use the current culture.
            DateTime dt = DateTime.Parse(DateTime.Now.ToShortDateString());
            int y = d.GetYear(dt);
            int m = d.GetMonth(dt);
            string ms = "";
            // Months 1 to 9 get a leading zero; months 10 to 12 are used as they are. The day gets
            // the same treatment below.
            if(m<10)
                ms = "0" + m.ToString();
            else
                ms = m.ToString();
            int DayOfMonth = d.GetDayOfMonth(dt);
            string dms = "";
            if (DayOfMonth < 10)
                dms = "0" + DayOfMonth.ToString();
            else
                dms = DayOfMonth.ToString();
            return System.Convert.ToString(y) + "/" + ms + "/" + dms;
        }


        /// <summary>
        /// Current local time as 24-hour hours, minutes and seconds, each two digits.
        /// </summary>
        public string getTime()
        {
            return string.Format("{0:HH:mm:ss}", DateTime.Now);
        }
        #endregion

        #region ایجاد رشته همراه با فاصله
        /// <summary>
        /// Returns a string of exactly len characters: longer input is cut, shorter input is padded
        /// with spaces on the right. Example: ("abc", 5) gives "abc  " and ("abcdef", 4) gives
        /// "abcd".
        /// </summary>
        public string setSpace(string in1, int len)
        {
            int l = in1.Length;

            // A negative len always takes this branch, and Substring then throws
            // ArgumentOutOfRangeException. Callers that pass 32 - MizName.Length or a similar
            // value reach this when the name is longer than that width.
            if (l > len)
                return in1.Substring(0, len);

            l = len - l;
            string tmp = in1;
            for (int k = 0; k < l; k++)
                tmp += " ";

            return tmp.Substring(0, len);
        }

        /// <summary>
        /// True when the string contains any ASCII digit 0 to 9; an empty string gives false.
        /// </summary>
        private bool ContainsDigit(string in1)
        {
            bool cnt = false;
            for (int k = 0; k <=9; k++)
            {
                if (in1.Contains(k.ToString()))
                {
                    cnt = true;
                    break;
                }
            }
            return cnt;
        }
        #endregion

        #region FontSize

        /// <summary>
        /// Scales by the system display density and truncates toward zero: 10 dp at density 2.0
        /// gives 20 px, and at density 1.5 gives 15 px.
        /// </summary>
        public int ConvertDpToPixels(float dp)
        {
            return (int)(dp * Resources.System.DisplayMetrics.Density);
        }

        /// <summary>
        /// The inverse of ConvertDpToPixels, also truncated: 1080 px at density 2.625 gives 411 dp.
        /// </summary>
        int ConvertPixelsToDp(float pixelValue)
        {
            return (int)(pixelValue / Resources.System.DisplayMetrics.Density);
        }

        /// <summary>
        /// The size thresholds can only raise fs to 8 or 10, and the final floor raises anything
        /// below 10 to 10, so the result is always 10 whatever the screen size.
        /// </summary>
        public int myFontSize()
        {
            int fs = 7;
            DisplayMetrics metrics = Resources.System.DisplayMetrics;
            int widthInDp = ConvertPixelsToDp(metrics.WidthPixels);
            int heightInDp = ConvertPixelsToDp(metrics.HeightPixels);

            if ((widthInDp >= 640) & (heightInDp >= 480))
                fs = 8;

            if ((widthInDp >= 960) & (heightInDp >= 720))
                fs = 10;

            if (fs < 10)
                fs = 10;

            return fs;
        }

        #endregion

        #region Bixolon
        /// <summary>
        /// Streams text to a Bluetooth printer line by line. Each line is scanned from its last
        /// character to its first and cut into runs of "English" (by Is_English) and other
        /// characters; each run is converted by Text_To_Byte and written as soon as the run type
        /// changes.
        /// </summary>
        public void BixlonSend_Data(string text, BluetoothSocket Blue_Socket)
        {
            try
            {
                // The lam-alef pair is replaced by the single character 'ò', whose code is 242.
                // Is_English does not list it, and Text_To_Byte's default branch turns it into
                // byte 242, the same value prepareTextPrint emits for this pair.
                char[] leh = new char[] { 'ò' };
                string x = new string(leh);
                text = text.Replace("لا", x);
                Stream OutputStream = Blue_Socket.OutputStream;

                // The split is on '\n' only; every resulting line, empty ones included, is
                // followed by one newline byte.
                foreach (string el in text.Split('\n'))
                {
                    // Chk holds the type of the current run (true for English) and OldChk the type
                    // of the previous non-space character; Share_Str gathers the current run in
                    // reverse order because the scan goes backward.
                    bool Chk = false, OldChk = false;
                    string Share_Str = "";

                    char[] El_Char = el.ToCharArray();

                    for (int i = El_Char.Length - 1; i >= 0; i += -1)
                    {
                        if (El_Char[i] != ' ')
                        {
                            // Entering an English run from a non-English one flushes the gathered
                            // Persian text without reversal, since the backward scan already
                            // produced it in right-to-left order. When the line starts with
                            // English, this writes an empty array.
                            if (Is_English(El_Char[i]))
                            {
                                Chk = true;

                                if (OldChk == false)
                                {
                                    byte[] Send_ADR = Text_To_Byte(Share_Str, false);
                                    OutputStream.Write(Send_ADR, 0, Send_ADR.Length);
                                    Share_Str = "";
                                }
                            }
                            else
                            {
                                // Leaving an English run flushes it with Reverse = true, which
                                // restores left-to-right order for the Latin characters gathered
                                // backward.
                                Chk = false;

                                if (OldChk == true)
                                {
                                    byte[] Send_ADR = Text_To_Byte(Share_Str, true);
                                    OutputStream.Write(Send_ADR, 0, Send_ADR.Length);
                                    Share_Str = "";
                                }
                            }
                        }
                        else
                        {
                            // A space keeps the current Chk. The look-ahead finds the next
                            // non-space character toward the line start; if that character is of
                            // the other type, the run is flushed now so the space is carried with
                            // the next run. Once the buffer is empty, further passes write
                            // zero-length arrays.
                            for (int j = i - 1; j >= 0; j += -1)
                            {
                                if (El_Char[j] != ' ')
                                {
                                    if (Is_English(El_Char[j]) == Chk)
                                        break;
                                    else
                                    {
                                        byte[] Send_ADR = Text_To_Byte(Share_Str, Chk);
                                        OutputStream.Write(Send_ADR, 0, Send_ADR.Length);
                                        Share_Str = "";
                                    }
                                }
                            }
                        }

                        // The character, space included, is appended after any flush, so it starts
                        // or continues the run it belongs to.
                        Share_Str = Share_Str + El_Char[i];
                        OldChk = Chk;

                        // Reaching the first character flushes whatever remains, reversed only
                        // when the final run is English.
                        if (i == 0)
                        {
                            if (Chk)
                            {
                                byte[] Send_ADR = Text_To_Byte(Share_Str, true);
                                OutputStream.Write(Send_ADR, 0, Send_ADR.Length);
                            }
                            else
                            {
                                byte[] Send_ADR = Text_To_Byte(Share_Str, false);
                                OutputStream.Write(Send_ADR, 0, Send_ADR.Length);
                            }
                        }
                    }

                    byte[] SSA_End = new byte[] { System.Convert.ToByte('\n') };
                    OutputStream.Write(SSA_End, 0, SSA_End.Length);
                }

                // After all lines, one more newline byte is sent, so the output ends with an extra
                // blank line.
                byte[] SSA_Final = new byte[] { System.Convert.ToByte('\n') };
                OutputStream.Write(SSA_Final, 0, SSA_Final.Length);
            }
            catch (Exception)
            {
                // Exceptions, for example from writing to a closed socket, reach the caller
                // unchanged.
                throw;
            }
        }

        /// <summary>
        /// Maps each character of one run to a printer code. Because BixlonSend_Data builds runs
        /// backward, Str[i - 1] is the character that follows in the original line and Str[i + 1]
        /// the one that precedes it. Reverse flips the finished byte array.
        /// </summary>
        private byte[] Text_To_Byte(string Str_Text, bool Reverse)
        {
            char[] Str = Str_Text.ToCharArray();
            byte[] BStr = new byte[Str.Length];

            for (int i = 0; i < Str.Length; i++)
            {
                bool ChkSp = true, ChkSc = true;

                switch (Str[i])
                {
                    case '\x007F':
                        BStr[i] = 127;
                        break;
                    // Alef gets 145 only when the preceding original character is neither one of
                    // the Monfasel_Char letters nor "English"; otherwise it gets 144. At the run
                    // edge, Str[i + 1] throws and the catch picks 144.
                    case 'ا':
                        try
                        {
                            if (!Monfasel_Char(Str[i + 1]) && !Is_English(Str[i + 1]))
                                BStr[i] = 145;
                            else
                                BStr[i] = 144;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 144;
                        }
                        break;
                    // This two-code pattern, repeated for many letters below, gives the first code
                    // when the following original character is a space or "English", or when there
                    // is none: at i == 0, Str[i - 1] throws and the catch picks the first code.
                    case 'ب':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 146;
                            else
                                BStr[i] = 147;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 146;
                        }
                        break;
                    case 'پ':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 148;
                            else
                                BStr[i] = 149;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 148;
                        }
                        break;
                    case 'ت':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 150;
                            else
                                BStr[i] = 151;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 150;
                        }
                        break;
                    case 'ث':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 152;
                            else
                                BStr[i] = 153;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 152;
                        }
                        break;
                    case 'ج':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 154;
                            else
                                BStr[i] = 155;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 154;
                        }
                        break;
                    case 'چ':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 156;
                            else
                                BStr[i] = 157;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 156;
                        }
                        break;
                    case 'ح':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 158;
                            else
                                BStr[i] = 159;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 158;
                        }
                        break;
                    case 'خ':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 160;
                            else
                                BStr[i] = 161;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 160;
                        }
                        break;
                    case 'د':
                        BStr[i] = 162;
                        break;
                    case 'ذ':
                        BStr[i] = 163;
                        break;
                    case 'ر':
                        BStr[i] = 164;
                        break;
                    case 'ز':
                        BStr[i] = 165;
                        break;
                    case 'ژ':
                        BStr[i] = 166;
                        break;
                    case 'س':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 167;
                            else
                                BStr[i] = 168;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 167;
                        }
                        break;
                    case 'ش':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 169;
                            else
                                BStr[i] = 170;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 169;
                        }
                        break;
                    case 'ص':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 171;
                            else
                                BStr[i] = 172;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 171;
                        }
                        break;
                    case 'ض':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 173;
                            else
                                BStr[i] = 174;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 173;
                        }
                        break;
                    case 'ط':
                        BStr[i] = 175;
                        break;
                    case 'ظ':
                        BStr[i] = 224;
                        break;
                    // ChkSp covers the preceding original character and ChkSc the following one.
                    // Both start true, and an index outside the run leaves them true because the
                    // exception is swallowed; the pair then selects one of four codes.
                    case 'ع':
                        try
                        {
                            if (!Monfasel_Char(Str[i + 1]) && !Is_English(Str[i + 1]))
                                ChkSp = false;
                        }
                        catch (Exception ex)
                        {

                        }
                        try
                        {
                            if (Str[i - 1] != ' ' && !Is_English(Str[i - 1]))
                                ChkSc = false;
                        }
                        catch (Exception ex)
                        {

                        }

                        if (ChkSp && ChkSc)
                            BStr[i] = 225;

                        if (!ChkSp && ChkSc)
                            BStr[i] = 226;

                        if (ChkSp && !ChkSc)
                            BStr[i] = 228;

                        if (!ChkSp && !ChkSc)
                            BStr[i] = 227;

                        break;
                    case 'غ':
                        try
                        {
                            if (!Monfasel_Char(Str[i + 1]) && !Is_English(Str[i + 1]))
                                ChkSp = false;
                        }
                        catch (Exception ex)
                        {

                        }
                        try
                        {
                            if (Str[i - 1] != ' ' && !Is_English(Str[i - 1]))
                                ChkSc = false;
                        }
                        catch (Exception ex)
                        {

                        }

                        if (ChkSp && ChkSc)
                            BStr[i] = 229;

                        if (!ChkSp && ChkSc)
                            BStr[i] = 230;

                        if (ChkSp && !ChkSc)
                            BStr[i] = 232;

                        if (!ChkSp && !ChkSc)
                            BStr[i] = 231;
                        break;
                    case 'ف':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 233;
                            else
                                BStr[i] = 234;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 233;
                        }
                        break;
                    case 'ق':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 235;
                            else
                                BStr[i] = 236;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 235;
                        }
                        break;
                    // Only this form of kaf is matched. The other form falls to the default
                    // branch, which is why the receipt builders replace it before printing.
                    case 'ک':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 237;
                            else
                                BStr[i] = 238;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 237;
                        }
                        break;
                    case 'گ':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 239;
                            else
                                BStr[i] = 240;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 239;
                        }
                        break;
                    case 'ل':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 241;
                            else
                                BStr[i] = 243;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 241;
                        }
                        break;
                    case 'م':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 244;
                            else
                                BStr[i] = 245;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 244;
                        }
                        break;
                    case 'ن':
                        try
                        {
                            if (Str[i - 1] == ' ' || Is_English(Str[i - 1]))
                                BStr[i] = 246;
                            else
                                BStr[i] = 247;
                        }
                        catch (Exception ex)
                        {
                            BStr[i] = 246;
                        }
                        break;
                    case 'و':
                        BStr[i] = 248;
                        break;
                    // Both ChkSc-true cases give 249, so only the ChkSc-false cases look at ChkSp
                    // (251 or 250).
                    case 'ه':
                        try
                        {
                            if (!Monfasel_Char(Str[i + 1]) && !Is_English(Str[i + 1]))
                                ChkSp = false;
                        }
                        catch (Exception ex)
                        {

                        }
                        try
                        {
                            if (Str[i - 1] != ' ' && !Is_English(Str[i - 1]))
                                ChkSc = false;
                        }
                        catch (Exception ex)
                        {

                        }

                        if (ChkSp && ChkSc)
                            BStr[i] = 249;

                        if (!ChkSp && ChkSc)
                            BStr[i] = 249;

                        if (ChkSp && !ChkSc)
                            BStr[i] = 251;

                        if (!ChkSp && !ChkSc)
                            BStr[i] = 250;
                        break;
                    // Only this form of yeh is matched; with ChkSc false both ChkSp values give
                    // 254.
                    case 'ی':
                        try
                        {
                            if (!Monfasel_Char(Str[i + 1]) && !Is_English(Str[i + 1]))
                                ChkSp = false;
                        }
                        catch (Exception ex)
                        {

                        }
                        try
                        {
                            if (Str[i - 1] != ' ' && !Is_English(Str[i - 1]))
                                ChkSc = false;
                        }
                        catch (Exception ex)
                        {

                        }

                        if (ChkSp && ChkSc)
                            BStr[i] = 252;

                        if (!ChkSp && ChkSc)
                            BStr[i] = 253;

                        if (ChkSp && !ChkSc)
                            BStr[i] = 254;

                        if (!ChkSp && !ChkSc)
                            BStr[i] = 254;
                        break;
                    // Persian digits get 128 to 137, the same codes prepareTextPrint gives ASCII
                    // digits; ASCII digits here fall to the default branch and keep their own byte
                    // values.
                    case '۰':
                        BStr[i] = 128;
                        break;
                    case '۱':
                        BStr[i] = 129;
                        break;
                    case '۲':
                        BStr[i] = 130;
                        break;
                    case '۳':
                        BStr[i] = 131;
                        break;
                    case '۴':
                        BStr[i] = 132;
                        break;
                    case '۵':
                        BStr[i] = 133;
                        break;
                    case '۶':
                        BStr[i] = 134;
                        break;
                    case '۷':
                        BStr[i] = 135;
                        break;
                    case '۸':
                        BStr[i] = 136;
                        break;
                    case '۹':
                        BStr[i] = 137;
                        break;
                    case '،':
                        BStr[i] = 138;
                        break;
                    case 'ـ':
                        BStr[i] = 139;
                        break;
                    case '؟':
                        BStr[i] = 140;
                        break;
                    case 'آ':
                        BStr[i] = 141;
                        break;
                    case 'ئ':
                        BStr[i] = 142;
                        break;
                    case 'ء':
                        BStr[i] = 143;
                        break;
                    // Other characters are cast to a byte, keeping only the low 8 bits under the
                    // default unchecked conversion; spaces and Latin text keep their ASCII values.
                    default:
                        BStr[i] = (byte)Str[i];
                        break;
                }
            }

            if (Reverse)
                return Reverse_Byte(BStr);
            else
                return BStr;
        }

        /// <summary>
        /// Decides which run type a character belongs to. It is true for every code from 0x00 to
        /// 0x7E and for a few listed Arabic-script characters; 0x7F and every other character give
        /// false.
        /// </summary>
        private bool Is_English(char Chr)
        {
            bool RetVal = false;

            switch (Chr)
            {
                // The cases from here through 0x7E cover every ASCII control character, the space,
                // punctuation, digits and Latin letters.
                case '\x0000':
                    RetVal = true;
                    break;
                case '\x0001':
                    RetVal = true;
                    break;
                case '\x0002':
                    RetVal = true;
                    break;
                case '\x0003':
                    RetVal = true;
                    break;
                case '\x0004':
                    RetVal = true;
                    break;
                case '\x0005':
                    RetVal = true;
                    break;
                case '\x0006':
                    RetVal = true;
                    break;
                case '\x0007':
                    RetVal = true;
                    break;
                case '\x0008':
                    RetVal = true;
                    break;
                case '\x0009':
                    RetVal = true;
                    break;
                case '\x000a':
                    RetVal = true;
                    break;
                case '\x000b':
                    RetVal = true;
                    break;
                case '\x000c':
                    RetVal = true;
                    break;
                case '\x000d':
                    RetVal = true;
                    break;
                case '\x000e':
                    RetVal = true;
                    break;
                case '\x000f':
                    RetVal = true;
                    break;
                case '\x0010':
                    RetVal = true;
                    break;
                case '\x0011':
                    RetVal = true;
                    break;
                case '\x0012':
                    RetVal = true;
                    break;
                case '\x0013':
                    RetVal = true;
                    break;
                case '\x0014':
                    RetVal = true;
                    break;
                case '\x0015':
                    RetVal = true;
                    break;
                case '\x0016':
                    RetVal = true;
                    break;
                case '\x0017':
                    RetVal = true;
                    break;
                case '\x0018':
                    RetVal = true;
                    break;
                case '\x0019':
                    RetVal = true;
                    break;
                case '\x001a':
                    RetVal = true;
                    break;
                case '\x001b':
                    RetVal = true;
                    break;
                case '\x001c':
                    RetVal = true;
                    break;
                case '\x001d':
                    RetVal = true;
                    break;
                case '\x001e':
                    RetVal = true;
                    break;
                case '\x001f':
                    RetVal = true;
                    break;
                case '\x0020':
                    RetVal = true;
                    break;
                case '\x0021':
                    RetVal = true;
                    break;
                case '\x0022':
                    RetVal = true;
                    break;
                case '\x0023':
                    RetVal = true;
                    break;
                case '\x0024':
                    RetVal = true;
                    break;
                case '\x0025':
                    RetVal = true;
                    break;
                case '\x0026':
                    RetVal = true;
                    break;
                case '\x0027':
                    RetVal = true;
                    break;
                case '\x0028':
                    RetVal = true;
                    break;
                case '\x0029':
                    RetVal = true;
                    break;
                case '\x002a':
                    RetVal = true;
                    break;
                case '\x002b':
                    RetVal = true;
                    break;
                case '\x002c':
                    RetVal = true;
                    break;
                case '\x002d':
                    RetVal = true;
                    break;
                case '\x002e':
                    RetVal = true;
                    break;
                case '\x002f':
                    RetVal = true;
                    break;
                case '\x0030':
                    RetVal = true;
                    break;
                case '\x0031':
                    RetVal = true;
                    break;
                case '\x0032':
                    RetVal = true;
                    break;
                case '\x0033':
                    RetVal = true;
                    break;
                case '\x0034':
                    RetVal = true;
                    break;
                case '\x0035':
                    RetVal = true;
                    break;
                case '\x0036':
                    RetVal = true;
                    break;
                case '\x0037':
                    RetVal = true;
                    break;
                case '\x0038':
                    RetVal = true;
                    break;
                case '\x0039':
                    RetVal = true;
                    break;
                case '\x003a':
                    RetVal = true;
                    break;
                case '\x003b':
                    RetVal = true;
                    break;
                case '\x003c':
                    RetVal = true;
                    break;
                case '\x003d':
                    RetVal = true;
                    break;
                case '\x003e':
                    RetVal = true;
                    break;
                case '\x003f':
                    RetVal = true;
                    break;
                case '\x0040':
                    RetVal = true;
                    break;
                case '\x0041':
                    RetVal = true;
                    break;
                case '\x0042':
                    RetVal = true;
                    break;
                case '\x0043':
                    RetVal = true;
                    break;
                case '\x0044':
                    RetVal = true;
                    break;
                case '\x0045':
                    RetVal = true;
                    break;
                case '\x0046':
                    RetVal = true;
                    break;
                case '\x0047':
                    RetVal = true;
                    break;
                case '\x0048':
                    RetVal = true;
                    break;
                case '\x0049':
                    RetVal = true;
                    break;
                case '\x004a':
                    RetVal = true;
                    break;
                case '\x004b':
                    RetVal = true;
                    break;
                case '\x004c':
                    RetVal = true;
                    break;
                case '\x004d':
                    RetVal = true;
                    break;
                case '\x004e':
                    RetVal = true;
                    break;
                case '\x004f':
                    RetVal = true;
                    break;
                case '\x0050':
                    RetVal = true;
                    break;
                case '\x0051':
                    RetVal = true;
                    break;
                case '\x0052':
                    RetVal = true;
                    break;
                case '\x0053':
                    RetVal = true;
                    break;
                case '\x0054':
                    RetVal = true;
                    break;
                case '\x0055':
                    RetVal = true;
                    break;
                case '\x0056':
                    RetVal = true;
                    break;
                case '\x0057':
                    RetVal = true;
                    break;
                case '\x0058':
                    RetVal = true;
                    break;
                case '\x0059':
                    RetVal = true;
                    break;
                case '\x005a':
                    RetVal = true;
                    break;
                case '\x005b':
                    RetVal = true;
                    break;
                case '\x005c':
                    RetVal = true;
                    break;
                case '\x005d':
                    RetVal = true;
                    break;
                case '\x005e':
                    RetVal = true;
                    break;
                case '\x005f':
                    RetVal = true;
                    break;
                case '\x0060':
                    RetVal = true;
                    break;
                case '\x0061':
                    RetVal = true;
                    break;
                case '\x0062':
                    RetVal = true;
                    break;
                case '\x0063':
                    RetVal = true;
                    break;
                case '\x0064':
                    RetVal = true;
                    break;
                case '\x0065':
                    RetVal = true;
                    break;
                case '\x0066':
                    RetVal = true;
                    break;
                case '\x0067':
                    RetVal = true;
                    break;
                case '\x0068':
                    RetVal = true;
                    break;
                case '\x0069':
                    RetVal = true;
                    break;
                case '\x006a':
                    RetVal = true;
                    break;
                case '\x006b':
                    RetVal = true;
                    break;
                case '\x006c':
                    RetVal = true;
                    break;
                case '\x006d':
                    RetVal = true;
                    break;
                case '\x006e':
                    RetVal = true;
                    break;
                case '\x006f':
                    RetVal = true;
                    break;
                case '\x0070':
                    RetVal = true;
                    break;
                case '\x0071':
                    RetVal = true;
                    break;
                case '\x0072':
                    RetVal = true;
                    break;
                case '\x0073':
                    RetVal = true;
                    break;
                case '\x0074':
                    RetVal = true;
                    break;
                case '\x0075':
                    RetVal = true;
                    break;
                case '\x0076':
                    RetVal = true;
                    break;
                case '\x0077':
                    RetVal = true;
                    break;
                case '\x0078':
                    RetVal = true;
                    break;
                case '\x0079':
                    RetVal = true;
                    break;
                case '\x007a':
                    RetVal = true;
                    break;
                case '\x007b':
                    RetVal = true;
                    break;
                case '\x007c':
                    RetVal = true;
                    break;
                case '\x007d':
                    RetVal = true;
                    break;
                case '\x007e':
                    RetVal = true;
                    break;
                // Persian digits, the comma, the tatweel, the question mark, alef-madda and hamza
                // also count as "English", so they join Latin runs and are sent in left-to-right
                // order.
                case '،':
                    RetVal = true;
                    break;
                case 'ـ':
                    RetVal = true;
                    break;
                case '؟':
                    RetVal = true;
                    break;
                case 'آ':
                    RetVal = true;
                    break;
                case '؆':
                    RetVal = true;
                    break;
                case 'ء':
                    RetVal = true;
                    break;
                case '۰':
                    RetVal = true;
                    break;
                case '۱':
                    RetVal = true;
                    break;
                case '۲':
                    RetVal = true;
                    break;
                case '۳':
                    RetVal = true;
                    break;
                case '۴':
                    RetVal = true;
                    break;
                case '۵':
                    RetVal = true;
                    break;
                case '۶':
                    RetVal = true;
                    break;
                case '۷':
                    RetVal = true;
                    break;
                case '۸':
                    RetVal = true;
                    break;
                case '۹':
                    RetVal = true;
                    break;
                default:
                    RetVal = false;
                    break;
            }
            return RetVal;
        }

        /// <summary>
        /// Returns a new array holding B in reverse order; an empty input gives an empty array, and
        /// B itself is left unchanged.
        /// </summary>
        private byte[] Reverse_Byte(byte[] B)
        {
            byte[] RB = new byte[B.Length];

            for (int i = B.Length - 1; i >= 0; i += -1)
            {
                RB[B.Length - 1 - i] = B[i];
            }

            return RB;
        }

        /// <summary>
        /// True for exactly six fixed character codes and false for any other; Text_To_Byte uses it
        /// to pick the alef, ain, ghain, heh and yeh codes.
        /// </summary>
        private bool Monfasel_Char(char Chr)
        {
            bool RetVal = false;
            if (Chr == (char)(1575))
                RetVal = true;
            else if (Chr == (char)(1583))
                RetVal = true;
            else if (Chr == (char)(1584))
                RetVal = true;
            else if (Chr == (char)(1585))
                RetVal = true;
            else if (Chr == (char)(1586))
                RetVal = true;
            else if (Chr == (char)(1688))
                RetVal = true;
            else
                RetVal = false;

            return RetVal;
        }

        /// <summary>
        /// Builds the text of a 32-column receipt. It lays out a header, one row per item, totals
        /// and the phone number, each line padded or cut with setSpace; Name, NameT, Ted and SPrice
        /// must each hold at least Code.Length entries.
        /// </summary>
        public string retBixolon57mm(string comname, string tim, string ta, string FactorNum, string MizName, string userName,
            string tel, string service1, string maliat, string price, string takh,
            string[] Code, string[] Name, string[] NameT, string[] Ted, string[] SPrice,string PDAShowPrice,string PrintPSalon)
        {
            var a = comname;
            string MizName1 = "سرمیهماندار:" + userName;
            // The company name is cut or padded to 20 columns. The invoice label is padded to 32 -
            // MizName.Length so that MizName ends at column 32: with a 6-character MizName the
            // label gets 26 columns.
            a = setSpace(a, 20) + System.Environment.NewLine + tim + "             " + ta + System.Environment.NewLine +
                "--------------------------------" + System.Environment.NewLine + setSpace("فاکتور " + FactorNum, 32 - MizName.Length) + MizName +
                System.Environment.NewLine + setSpace(MizName1, 32) + System.Environment.NewLine + "--------------------------------" + System.Environment.NewLine;

            // The column headings take 17 + 8 + 7 = 32 columns.
            string str = setSpace("نام کالا", 17);
            str += setSpace("تعداد", 8);
            str += setSpace("قیمت کل", 7);

            a = a + str + System.Environment.NewLine;
            long total = 0;

            // Each row is name (plus "-" and NameT when NameT is not empty) in 19 columns, then
            // SPrice in 7 and Ted in 6, for 32 in total.
            for (int k = 0; k < Code.Length; k++)
            {
                str = Name[k];
                if (NameT[k] != "")
                {
                    str += "-" + NameT[k];
                }
                str = setSpace(str, 19);

                str += setSpace(SPrice[k], 7);

                str += setSpace(Ted[k], 6);

                a = a + str + System.Environment.NewLine;
                // Empty prices are skipped, but a non-numeric SPrice makes Convert.ToInt64 throw
                // FormatException; the sum is the subtotal printed below.
                if (SPrice[k] != "")
                {
                    total += System.Convert.ToInt64(SPrice[k]);
                }
            }
            a = a + "--------------------------------" + System.Environment.NewLine;

            bool fy = false;
            // The line with the computed subtotal is added only when PrintPSalon is exactly "1";
            // discount, service, tax and grand total come from the caller's strings unchanged.
            if (PrintPSalon == "1")
            {
                a = a + "  جمع " + total.ToString() + System.Environment.NewLine;
                fy = true;
            }

            a = a + "  تخفیف  " + takh + System.Environment.NewLine;
            a = a + "  سرویس " + service1 + System.Environment.NewLine;
            a = a + "  مالیات " + maliat + System.Environment.NewLine;
            // The trailing fy = true on this line makes the closing dash rule unconditional,
            // whatever PrintPSalon holds.
            a = a + "  جمع کل " + price + System.Environment.NewLine; fy = true;

            if (fy)
            {
                a = a + "--------------------------------" + System.Environment.NewLine;
            }

            // The phone number gets a leading space and is cut or padded to 20 columns, with no
            // newline after it.
            a = a + setSpace(" " + tel, 20);

            // Arabic yeh and Arabic kaf become their Persian forms, which are the forms
            // Text_To_Byte matches when this text is sent with BixlonSend_Data.
            a = a.Replace("ي", "ی");
            a = a.Replace("ک", "ک");
            a = a.Replace("ك", "ک");
            a = a.Replace("ک", "ک");

            return a;
        }

        /// <summary>
        /// Same layout as retBixolon57mm but 47 columns wide, with an added unit-price column and
        /// two blank lines after the phone number.
        /// </summary>
        public string retBixolon8cm(string comname, string tim, string ta, string FactorNum, string MizName, string userName, string tel,
            string service1, string maliat, string price, string takh, string[] Code, string[] Name, string[] NameT, string[] Ted, string[] SPrice,
            string PDAShowPrice,string PrintPSalon)
        {
            var a = comname;
            string MizName1 = "سرمیهماندار:" + userName;
            // MizName is right-aligned at column 47 by padding the invoice label to 47 -
            // MizName.Length; a MizName longer than 47 characters makes setSpace throw.
            a = setSpace(a, 27) + System.Environment.NewLine + tim + "                             " + ta +
                System.Environment.NewLine + "-----------------------------------------------" + System.Environment.NewLine +
                setSpace("فاکتور " + FactorNum, 47 - MizName.Length) + MizName +
                System.Environment.NewLine + setSpace(MizName1, 47) +
                System.Environment.NewLine + "-----------------------------------------------" + System.Environment.NewLine;

            string str = setSpace("نام کالا", 18);
            str += setSpace("تعداد", 11);
            str += setSpace("فی", 8);
            str += setSpace("قیمت کل", 9);

            a = a + str + System.Environment.NewLine;
            long total = 0;

            for (int k = 0; k < Code.Length; k++)
            {
                str = Name[k];
                if (NameT[k] != "")
                {
                    str += "-" + NameT[k];
                }
                str = setSpace(str, 21);

                // SPrice is padded to at least 6 characters and then placed in a 12-column field,
                // so the name plus price occupy 33 columns.
                var s = SPrice[k];
                while (s.Length < 6)
                {
                    s += " ";
                }

                str += setSpace(s, 12);

                var s1 = 0;
                // The unit price is SPrice divided by Ted as a float, truncated to int. Example:
                // SPrice "45000" and Ted "3" give 15000; an empty value on either side gives 0.
                if ((Ted[k] != "") & (SPrice[k] != ""))
                    s1 = (int)((System.Convert.ToInt64(SPrice[k])) / float.Parse(Ted[k]));
                else
                    s1 = 0;
                s = s1.ToString();
                while (s.Length < 5)
                {
                    s += " ";
                }
                str += setSpace(s, 7);
                // The quantity is padded to at least 2 characters in a 7-column field, after the
                // unit price's 7 columns.
                s = Ted[k];
                while (s.Length < 2)
                {
                    s += " ";
                }
                str += setSpace(s, 7);

                a = a + str + System.Environment.NewLine;
                if (SPrice[k] != "")
                {
                    total += System.Convert.ToInt64(SPrice[k]);
                }
            }
            a = a + "-----------------------------------------------" + System.Environment.NewLine;

            bool fy = false;
            if (PrintPSalon == "1")
            {
                a = a + "  جمع " + total.ToString() + System.Environment.NewLine;
                fy = true;
            }

            a = a + "  تخفیف  " + takh + System.Environment.NewLine;
            a = a + "  سرویس " + service1 + System.Environment.NewLine;
            a = a + "  مالیات " + maliat + System.Environment.NewLine;
            a = a + "  جمع کل " + price + System.Environment.NewLine; fy = true;


            if (fy)
            {
                a = a + "-----------------------------------------------" + System.Environment.NewLine;
            }

            // Two newlines follow the phone number, unlike the 57 mm version.
            a = a + setSpace(" " + tel, 28) + System.Environment.NewLine + System.Environment.NewLine;

            a = a.Replace("ي", "ی");
            a = a.Replace("ک", "ک");
            a = a.Replace("ك", "ک");
            a = a.Replace("ک", "ک");

            return a;

        }
        #endregion

        /// <summary>
        /// Reads paper size and page-list flag from the first row of Settings in resturant_2.db3;
        /// both outputs stay "1" when the file is missing or the table has no rows.
        /// </summary>
        public void retSettings(out string paperSize,out string isShowPageList)
        {
            string dbname = "resturant_2.db3";
            paperSize = "1";
            isShowPageList = "1";
            // SpecialFolder.Personal is the app's private files folder, where all the databases
            // and the logo file "a" are looked up.
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string path = System.IO.Path.Combine(folder, dbname);
            var dbExists = File.Exists(path);
            if (!dbExists)
                return;

            SqliteConnection database = new SqliteConnection("Data Source=" + path);
            try
            {
                database.Open();
                string cmdText = "select * from Settings";
                var cmd = new SqliteCommand(cmdText, database) { CommandType = System.Data.CommandType.Text };
                SqliteDataReader reader = cmd.ExecuteReader();
                // Only the first row matters; an empty table keeps the defaults set above.
                if (!reader.Read())
                {
                    reader.Close();
                    reader.Dispose();
                    return;
                }
                // A NULL column arrives as DBNull, which Convert.ToString turns into an empty
                // string rather than the "1" default.
                paperSize = System.Convert.ToString(reader["PaperSize"]);
                isShowPageList = System.Convert.ToString(reader["IsShowPageList"]);
                reader.Close();
                reader.Dispose();
            }
            finally
            {
                // The connection is always closed and disposed, including on the early returns and
                // when a query throws.
                if (database.State != ConnectionState.Closed)
                    database.Close();
                database.Dispose();
            }
        }

        /// <summary>
        /// Returns PosCode from the first Settings row, or "" when the database file is missing or
        /// the table is empty.
        /// </summary>
        public string retPosCode()
        {
            string dbname = "resturant_2.db3";
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string path = System.IO.Path.Combine(folder, dbname);
            var dbExists = File.Exists(path);
            if (!dbExists)
                return "";

            SqliteConnection database = new SqliteConnection("Data Source=" + path);
            try
            {
                database.Open();
                string cmdText = "select PosCode from Settings";
                var cmd = new SqliteCommand(cmdText, database) { CommandType = System.Data.CommandType.Text };
                SqliteDataReader reader = cmd.ExecuteReader();
                if (!reader.Read())
                {
                    reader.Close();
                    reader.Dispose();
                    return "";
                }


                // The value is read before the finally block closes the connection; a NULL column
                // gives "".
                return System.Convert.ToString(reader["PosCode"]);
            }
            finally
            {
                if (database.State != ConnectionState.Closed)
                    database.Close();
                database.Dispose();
            }
        }

        /// <summary>
        /// True only when an active network exists and reports itself connected; no active network
        /// gives false.
        /// </summary>
        public bool chkNetwork(ConnectivityManager connectivityManager)
        {
            NetworkInfo activeConnection = connectivityManager.ActiveNetworkInfo;
            if (activeConnection != null && activeConnection.IsConnected)
                return true;

            return false;
        }

        /// <summary>
        /// Returns the last address that DNS gives for this device's host name, cut at its first
        /// ':'.
        /// </summary>
        public string getLocalIpAddress()
        {
            var addrList = new System.Collections.ArrayList();
            string addr = "";
            var name = Dns.GetHostName();
            // The lookups are outside the try, so a resolution failure reaches the caller; only
            // the enumeration below is guarded.
            var hst = Dns.GetHostByName(name);

            try
            {
                // Each address overwrites addr, so the result is the last entry of AddressList, or
                // "" when the list is empty.
                foreach (var ip in hst.AddressList)
                {
                    addrList.Add(ip.ToString());
                    addr = ip.ToString();
                }
            }
            catch (Exception ex)
            { }

            var addr1 = "";

            // An IPv4 string has no ':' and is returned whole; for an IPv6 string only the text
            // before the first ':' is kept.
            var i = addr.IndexOf(":");
            if (i >= 0)
            {
                addr1 = addr.Substring(0, i);
            }
            else
            {
                addr1 = addr;
            }
            return addr1;
        }

        /// <summary>
        /// Loads an image file and returns a copy scaled to 100 px wide with its aspect ratio kept.
        /// It returns null for an empty or null name, a file that cannot be decoded, or any
        /// exception.
        /// </summary>
        public Bitmap LoadImage(string fileName)
        {
            if (fileName == "" | fileName == null)
            { return null; }
            try
            {
                Bitmap imagen = null, scaled = null;

                try
                {
                    Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
                    // The full image is decoded at once, in the 16-bit RGB565 format, which needs
                    // half the memory of ARGB8888.
                    options.InJustDecodeBounds = false;
                    options.InPurgeable = true;
                    options.InDither = false;
                    options.InPreferredConfig = Android.Graphics.Bitmap.Config.Rgb565;
                    imagen = Android.Graphics.BitmapFactory.DecodeFile(fileName, options);
                    if (imagen == null)
                        return null;
                    int width = 200;
                    // Height is computed for a 200 px width and then both are halved, with integer
                    // division throughout: an 800×600 image gives 150, then a 100×75 bitmap.
                    int height = (width * options.OutHeight) / options.OutWidth;
                    scaled = Android.Graphics.Bitmap.CreateScaledBitmap(imagen, width / 2, height / 2, true);
                    return scaled;
                }
                finally
                {
                    // Scaling to the size it already has gives back the same bitmap: that one is the result.
                    if (imagen != null && imagen != scaled)
                        imagen.Recycle();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A static copy of LoadImage with identical behaviour, for callers that have no Utility
        /// instance.
        /// </summary>
        public static Bitmap LoadImagest(string fileName)
        {
            if (fileName == "" | fileName == null)
            { return null; }
            try
            {
                Bitmap imagen = null, scaled = null;

                try
                {
                    Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
                    options.InJustDecodeBounds = false;
                    options.InPurgeable = true;
                    options.InDither = false;
                    options.InPreferredConfig = Android.Graphics.Bitmap.Config.Rgb565;
                    imagen = Android.Graphics.BitmapFactory.DecodeFile(fileName, options);
                    if (imagen == null)
                        return null;
                    int width = 200;
                    int height = (width * options.OutHeight) / options.OutWidth;
                    scaled = Android.Graphics.Bitmap.CreateScaledBitmap(imagen, width / 2, height / 2, true);
                    return scaled;
                }
                finally
                {
                    // Scaling to the size it already has gives back the same bitmap: that one is the result.
                    if (imagen != null && imagen != scaled)
                        imagen.Recycle();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a 56-column receipt for printEN: the company name in 27 columns, MizName
        /// right-aligned at column 53, and a host label different from the Bixolon builders'.
        /// </summary>
        public string retEN(string comname, string tim, string ta, string FactorNum,
    string MizName, string userName, string tel, string service1, string maliat,
    string price, string takh, string[] Code, string[] Name, string[] NameT, string[] Ted, string[] SPrice,
    string PDAShowPrice,string PrintPSalon)
        {
            var a = comname;
            string MizName1 = "سرمیزبان:" + userName;
            a = setSpace(a, 27) + System.Environment.NewLine + tim + "                             " + ta +
                System.Environment.NewLine + "--------------------------------------------------------" + System.Environment.NewLine +
                setSpace("فاکتور " + FactorNum, 53 - MizName.Length) + MizName +
                System.Environment.NewLine + setSpace(MizName1, 50) +
                System.Environment.NewLine + "--------------------------------------------------------" + System.Environment.NewLine;

            string str = setSpace("نام کالا", 18);
            str += setSpace("تعداد", 11);
            str += setSpace("فی", 8);
            str += setSpace("قیمت کل", 5);

            a = a + str + System.Environment.NewLine;
            long total = 0;

            for (int k = 0; k < Code.Length; k++)
            {
                str = Name[k];
                // NameT is checked for null as well as empty, so a null suffix adds no "-".
                if ((NameT[k] != null) && (NameT[k] != ""))
                {
                    str += "-" + NameT[k];
                }
                str = setSpace(str, 21);

                // Row columns run name (21), quantity (7), unit price (6), then line total (8), a
                // different order from the Bixolon layouts; the heading widths above do not match
                // these row widths.
                var s = Ted[k];
                while (s.Length < 2)
                {
                    s += " ";
                }

                str += setSpace(s, 7);

                var s1 = 0;
                // Same unit-price rule as elsewhere: float division of price by quantity,
                // truncated, or 0 when either is empty.
                if ((Ted[k] != "") & (SPrice[k] != ""))
                    s1 = (int)((System.Convert.ToInt64(SPrice[k])) / float.Parse(Ted[k]));
                else
                    s1 = 0;
                s = s1.ToString();
                while (s.Length < 5)
                {
                    s += " ";
                }
                str += setSpace(s, 6);
                s = SPrice[k];
                while (s.Length < 6)
                {
                    s += " ";
                }
                str += setSpace(s, 8);

                a = a + str + System.Environment.NewLine;
                if (SPrice[k] != "")
                {
                    total += System.Convert.ToInt64(SPrice[k]);
                }
            }
            a = a + "--------------------------------------------------------" + System.Environment.NewLine;

            bool fy = false;
            if (PrintPSalon == "1")
            {
                a = a + "  جمع " + total.ToString() + System.Environment.NewLine;
                fy = true;
            }

            a = a + "  تخفیف  " + takh + System.Environment.NewLine;
            a = a + "  سرویس " + service1 + System.Environment.NewLine;
            a = a + "  مالیات " + maliat + System.Environment.NewLine;
            a = a + "  جمع کل " + price + System.Environment.NewLine; fy = true;

            if (fy)
            {
                // The closing rule after the totals is 47 dashes, shorter than the 56-dash rules
                // above it.
                a = a + "-----------------------------------------------" + System.Environment.NewLine;
            }

            // Unlike the Bixolon builders, the text is returned without replacing the Arabic yeh
            // and kaf forms.
            a = a + setSpace(" " + tel, 28) + System.Environment.NewLine + System.Environment.NewLine;

            return a;
        }

        /// <summary>
        /// Produces exactly the same text as retEN for the same arguments; every width, label and
        /// column order matches.
        /// </summary>
        public string retSolrirex(string comname, string tim, string ta, string FactorNum,
    string MizName, string userName, string tel, string service1, string maliat,
    string price, string takh, string[] Code, string[] Name, string[] NameT, string[] Ted, string[] SPrice,
    string PDAShowPrice, string PrintPSalon)
        {
            var a = comname;
            string MizName1 = "سرمیزبان:" + userName;
            a = setSpace(a, 27) + System.Environment.NewLine + tim + "                             " + ta +
                System.Environment.NewLine + "--------------------------------------------------------" + System.Environment.NewLine +
                setSpace("فاکتور " + FactorNum, 53 - MizName.Length) + MizName +
                System.Environment.NewLine + setSpace(MizName1, 50) +
                System.Environment.NewLine + "--------------------------------------------------------" + System.Environment.NewLine;

            string str = setSpace("نام کالا", 18);
            str += setSpace("تعداد", 11);
            str += setSpace("فی", 8);
            str += setSpace("قیمت کل", 5);

            a = a + str + System.Environment.NewLine;
            long total = 0;

            for (int k = 0; k < Code.Length; k++)
            {
                str = Name[k];
                if ((NameT[k] != null) && (NameT[k] != ""))
                {
                    str += "-" + NameT[k];
                }
                str = setSpace(str, 21);

                var s = Ted[k];
                while (s.Length < 2)
                {
                    s += " ";
                }

                str += setSpace(s, 7);

                var s1 = 0;
                if ((Ted[k] != "") & (SPrice[k] != ""))
                    s1 = (int)((System.Convert.ToInt64(SPrice[k])) / float.Parse(Ted[k]));
                else
                    s1 = 0;
                s = s1.ToString();
                while (s.Length < 5)
                {
                    s += " ";
                }
                str += setSpace(s, 6);
                s = SPrice[k];
                while (s.Length < 6)
                {
                    s += " ";
                }
                str += setSpace(s, 8);

                a = a + str + System.Environment.NewLine;
                if (SPrice[k] != "")
                {
                    total += System.Convert.ToInt64(SPrice[k]);
                }
            }
            a = a + "--------------------------------------------------------" + System.Environment.NewLine;
            bool fy = false;
            if (PrintPSalon == "1")
            {
                a = a + "  جمع " + total.ToString() + System.Environment.NewLine;
                fy = true;
            }

            a = a + "  تخفیف  " + takh + System.Environment.NewLine;
            a = a + "  سرویس " + service1 + System.Environment.NewLine;
            a = a + "  مالیات " + maliat + System.Environment.NewLine;
            a = a + "  جمع کل " + price + System.Environment.NewLine; fy = true;

            if (fy)
            {
                a = a + "-----------------------------------------------" + System.Environment.NewLine;
            }

            a = a + setSpace(" " + tel, 28) + System.Environment.NewLine + System.Environment.NewLine;

            return a;
        }

        /// <summary>
        /// Inflates the TempPrint layout and fills it with one invoice, then measures and lays it
        /// out so it can be drawn to a bitmap. It returns null when resturant.db3 is missing or its
        /// Service table has no rows. The font parameter hides the static field of the same name
        /// inside this method.
        /// </summary>
        public View ToView(Typeface font, string tim, string ta, string FactorNum, string MizName, string userName, string service1, string maliat, string price, string takh,
    string[] Code, string[] Name, string[] NameT, string[] Ted, string[] SPrice)
        {
            // This reads resturant.db3, a different file from the resturant_2.db3 used by
            // retSettings and retPosCode.
            var dbnamecs = "resturant.db3";
            string folder1 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string path1 = System.IO.Path.Combine(folder1, dbnamecs);
            var dbExists1 = File.Exists(path1);
            if (!dbExists1)
                return null;
            var tel = "";
            var PPCHeader = "";
            var PDAShowPrice = "";
            string PrintPSalon = "1";
            SqliteConnection database1 = new SqliteConnection("Data Source=" + path1);
            try
            {
                database1.Open();
                // Only the first Service row is used; the phone number and the PrintPSalon flag
                // affect the output.
                string cmdText1 = "select FarsiName,Tel,PPCHeader,PDAShowPrice , PrintPSalon from Service";
                var cmd1 = new SqliteCommand(cmdText1, database1) { CommandType = System.Data.CommandType.Text };
                SqliteDataReader reader = cmd1.ExecuteReader();
                if (!reader.Read())
                {
                    reader.Close();
                    reader.Dispose();
                    return null;
                }
                tel = System.Convert.ToString(reader["Tel"]);
                PPCHeader = System.Convert.ToString(reader["PPCHeader"]);
                PDAShowPrice = System.Convert.ToString(reader["PDAShowPrice"]);
                PrintPSalon = System.Convert.ToString(reader["PrintPSalon"]);
                reader.Close();
                reader.Dispose();
            }
            finally
            {
                if (database1.State != ConnectionState.Closed)
                    database1.Close();
                database1.Dispose();
            }


            // Inflating with a null parent gives a detached view, which has no size until the
            // Measure and Layout calls at the end.
            var Inflater = (Android.Views.LayoutInflater)Android.App.Application.Context.GetSystemService("layout_inflater");
            var view = Inflater.Inflate(Resource.Layout.TempPrint, null);

            // The logo is the file named "a" in the personal folder; when it is missing or cannot
            // be decoded, the image view is set to Gone and takes no space.
            var s = "a";
            path1 = System.IO.Path.Combine(folder1, s);
            using (ImageView image = view.FindViewById<ImageView>(Resource.Id.imageView1))
            {
                if (System.IO.File.Exists(path1))
                {
                    Bitmap bit1 = LoadImage(path1);
                    if (bit1 != null)
                    {
                        image.SetImageBitmap(bit1);
                        image.SetAdjustViewBounds(true);
                    }
                    else
                        image.Visibility = ViewStates.Gone;
                }
                else
                    image.Visibility = ViewStates.Gone;
            }


            // Every label and cell uses 10 sp text in the passed typeface.
            var f = 10;
            var tvFactorNum = view.FindViewById<TextView>(Resource.Id.textView2);
            tvFactorNum.SetTypeface(font, TypefaceStyle.Normal);
            tvFactorNum.SetTextSize(ComplexUnitType.Sp, (float)f);
            tvFactorNum.Text = "فاکتور:" + FactorNum;
            tvFactorNum = view.FindViewById<TextView>(Resource.Id.textView7);
            tvFactorNum.SetTypeface(font, TypefaceStyle.Normal);
            tvFactorNum.SetTextSize(ComplexUnitType.Sp, (float)f);
            tvFactorNum.Text = "میهماندار:" + userName;
            tvFactorNum = view.FindViewById<TextView>(Resource.Id.textView23);
            tvFactorNum.SetTypeface(font, TypefaceStyle.Normal);
            tvFactorNum.SetTextSize(ComplexUnitType.Sp, (float)f);
            tvFactorNum.Text = ta;
            tvFactorNum = view.FindViewById<TextView>(Resource.Id.textView24);
            tvFactorNum.SetTypeface(font, TypefaceStyle.Normal);
            tvFactorNum.SetTextSize(ComplexUnitType.Sp, (float)f);
            tvFactorNum.Text = tim;

            tvFactorNum = view.FindViewById<TextView>(Resource.Id.textView18);
            tvFactorNum.SetTypeface(font, TypefaceStyle.Normal);
            tvFactorNum.SetTextSize(ComplexUnitType.Sp, (float)f);
            tvFactorNum.Text = "تخفیف " + takh;

            tvFactorNum = view.FindViewById<TextView>(Resource.Id.textView20);
            tvFactorNum.SetTypeface(font, TypefaceStyle.Normal);
            tvFactorNum.SetTextSize(ComplexUnitType.Sp, (float)f);
            tvFactorNum.Text = "سرویس " + service1;

            tvFactorNum = view.FindViewById<TextView>(Resource.Id.textView22);
            tvFactorNum.SetTypeface(font, TypefaceStyle.Normal);
            tvFactorNum.SetTextSize(ComplexUnitType.Sp, (float)f);
            tvFactorNum.Text = "مالیات " + maliat;

            tvFactorNum = view.FindViewById<TextView>(Resource.Id.textView25);
            tvFactorNum.SetTypeface(font, TypefaceStyle.Normal);
            tvFactorNum.SetTextSize(ComplexUnitType.Sp, (float)f);
            tvFactorNum.Text = "جمع کل " + price;

            tvFactorNum = view.FindViewById<TextView>(Resource.Id.textView21);
            tvFactorNum.SetTypeface(font, TypefaceStyle.Normal);
            tvFactorNum.SetTextSize(ComplexUnitType.Sp, (float)f);
            tvFactorNum.Text = "تلفن " + tel;


            long total = 0;
            var siblingsTable = view.FindViewById<TableLayout>(Resource.Id.tableLayout5);
            for (int i = 0; i < Code.Length; i++)
            {
                // Rows get a fixed height of 30 px and full width; WeightSum is set, but the cells
                // below use fixed widths.
                var tr = new TableRow(Android.App.Application.Context)
                {
                    LayoutParameters = new Android.Widget.TableLayout.LayoutParams(
                LinearLayout.LayoutParams.MatchParent, 30)
                };
                tr.WeightSum = 100;


                var r1c2 = new TextView(Android.App.Application.Context);
                r1c2.SetTypeface(font, TypefaceStyle.Normal);
                r1c2.SetTextSize(ComplexUnitType.Sp, (float)f);
                var str = Name[i];
                if (NameT[i] != "")
                {
                    str = str + "-" + NameT[i];
                }
                r1c2.Text = str;
                r1c2.SetMaxLines(3);
                r1c2.SetTextColor(Android.Graphics.Color.Black);
                // Cell widths are in pixels: name 148, quantity 72, unit price 80 and price 100,
                // so 400 px per row.
                r1c2.SetWidth(148);
                r1c2.Gravity = GravityFlags.Center;

                var r1c3 = new TextView(Android.App.Application.Context);
                r1c3.SetTypeface(font, TypefaceStyle.Normal);
                r1c3.SetTextSize(ComplexUnitType.Sp, (float)f);
                r1c3.Text = Ted[i];
                r1c3.SetTextColor(Android.Graphics.Color.Black);
                r1c3.SetWidth(72);
                r1c3.Gravity = GravityFlags.Center;
                r1c3.SetMaxLines(2);


                var r1c4 = new TextView(Android.App.Application.Context);
                r1c4.SetTypeface(font, TypefaceStyle.Normal);
                r1c4.SetTextSize(ComplexUnitType.Sp, (float)f);
                var y1 = 0;
                // printTosan passes quantities wrapped in spaces; float.Parse's default style
                // accepts leading and trailing whitespace, so " 3 " still divides correctly. A
                // non-numeric value throws FormatException.
                if ((Ted[i] != "") & (SPrice[i] != ""))
                    y1 = (int)((System.Convert.ToInt64(SPrice[i])) / float.Parse(Ted[i]));
                else
                    y1 = 0;
                r1c4.Text = y1.ToString();
                r1c4.SetWidth(80);
                r1c4.SetTextColor(Android.Graphics.Color.Black);
                r1c4.Gravity = GravityFlags.Center;
                r1c4.SetMaxLines(2);


                var r1c5 = new TextView(Android.App.Application.Context);
                r1c5.SetTypeface(font, TypefaceStyle.Normal);
                r1c5.SetTextSize(ComplexUnitType.Sp, (float)f);
                r1c5.Text = SPrice[i];
                r1c5.SetWidth(100);
                r1c5.SetTextColor(Android.Graphics.Color.Black);
                r1c5.Gravity = GravityFlags.Center;
                r1c5.SetMaxLines(2);


                // Cells are added price first and name last, so the name column ends up at the
                // row's far end, giving a right-to-left column order.
                tr.AddView(r1c5);
                tr.AddView(r1c4);
                tr.AddView(r1c3);
                tr.AddView(r1c2);
                siblingsTable.AddView(tr);

                // The subtotal sums non-empty prices as Int64, as in the text builders.
                if (SPrice[i] != "")
                {
                    total += System.Convert.ToInt64(SPrice[i]);
                }
            }

            var tvJam = view.FindViewById<TextView>(Resource.Id.textView19);
            tvJam.SetTypeface(font, TypefaceStyle.Normal);
            tvJam.SetTextSize(ComplexUnitType.Sp, (float)f);
            // Without PrintPSalon equal to "1", the subtotal label is set to Gone rather than left
            // empty, so it takes no space.
            if (PrintPSalon == "1")
                tvJam.Text = "جمع " + total.ToString();
            else
                tvJam.Visibility = Android.Views.ViewStates.Gone;



            // Unspecified measure specs let the view take its natural width and height. Layout
            // then gives it those bounds, which printTosan reads as MeasuredWidth and
            // MeasuredHeight to size the bitmap.
            view.Measure(Android.Views.View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified),
    Android.Views.View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
            view.Layout(0, 0, view.MeasuredWidth, view.MeasuredHeight);

            return view;
        }

        #region Print EN


        /// <summary>
        /// Prints the retEN text on a PrinterManager device as two pages: the logo alone first,
        /// when one exists, then the whole receipt drawn as one 384 px-wide bitmap.
        /// </summary>
        public void printEN(string comname, string tim, string ta, string FactorNum,
string MizName, string userName, string tel, string service1, string maliat,
string price, string takh, string[] Code, string[] Name, string[] NameT, string[] Ted, string[] SPrice,
string PDAShowPrice,string PrintPSalon)
        {
            string[] bTed = new string[Ted.Length];
            for (int i = 0; i < Ted.Length; i++)
            {
                bTed[i] = "   " + Ted[i] + "   ";
            }

            var receipt = retEN(comname, tim, ta, FactorNum,
    MizName, userName, tel, service1, maliat, price, takh, Code, Name, NameT, Ted, SPrice,
    PDAShowPrice, PrintPSalon);
            PrinterManager printer = new PrinterManager();
            Paint paint = new Paint();
            // Text is drawn in black at 23 px; lines are placed 30 px apart below.
            paint.TextSize = 23;
            paint.Color = Android.Graphics.Color.Black;
            // 384 is the page width in pixels used for both pages, matching the bitmap width
            // created below.
            printer.SetupPage(384, -1);
            printer.ClearPage();

            //لوگو
            var s = "a";
            var folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            var path = System.IO.Path.Combine(folder, s);
            // The logo goes to its own page at x = 130 and is printed at once; the printer is
            // closed before the receipt page is set up again.
            if (System.IO.File.Exists(path))
            {
                Bitmap bit = LoadImage(path);
                if (bit != null)
                {
                    printer.DrawBitmap(bit, 130, 0);
                    int status2 = printer.PrintPage(0);
                    bit.Dispose();
                }
            }
            printer.Close();

            Bitmap bitmap = null;
            printer.SetupPage(384, -1);
            printer.ClearPage();
            Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
            options.InJustDecodeBounds = false;
            options.InPurgeable = true;
            options.InDither = false;
            options.InPreferredConfig = Android.Graphics.Bitmap.Config.Argb8888;
            Android.Graphics.Bitmap.Config conf = Android.Graphics.Bitmap.Config.Argb8888; // see other conf types
            // The receipt is cut on Environment.NewLine, the separator the text builders used, so
            // each element is one printed line.
            string[] split = receipt.Split(new string[] { System.Environment.NewLine }, System.StringSplitOptions.None);
            // The canvas is at least 2000 px tall, or 30 px per line plus one line, so the text
            // always fits before cropping.
            bitmap = Android.Graphics.Bitmap.CreateBitmap(384, Math.Max(2000, 30 * (split.Length + 1)), conf); // this creates a MUTABLE bitmap
            string color = "FFFFFFFF";
            // "FFFFFFFF" parsed as hex sets every bit, which as ARGB is opaque white; the canvas
            // starts white so only the text prints.
            bitmap.EraseColor(System.Convert.ToInt32(color, 16));
            Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(bitmap);

            // Each line's baseline is 30 px below the previous one, starting at 30. For 20 lines y
            // ends at 630, and that is the height kept by the crop below.
            int y = 30;
            for (int k = 0; k < split.Length; k++)
            {
                canvas.DrawText(split[k], 0, y, paint);
                y += 30;
            }
            // Cropping to y removes the unused white space beneath the last line, so the page is
            // only as tall as the text.
            Bitmap bitmap1 = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, y);

            int status = printer.DrawBitmap(bitmap1, 0, 0);
            int status1 = printer.PrintPage(0);
            // After printing, the paper is advanced by 15 units.
            printer.PaperFeed(15);


            // Both bitmaps are released once printed; the cropped bitmap is a separate object from
            // the full canvas bitmap.
            if (bitmap != null)
                bitmap.Dispose();
            if (bitmap1 != null)
                bitmap1.Dispose();
        }
        #endregion

        /// <summary>
        /// Prints an invoice on the Neptune Lite printer by rendering the ToView layout to a bitmap
        /// and sending it as one image.
        /// </summary>
        public void printTosan(string comname, string tim, string ta, string FactorNum,
    string MizName, string userName, string tel, string service1, string maliat,
    string price, string takh, string[] Code, string[] Name, string[] NameT, string[] Ted, string[] SPrice,
    string PDAShowPrice, string PrintPSalon)
        {
            try
            {
                // Quantities are wrapped in three spaces on each side before they reach ToView,
                // widening what the quantity cell shows.
                string[] bTed = new string[Ted.Length];
                for (int i = 0; i < Ted.Length; i++)
                {
                    bTed[i] = "   " + Ted[i] + "   ";
                }
                // ToView returns null when resturant.db3 or its Service row is missing; the next
                // line then throws, and the exception reaches the caller.
                var view = ToView(font, tim, ta, FactorNum,
                    MizName, userName, service1, maliat, price, takh, Code, Name, NameT, bTed, SPrice);


                // The bitmap takes the view's measured size, which ToView has already set, and
                // drawing the view onto it renders the whole invoice.
                Bitmap printbitmap = Bitmap.CreateBitmap(view.MeasuredWidth, view.MeasuredHeight, Bitmap.Config.Argb8888);
                Canvas canvas1 = new Canvas(printbitmap);
                view.Draw(canvas1);


                // Init, PrintBitmap and Start are called in that order on the printer from the
                // device's DAL.
                var printers = NeptuneLiteUser.Instance.GetDal(Application.Context);
                printers.Printer.Init();
                printers.Printer.PrintBitmap(printbitmap);
                printers.Printer.Start();
            }
            catch
            {
                // Any failure in rendering or printing reaches the caller unchanged.
                throw;
            }
        }
    }
}
