using System.Collections.Generic;

namespace ResturantAndroid.Woosim
{
    /// <summary>The bytes read from a Woosim printer, waiting to be parsed; the reading and the parsing threads share it.</summary>
    public class CustomQueue
    {
        readonly Queue<byte> bytes;

        /// <summary>
        /// capacity only presizes the queue; it still grows past it.
        /// </summary>
        public CustomQueue(int capacity) { bytes = new Queue<byte>(capacity); }

        public void EnQueue(byte[] data, int length)
        {
            lock (bytes) for (int i = 0; i < length; i++) bytes.Enqueue(data[i]);
        }

        public bool isEmpty() { lock (bytes) return bytes.Count == 0; }
        public int getUseSpace() { lock (bytes) return bytes.Count; }
        public byte DeQueue() { lock (bytes) return bytes.Dequeue(); }

        public byte[] DeQueue(int length)
        {
            var result = new byte[length];
            // Throws when fewer than length bytes are queued, after the earlier ones are already
            // removed; check getUseSpace first.
            lock (bytes) for (int i = 0; i < length; i++) result[i] = bytes.Dequeue();
            return result;
        }
    }
}
