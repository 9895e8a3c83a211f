namespace ResturantAndroid.Models
{
    /// <summary>What one screen hands to the next: the waiter, the table and its order.</summary>
    public class IntentContent
    {
        public string FactorNum { get; set; }
        public string userId { get; set; }
        public string userName { get; set; }
        public int Kind { get; set; }
        public string MizGroup { get; set; }
        public string webserviceURL { get; set; }
        public string TableNo { get; set; }
        public int srItem { get; set; }
        public int LTRowIndex { get; set; }
        public string branchcode { get; set; }
        /// <summary>
        /// Set by the payment step. LorranexMessage is "1" after a paid purchase and "0" when the
        /// host app is not one handled here. Otherwise it holds text for the user.
        /// </summary>
        public bool IsLorranex { get; set; }
        public string LorranexMessage { get; set; }
    }
}
