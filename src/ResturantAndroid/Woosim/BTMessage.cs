using System;

namespace ResturantAndroid.Woosim
{
    /// <summary>What a Woosim printer sent back: its kind, length and bytes.</summary>
    public class BTMessage : EventArgs
    {
        /// <summary>
        /// The type values a message can carry; BluetoothService also uses its own Throughout_Type,
        /// 0.
        /// </summary>
        public static int MSR_Response_Type = 1;
        public static int UnKnown_Response_Type = 3;

        public int type { get; set; }
        public int length { get; set; }
        /// <summary>
        /// May be longer than length: raw reads pass the whole 1024-byte buffer.
        /// </summary>
        public byte[] data { get; set; }
    }
}
