using System.Collections.Generic;

namespace ResturantAndroid.Woosim
{
    /// <summary>The bytes read from a Woosim printer, waiting to be parsed.</summary>
    public class CustomQueue
    {
        readonly Queue<byte> bytes;

        public CustomQueue(int capacity) { bytes = new Queue<byte>(capacity); }

        public void EnQueue(byte[] data, int length)
        {
            for (int i = 0; i < length; i++) bytes.Enqueue(data[i]);
        }

        public bool isEmpty() => bytes.Count == 0;
        public int getUseSpace() => bytes.Count;
        public byte DeQueue() => bytes.Dequeue();

        public byte[] DeQueue(int length)
        {
            var result = new byte[length];
            for (int i = 0; i < length; i++) result[i] = bytes.Dequeue();
            return result;
        }
    }
}
