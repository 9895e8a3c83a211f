using System;
using System.IO;
using Mono.Data.Sqlite;

namespace ResturantAndroid.Common
{
    /// <summary>The settings Setup saves (the one row of Settings in resturant_2.db3) and what the login adds at run time.</summary>
    public class Settings
    {
        public string IP { get; set; } = "";
        public string Port { get; set; } = "";
        public string BranchCode { get; set; } = "";
        public string WebService { get; set; } = "";
        public string PaperSize { get; set; } = "";
        public string IsShowPageList { get; set; } = "";
        public string IsShowPrice { get; set; } = "";
        /// <summary>-1: the size follows the screen.</summary>
        public int FontSize { get; set; } = -1;
        public string IsShowTemp { get; set; } = "";
        public string PosCode { get; set; } = "";
        public int PaymentCode { get; set; }
        public string url { get; set; }
        public int RowHeight { get; set; }
    }

    public static class ShareData
    {
        static readonly Settings setting = new Settings();
        /// <summary>
        /// This starts at DateTime.MinValue, the same value used for a missing file. So when no
        /// file exists, the defaults are kept and no read happens.
        /// </summary>
        static DateTime readAt;

        /// <summary>The settings as last saved: read again whenever Setup has saved them since.</summary>
        public static Settings Setting
        {
            get
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "resturant_2.db3");
                var savedAt = File.Exists(path) ? File.GetLastWriteTimeUtc(path) : DateTime.MinValue;
                // Any change of write time triggers a reread, including the file disappearing.
                // readAt is set only after Read returns, so a read that throws is tried again on
                // the next access.
                if (savedAt != readAt)
                {
                    lock (setting) Read(path);
                    readAt = savedAt;
                }
                return setting;
            }
        }

        static void Read(string path)
        {
            // Every saved field is first reset to its default, so a missing file or an empty table
            // leaves no stale values. url and RowHeight are never touched here, so values set at
            // run time survive a reread.
            var saved = new Settings();
            setting.IP = saved.IP; setting.Port = saved.Port; setting.BranchCode = saved.BranchCode; setting.WebService = saved.WebService;
            setting.PaperSize = saved.PaperSize; setting.IsShowPageList = saved.IsShowPageList; setting.IsShowPrice = saved.IsShowPrice;
            setting.FontSize = saved.FontSize; setting.IsShowTemp = saved.IsShowTemp; setting.PosCode = saved.PosCode; setting.PaymentCode = saved.PaymentCode;
            if (!File.Exists(path)) return;
            using (var connection = new SqliteConnection("Data Source=" + path))
            {
                connection.Open();
                using (var command = new SqliteCommand("select * from Settings", connection))
                using (var reader = command.ExecuteReader())
                {
                    // Only the first row is used.
                    if (!reader.Read()) return;
                    // DBNull becomes an empty string.
                    string Text(string column) => Convert.ToString(reader[column]);
                    setting.IP = Text("IP");
                    setting.Port = Text("Port");
                    setting.BranchCode = Text("BranchCode");
                    setting.WebService = Text("WebService");
                    setting.PaperSize = Text("PaperSize");
                    setting.IsShowPageList = Text("IsShowPageList");
                    setting.IsShowPrice = Text("IsShowPrice");
                    // Empty or unparsable text gives -1, meaning the size follows the screen.
                    // PaymentCode falls back to 0 instead.
                    setting.FontSize = int.TryParse(Text("FontSize"), out var size) ? size : -1;
                    setting.IsShowTemp = Text("IsShowTemp");
                    setting.PosCode = Text("PosCode");
                    setting.PaymentCode = int.TryParse(Text("PaymentCode"), out var code) ? code : 0;
                }
            }
        }
    }
}
