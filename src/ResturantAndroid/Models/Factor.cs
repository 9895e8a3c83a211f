namespace ResturantAndroid.Models
{
    /// <summary>An order's bill, as it is paid and printed.</summary>
    public class Factor
    {
        public string FactorNumber { get; set; }
        public string TableName { get; set; }
        public string WaiterName { get; set; }
        public string Phone { get; set; }
        public string DiscountPrice { get; set; }
        public string ServicePrice { get; set; }
        public string Tax { get; set; }
        public string Totalprice { get; set; }
        public string TotalRialprice { get; set; }
        public int PaymentCode { get; set; }
        /// <summary>
        /// Amounts are kept as text. The Goods arrays run in parallel, so entry i of each describes
        /// the same bill line. Printing reads GoodsQty and GoodsUnitPrice at GoodsName's positions.
        /// </summary>
        public string[] GoodsCode { get; set; }
        public string[] GoodsName { get; set; }
        public string[] GoodsQty { get; set; }
        public string[] GoodsUnitPrice { get; set; }
        public string[] Description { get; set; }
    }
}
