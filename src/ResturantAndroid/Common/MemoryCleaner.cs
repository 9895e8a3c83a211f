using System;

namespace ResturantAndroid.Common
{
    /// <summary>Frees what earlier screens left behind before a screen is built again.</summary>
    public static class MemoryCleaner
    {
        /// <summary>
        /// GC.Collect queues unreachable objects that have finalizers. The wait afterwards blocks
        /// until those finalizers have run.
        /// </summary>
        public static void SetMemoryCleaner()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
