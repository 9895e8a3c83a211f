namespace ResturantAndroid.Models
{
    /// <summary>The tables of a hall group with their open orders, as the server lists them.</summary>
    public class TableGarson
    {
        public string IsEmpty { get; set; }
        public string[] Name1 { get; set; }
        public string[] GarsonName { get; set; }
        public string[] OPName { get; set; }
        public string[] CusName { get; set; }
        public string[] Tim { get; set; }
        public string[] FireLevel { get; set; }
        public int[] Code1 { get; set; }
        public int[] CodeG { get; set; }
        public int[] FactorNum { get; set; }
        public string mcount { get; set; }
    }
}
