// Replacement of the restaurant's SOAP web service (IRestrurantDB): its 27 web methods, each computed from the request
// and the SQLite data (seed.sql). Names and parameters are those of the app's proxy (Resturant/localhost/Reference.cs);
// Program.cs maps the SOAP elements to them by name, and sends back the result and every ref parameter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RestaurantServer
{
    public class RestaurantService
    {
        readonly Db db;
        public RestaurantService(Db db) { this.db = db; }

        // ---- helpers
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static long Num(string s) => long.TryParse((s ?? "").Trim(), NumberStyles.Integer, Inv, out var n) ? n : -1;
        static double Qty(string s) =>
            double.TryParse((s ?? "").Trim().Replace('/', '.'), NumberStyles.Float, Inv, out var d) ? d : double.NaN;
        static string F(double d) => d.ToString("0.###", Inv);
        static string S(object o) => o == null ? "" : o is double d ? F(d) : Convert.ToString(o, Inv);
        static long L(object o) => o == null ? 0 : Convert.ToInt64(o, Inv);
        static string[] Col(List<object[]> rows, int i) => rows.Select(r => S(r[i])).ToArray();
        static string Empty(List<object[]> rows) => rows.Count == 0 ? "1" : "0";
        bool BranchOk(long b) => L(db.Scalar("select count(*) from Branch where Code=@0", b)) > 0;
        string Setting(long b, string col) => S(db.Scalar("select " + col + " from Service where Branch=@0", b));
        static bool Yes(string flag) => flag == "1" || flag == "True";

        // An order of the branch (open or not): Num, Miz, Garson, PrintCount, Closed, FlagPda, Takhfif, FireLevel
        object[] Order(long b, string factorNum) =>
            db.Row("select Num,Miz,Garson,PrintCount,Closed,FlagPda,Takhfif,FireLevel from Factor where Branch=@0 and Num=@1", b, Num(factorNum));
        object[] OpenOrder(long b, string factorNum) { var o = Order(b, factorNum); return o != null && L(o[4]) == 0 ? o : null; }
        string GarsonName(long b, object code) => S(db.Scalar("select Name from Garson where Branch=@0 and Code=@1", b, S(code)));

        // ---- branch, waiters, catalogue
        public bool IsWebServiceActive(string BranchCode) => BranchOk(Num(BranchCode));

        public void retGarson(string BranchCode, ref string[] Code1, ref string[] Name1, ref string[] Pass1, ref string[] DGroup,
            ref string[] AllGroup, ref string[] Tasfie, ref string BranchName, ref string ConnectionString, ref string LockServerIP,
            ref string WebServiceVersion)
        {
            long b = Num(BranchCode);
            var br = db.Row("select Name,ConnectionString,LockServerIP,WebServiceVersion from Branch where Code=@0", b);
            Code1 = Name1 = Pass1 = DGroup = AllGroup = Tasfie = null;
            BranchName = ConnectionString = LockServerIP = WebServiceVersion = null;
            if (br == null) return;
            var g = db.Rows("select Code,Name,Pass,DGroup,AllGroup,Tasfie from Garson where Branch=@0 order by rowid", b);
            Code1 = Col(g, 0); Name1 = Col(g, 1); Pass1 = Col(g, 2); DGroup = Col(g, 3); AllGroup = Col(g, 4); Tasfie = Col(g, 5);
            BranchName = S(br[0]); ConnectionString = S(br[1]); LockServerIP = S(br[2]); WebServiceVersion = S(br[3]);
        }

        public void retFoodType(string BranchCode, ref string IsEmpty, ref string[] Code1, ref string[] Name1)
        {
            var r = db.Rows("select Code,Name from FoodType where Branch=@0 order by Code", Num(BranchCode));
            IsEmpty = Empty(r); Code1 = Col(r, 0); Name1 = Col(r, 1);
        }

        public void retKalaToleed(string BranchCode, ref string IsEmpty, ref string[] FoodType, ref string[] Code1, ref string[] Name1,
            ref string[] Price1, ref string[] Print1, ref string[] KiuskFlag)
        {
            var r = db.Rows("select FoodType,Code,Name,Price,Print1,KiuskFlag from Kala where Branch=@0 order by FoodType,Code", Num(BranchCode));
            IsEmpty = Empty(r); FoodType = Col(r, 0); Code1 = Col(r, 1); Name1 = Col(r, 2); Price1 = Col(r, 3); Print1 = Col(r, 4); KiuskFlag = Col(r, 5);
        }

        public void retTozihat(ref string IsEmpty, ref string[] CodeGroup, ref string[] Code1, ref string[] Name1, ref string[] Price1)
        {
            var r = db.Rows("select CodeGroup,Code,Name,Price from Tozihat order by CodeGroup,Code");
            IsEmpty = Empty(r); CodeGroup = Col(r, 0); Code1 = Col(r, 1); Name1 = Col(r, 2); Price1 = Col(r, 3);
        }

        public void Customers(string BranchCode, ref string IsEmpty, ref string[] Code1, ref string[] Name1)
        {
            var r = db.Rows("select Code,Name from Customer where Branch=@0 order by Code", Num(BranchCode));
            IsEmpty = Empty(r); Code1 = Col(r, 0); Name1 = Col(r, 1);
        }

        public string reCustomerName(string BranchCode, string CusCode) =>
            S(db.Scalar("select Name from Customer where Branch=@0 and Code=@1", Num(BranchCode), (CusCode ?? "").Trim()));

        public void retKiuskFlag(string BranchCode, ref string IsEmpty, ref string[] Code1)
        {
            var r = db.Rows("select Code from Kala where Branch=@0 and KiuskFlag<>0 order by Code", Num(BranchCode));
            IsEmpty = Empty(r); Code1 = Col(r, 0);
        }

        public void TableFactors(string BranchCode, ref string IsEmpty, ref string VisiKeyPPC, ref string PdaNafarat, ref string PdaEditeFac,
            ref string ChangeAllGarson, ref string PrintMode, ref string FarsiName, ref string Tel, ref string Bijak, ref string PPCHeader,
            ref string PDAShowPrice, ref string PrintPSalon, ref string Maliat, ref string Price, ref string VahedChange,
            ref string NecessaryCustomer, ref string DotinQuantity, ref string HasCheckAmount, ref string IsOrderPrint)
        {
            var r = db.Row("select VisiKeyPPC,PdaNafarat,PdaEditeFac,ChangeAllGarson,PrintMode,FarsiName,Tel,Bijak,PPCHeader,PDAShowPrice," +
                "PrintPSalon,Maliat,Price,VahedChange,NecessaryCustomer,DotinQuantity,HasCheckAmount,IsOrderPrint from Service where Branch=@0",
                Num(BranchCode));
            IsEmpty = r == null ? "1" : "0";
            var v = r == null ? new string[18] : r.Select(S).ToArray();
            VisiKeyPPC = v[0]; PdaNafarat = v[1]; PdaEditeFac = v[2]; ChangeAllGarson = v[3]; PrintMode = v[4]; FarsiName = v[5];
            Tel = v[6]; Bijak = v[7]; PPCHeader = v[8]; PDAShowPrice = v[9]; PrintPSalon = v[10]; Maliat = v[11]; Price = v[12];
            VahedChange = v[13]; NecessaryCustomer = v[14]; DotinQuantity = v[15]; HasCheckAmount = v[16]; IsOrderPrint = v[17];
        }

        public byte[] SendLogo(string BranchCode)
        {
            var s = S(db.Scalar("select Logo from Branch where Code=@0", Num(BranchCode)));
            return s == "" ? null : Convert.FromBase64String(s);
        }

        // ---- halls and tables
        public void retPageMiz(string BranchCode, int PageList, string MizGroup, ref string IsEmpty, ref string[] MizGroupCode, ref string[] MizGroupName)
        {
            var r = PageList == 2
                ? db.Rows("select Code,Name from MizGroup where Branch=@0 and Code=@1", Num(BranchCode), Num(MizGroup))
                : db.Rows("select Code,Name from MizGroup where Branch=@0 order by Code", Num(BranchCode));
            IsEmpty = Empty(r); MizGroupCode = Col(r, 0); MizGroupName = Col(r, 1);
        }

        public void retTableGarson(string BranchCode, string MizGroup, ref string IsEmpty, ref string[] Name1, ref string[] GarsonName,
            ref string[] OPName, ref string[] CusName, ref string[] Tim, ref string[] FireLevel, ref int[] Code1, ref int[] CodeG,
            ref int[] FactorNum, ref string mcount)
        {
            var r = db.Rows("select m.Name, g.Name, o.Name, f.CusName, f.Tim, f.FireLevel, m.Code, m.MizGroup, ifnull(f.Num,0) from Miz m " +
                "left join Factor f on f.Branch=m.Branch and f.Miz=m.Code and f.Closed=0 " +
                "left join Garson g on g.Branch=m.Branch and g.Code=f.Garson left join Garson o on o.Branch=m.Branch and o.Code=f.OPGarson " +
                "where m.Branch=@0 and m.MizGroup=@1 order by m.Code", Num(BranchCode), Num(MizGroup));
            IsEmpty = Empty(r); Name1 = Col(r, 0); GarsonName = Col(r, 1); OPName = Col(r, 2); CusName = Col(r, 3); Tim = Col(r, 4);
            FireLevel = Col(r, 5);
            Code1 = r.Select(x => (int)L(x[6])).ToArray(); CodeG = r.Select(x => (int)L(x[7])).ToArray();
            FactorNum = r.Select(x => (int)L(x[8])).ToArray();
            mcount = FactorNum.Count(n => n == 0).ToString(Inv);
        }

        public string retMizName(string BranchCode, string TableNo) =>
            S(db.Scalar("select Name from Miz where Branch=@0 and Code=@1", Num(BranchCode), Num(TableNo)));

        public bool retMizReservation(string BranchCode, string TableNo) =>
            L(db.Scalar("select Reserved from Miz where Branch=@0 and Code=@1", Num(BranchCode), Num(TableNo))) != 0;

        // The free tables the waiter may move an order to: those of the waiter's hall group, or of all groups.
        public void retMiz(string BranchCode, string userId, ref string IsEmpty, ref string[] MizCode, ref string[] MizName)
        {
            long b = Num(BranchCode);
            var g = db.Row("select DGroup,AllGroup from Garson where Branch=@0 and Code=@1", b, (userId ?? "").Trim());
            var r = g == null ? new List<object[]>() : db.Rows("select Code,Name from Miz m where Branch=@0 and (@1 or MizGroup=@2) " +
                "and not exists(select 1 from Factor f where f.Branch=m.Branch and f.Miz=m.Code and f.Closed=0) order by Code",
                b, Yes(S(g[1])) ? 1 : 0, Num(S(g[0])));
            IsEmpty = Empty(r); MizCode = Col(r, 0); MizName = Col(r, 1);
        }

        // ---- orders
        public void IsNewFactor(string BranchCode, string TableNo, ref string FactorNumber, ref string Print1, ref string GName)
        {
            long b = Num(BranchCode);
            var o = db.Row("select Num,PrintCount,Garson from Factor where Branch=@0 and Miz=@1 and Closed=0", b, Num(TableNo));
            FactorNumber = o == null ? "No Factor" : S(o[0]);
            Print1 = o == null ? "0" : S(o[1]);
            GName = o == null ? "" : GarsonName(b, o[2]);
        }

        // "-1" no such open order (no invoice), "1" temporary order still being worked on, "2" final order: can be printed and settled.
        public string retFlagPdaFactor(string BranchCode, string FactorNum)
        {
            var o = OpenOrder(Num(BranchCode), FactorNum);
            return o == null ? "-1" : S(o[5]) == "3" ? "1" : "2";
        }

        public string firstFire(string BranchCode, string FactorNum)
        {
            long b = Num(BranchCode);
            var o = OpenOrder(b, FactorNum);
            if (o == null) return "فاکتور " + FactorNum + " پیدا نشد";
            long level = L(o[7]) + 1;
            db.Exec("update Factor set FireLevel=@0 where Num=@1", level, L(o[0]));
            return "دستور پخت مرحله " + level + " فاکتور " + S(o[0]) + " به آشپزخانه ارسال شد";
        }

        // The lines of an order: Code, Name, Ted, Price, Pr, CodeT, NameT, PriceT, FoodType
        List<object[]> Lines(long b, long num) => db.Rows("select l.Code, k.Name, l.Ted, l.Price, l.Pr, l.CodeT, l.NameT, l.PriceT, k.FoodType " +
            "from FactorLine l left join Kala k on k.Branch=@0 and k.Code=l.Code where l.Factor=@1 order by l.Row", b, num);

        static long Pct(long amount, string percent) { double p = Qty(percent); return double.IsNaN(p) || p < 0 ? 0 : (long)Math.Round(amount * p / 100); }

        static long LineTotal(object[] l) => (long)Math.Round((L(l[3]) + L(l[7])) * Convert.ToDouble(l[2], Inv));

        // The bill: sum of the lines, service and discount on it (percent), tax on the rest, total.
        long[] Bill(long b, object[] order, List<object[]> lines)
        {
            long sum = lines.Sum(LineTotal);
            long service = Pct(sum, Setting(b, "Price")), discount = Pct(sum, S(order[6]));
            long tax = Pct(sum + service - discount, Setting(b, "Maliat"));
            return new[] { sum, service, discount, tax, sum + service - discount + tax };
        }

        public void retFactors(string BranchCode, string FactorNum, ref string IsEmpty, ref string Nafarat, ref string CusCode, ref string CusName,
            ref string Mobile, ref string RecordId, ref string TotalPrice, ref string Takhfif, ref string FlagPda, ref string[] Code1,
            ref string[] Name1, ref string[] Ted, ref string[] Price, ref string[] Pr, ref string[] CodeT, ref string[] NameT,
            ref string[] PriceT, ref string[] FoodType)
        {
            long b = Num(BranchCode);
            var o = Order(b, FactorNum);
            var h = o == null ? null : db.Row("select Nafarat,CusCode,CusName,Mobile,ifnull(RecordId,Num) from Factor where Num=@0", L(o[0]));
            var r = o == null ? new List<object[]>() : Lines(b, L(o[0]));
            IsEmpty = Empty(r);
            Nafarat = S(h?[0]); CusCode = S(h?[1]); CusName = S(h?[2]); Mobile = S(h?[3]); RecordId = S(h?[4]);
            TotalPrice = o == null ? "0" : Bill(b, o, r)[4].ToString(Inv);
            Takhfif = o == null ? "0" : S(o[6]); FlagPda = o == null ? "" : S(o[5]);
            Code1 = Col(r, 0); Name1 = Col(r, 1); Ted = Col(r, 2); Price = Col(r, 3); Pr = Col(r, 4); CodeT = Col(r, 5); NameT = Col(r, 6);
            PriceT = Col(r, 7); FoodType = Col(r, 8);
        }

        public void CheckAmountAll(string CompName, string BranchCode, string FactorNum, string[] Code, string[] Ted, ref string IsOk,
            ref string[] RetAmount, ref string[] RetName)
        {
            long b = Num(BranchCode);
            var amount = new List<string>();
            var name = new List<string>();
            IsOk = "0"; RetAmount = RetName = new string[0];
            if (!BranchOk(b) || Code == null || Ted == null || Code.Length != Ted.Length) return;
            var o = OpenOrder(b, FactorNum);
            var change = Change(b, o == null ? 0 : L(o[0]), Code, Ted);
            if (change == null) return;
            foreach (var c in change)
            {
                var k = db.Row("select Name,Stock from Kala where Branch=@0 and Code=@1", b, c.Key);
                double left = Convert.ToDouble(k[1], Inv) - c.Value;
                if (c.Value > 0 && left < 0) { amount.Add(F(left)); name.Add(S(k[0])); }
            }
            IsOk = "1"; RetAmount = amount.ToArray(); RetName = name.ToArray();
        }

        // Quantity asked per item code, net of the quantity already on order `num` (0 = new order). null: unknown item or bad quantity.
        Dictionary<long, double> Change(long b, long num, string[] code, string[] ted)
        {
            var d = new Dictionary<long, double>();
            for (int i = 0; i < code.Length; i++)
            {
                long c = Num(code[i]);
                double q = Qty(ted[i]);
                if (double.IsNaN(q) || q < 0 || db.Scalar("select 1 from Kala where Branch=@0 and Code=@1", b, c) == null) return null;
                d[c] = (d.TryGetValue(c, out var x) ? x : 0) + q;
            }
            foreach (var l in db.Rows("select Code,sum(Ted) from FactorLine where Factor=@0 group by Code", num))
                d[L(l[0])] = (d.TryGetValue(L(l[0]), out var x) ? x : 0) - Convert.ToDouble(l[1], Inv);
            return d;
        }

        static readonly Dictionary<string, string> SaveErrors = new Dictionary<string, string> {
            ["0"] = "خطا در عملیات", ["2"] = "شماره میز، مقداردهی نشده است", ["3"] = "فاکتور، قبلا چاپ شده است",
            ["4"] = "میز، قبلا اشغال شده است", ["5"] = "فاکتور، مقدار دهی نشده است", ["6"] = "فاکتور قبلا توسط کاربر دیگری باز شده است",
            ["7"] = "کالا یا تعداد نامعتبر است", ["8"] = "کالا موجودی ندارد" };

        // Result "1" with FacNo = the order number; else the error code (see SaveErrors; "8;;;name" = item out of stock).
        public string saveFactor(string BranchCode, int kd, string FactorNum, string TableNo, string userId, string CusCode, string Nafarat,
            string CusName, string Mobile, string SalaonRecordId, string Flag, string[] Code, string[] Ted, string[] NameT, string[] CodeT,
            string[] PriceT, string[] Pr, ref string FacNo, ref string ErrorMessage, ref int Status)
        {
            long no = 0;
            string r = Save(Num(BranchCode), kd, FactorNum, TableNo, (userId ?? "").Trim(), CusCode, Nafarat, CusName, Mobile, SalaonRecordId,
                Flag == "3" ? "3" : "1", Code ?? new string[0], Ted, NameT, CodeT, Pr, ref no);
            string code = r.Split(';')[0];
            FacNo = r == "1" ? no.ToString(Inv) : FactorNum ?? "";
            ErrorMessage = SaveErrors.TryGetValue(code, out var m) ? m : "";
            Status = int.Parse(code, Inv);
            return r;
        }

        string Save(long b, int kd, string factorNum, string tableNo, string user, string cusCode, string nafarat, string cusName, string mobile,
            string recordId, string flag, string[] code, string[] ted, string[] nameT, string[] codeT, string[] pr, ref long no)
        {
            if (!BranchOk(b) || db.Scalar("select 1 from Garson where Branch=@0 and Code=@1", b, user) == null) return "0";
            if (code.Length == 0) return "5";
            if (ted == null || ted.Length != code.Length) return "7";
            object table = null;
            if (!string.IsNullOrWhiteSpace(tableNo))
            {
                if (db.Scalar("select 1 from Miz where Branch=@0 and Code=@1", b, Num(tableNo)) == null) return "2";
                table = Num(tableNo);
            }
            else if (kd != -1) return "2";
            no = Num(factorNum);
            object[] o = null;
            if (no > 0)
            {
                o = Order(b, factorNum);
                if (o == null) return "0";
                if (L(o[4]) != 0 || L(o[3]) > 0) return "3";
                if (S(o[2]) != user && Setting(b, "ChangeAllGarson") == "0") return "6";
            }
            if (table != null && db.Scalar("select 1 from Factor where Branch=@0 and Miz=@1 and Closed=0 and Num<>@2", b, table, no) != null) return "4";
            var change = Change(b, o == null ? 0 : no, code, ted);
            if (change == null || ted.Any(t => Qty(t) <= 0)) return "7";
            foreach (var c in change.Where(c => c.Value > 0))
            {
                var k = db.Row("select Name,KiuskFlag from Kala where Branch=@0 and Code=@1", b, c.Key);
                if (L(k[1]) != 0) return "8;;;" + S(k[0]);
            }
            db.Exec("begin");
            try
            {
                if (o == null)
                {
                    db.Exec("insert into Factor(Branch,Garson,Tim) values(@0,@1,@2)", b, user, DateTime.Now.ToString("HH:mm", Inv));
                    no = L(db.Scalar("select last_insert_rowid()"));
                }
                db.Exec("update Factor set Miz=@1,OPGarson=@2,CusCode=@3,CusName=@4,Mobile=@5,Nafarat=@6,RecordId=@7,FlagPda=@8 where Num=@0",
                    no, table, user, cusCode ?? "", cusName ?? "", mobile ?? "", nafarat ?? "",
                    string.IsNullOrWhiteSpace(recordId) || recordId == "0" ? null : recordId, flag);
                foreach (var c in change) db.Exec("update Kala set Stock=Stock-@2 where Branch=@0 and Code=@1", b, c.Key, c.Value);
                db.Exec("delete from FactorLine where Factor=@0", no);
                for (int i = 0; i < code.Length; i++)
                {
                    long c = Num(code[i]);
                    string ct = At(codeT, i);
                    long notes = ct.Split(';').Where(x => x.Trim() != "")
                        .Sum(x => L(db.Scalar("select Price from Tozihat where Code=@0", Num(x))));
                    db.Exec("insert into FactorLine values(@0,@1,@2,@3,(select Price from Kala where Branch=@4 and Code=@2),@5,@6,@7,@8)",
                        no, i, c, Qty(ted[i]), b, flag == "1" ? F(Qty(ted[i])) : At(pr, i), ct, At(nameT, i), notes);
                }
                db.Exec("commit");
            }
            catch { db.Exec("rollback"); throw; }
            return "1";
        }

        static string At(string[] a, int i) => a != null && i < a.Length && a[i] != null ? a[i] : "";

        // ---- bill, print, settle
        public void retTablePrint(string BranchCode, string FactorNum, string userId, ref string IsEmpty, ref string MizNumber, ref string MizName,
            ref string NameG, ref string FactorPrice, ref string Service1, ref string Maliat, ref string Takh, ref string[] Code1,
            ref string[] Name1, ref string[] Ted, ref string[] SPrice, ref string[] Toz, ref string RialPrice)
        {
            int pay = 0;
            retDetailFactor(BranchCode, FactorNum, userId, 0, ref IsEmpty, ref MizNumber, ref MizName, ref NameG, ref FactorPrice, ref Service1,
                ref Maliat, ref Takh, ref Code1, ref Name1, ref Ted, ref SPrice, ref Toz, ref RialPrice, ref pay);
        }

        public void retDetailFactor(string BranchCode, string FactorNum, string userId, int PaymentCode, ref string IsEmpty, ref string MizNumber,
            ref string MizName, ref string NameG, ref string FactorPrice, ref string Service1, ref string Maliat, ref string Takh,
            ref string[] Code1, ref string[] Name1, ref string[] Ted, ref string[] SPrice, ref string[] Toz, ref string RialPrice,
            ref int PaymentName)
        {
            long b = Num(BranchCode);
            var o = Order(b, FactorNum);
            var r = o == null ? new List<object[]>() : Lines(b, L(o[0]));
            PaymentName = PaymentCode;
            IsEmpty = o == null ? "1" : "0";
            Code1 = Col(r, 0); Name1 = Col(r, 1); Ted = Col(r, 2); SPrice = r.Select(l => LineTotal(l).ToString(Inv)).ToArray(); Toz = Col(r, 6);
            if (o == null) { MizNumber = MizName = NameG = FactorPrice = Service1 = Maliat = Takh = RialPrice = null; return; }
            var bill = Bill(b, o, r);
            MizNumber = S(o[1]); MizName = o[1] == null ? "" : retMizName(BranchCode, S(o[1])); NameG = GarsonName(b, o[2]);
            FactorPrice = bill[4].ToString(Inv); Service1 = bill[1].ToString(Inv); Takh = bill[2].ToString(Inv);
            Maliat = bill[3].ToString(Inv); RialPrice = bill[4].ToString(Inv);
        }

        public void setPrintTable(string BranchCode, string FactorNum, ref string result)
        {
            var o = OpenOrder(Num(BranchCode), FactorNum);
            if (o != null) db.Exec("update Factor set PrintCount=PrintCount+1 where Num=@0", L(o[0]));
            result = o == null ? "0" : "1";
        }

        public bool setTasfie(string BranchCode, string FactorNum, string userName, int PaymentCode)
        {
            var o = OpenOrder(Num(BranchCode), FactorNum);
            if (o == null) return false;
            db.Exec("update Factor set Closed=1,ClosedBy=@1,PaymentCode=@2 where Num=@0", L(o[0]), userName ?? "", PaymentCode);
            return true;
        }

        public string setPosTasfie(string BranchCode, string FactorNum)
        {
            long b = Num(BranchCode);
            var o = OpenOrder(b, FactorNum);
            return o == null ? "-1" : Bill(b, o, Lines(b, L(o[0])))[4].ToString(Inv);
        }

        public bool savePriceFactor(string BranchCode, string FactorNum, string Price, string PosCode, string TraceNo, string CardNo,
            string Description, string MerchantId, string TerminalId)
        {
            long b = Num(BranchCode);
            var o = Order(b, FactorNum);
            if (o == null) return false;
            db.Exec("insert into Payment values(@0,@1,@2,@3,@4,@5,@6,@7,@8,@9)", b, L(o[0]), Price, PosCode, TraceNo, CardNo, Description,
                MerchantId, TerminalId, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", Inv));
            return true;
        }
    }
}
