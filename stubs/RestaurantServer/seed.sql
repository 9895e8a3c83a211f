-- Seed of the replacement of the restaurant's SOAP service: run once on a new data file.
-- Plain SQL: tests may change any row with an UPDATE on the data file.

CREATE TABLE Branch(Code INTEGER PRIMARY KEY, Name TEXT, ConnectionString TEXT, LockServerIP TEXT, WebServiceVersion TEXT, Logo TEXT);
-- waiters: Pass in plain text (the app checks it itself); AllGroup '1' = may use every hall group; Tasfie 'IXNOVO' = may settle
CREATE TABLE Garson(Branch INTEGER, Code TEXT, Name TEXT, Pass TEXT, DGroup TEXT, AllGroup TEXT, Tasfie TEXT);
CREATE TABLE MizGroup(Branch INTEGER, Code INTEGER, Name TEXT);
CREATE TABLE Miz(Branch INTEGER, Code INTEGER, Name TEXT, MizGroup INTEGER, Reserved INTEGER DEFAULT 0);
CREATE TABLE FoodType(Branch INTEGER, Code INTEGER, Name TEXT);
-- KiuskFlag 1 = out of stock; Stock = amount on hand
CREATE TABLE Kala(Branch INTEGER, Code INTEGER, Name TEXT, FoodType INTEGER, Price INTEGER, Print1 INTEGER, KiuskFlag INTEGER, Stock REAL);
CREATE TABLE Tozihat(CodeGroup INTEGER, Code INTEGER, Name TEXT, Price INTEGER);
CREATE TABLE Customer(Branch INTEGER, Code TEXT, Name TEXT);
-- the one row of service settings per branch; Maliat = tax %, Price = service %
CREATE TABLE Service(Branch INTEGER, VisiKeyPPC TEXT, PdaNafarat TEXT, PdaEditeFac TEXT, ChangeAllGarson TEXT, PrintMode TEXT,
  FarsiName TEXT, Tel TEXT, Bijak TEXT, PPCHeader TEXT, PDAShowPrice TEXT, PrintPSalon TEXT, Maliat TEXT, Price TEXT,
  VahedChange TEXT, NecessaryCustomer TEXT, DotinQuantity TEXT, HasCheckAmount TEXT, IsOrderPrint TEXT);
-- orders: Miz NULL for a counter order; FlagPda '1' final, '3' temporary; Takhfif = discount %; Closed 1 = settled
CREATE TABLE Factor(Num INTEGER PRIMARY KEY AUTOINCREMENT, Branch INTEGER, Miz INTEGER, Garson TEXT, OPGarson TEXT,
  CusCode TEXT, CusName TEXT, Mobile TEXT, Nafarat TEXT, RecordId TEXT, FlagPda TEXT, Takhfif INTEGER DEFAULT 0,
  FireLevel INTEGER DEFAULT 0, PrintCount INTEGER DEFAULT 0, Tim TEXT, Closed INTEGER DEFAULT 0, ClosedBy TEXT, PaymentCode INTEGER);
-- Price = unit price, PriceT = price of the notes per unit, Pr = quantity sent to the kitchen
CREATE TABLE FactorLine(Factor INTEGER, Row INTEGER, Code INTEGER, Ted REAL, Price INTEGER, Pr TEXT, CodeT TEXT, NameT TEXT, PriceT INTEGER);
CREATE TABLE Payment(Branch INTEGER, Factor INTEGER, Price TEXT, PosCode TEXT, TraceNo TEXT, CardNo TEXT, Description TEXT,
  MerchantId TEXT, TerminalId TEXT, Tim TEXT);

INSERT INTO Branch VALUES(1, 'شعبه مرکزی', 'Data Source=restaurant-server.db3', '127.0.0.1', '1.0',
  'iVBORw0KGgoAAAANSUhEUgAAAAgAAAAICAIAAABLbSncAAAAD0lEQVR42mP4jwMwDC0JALoev0GJ6La7AAAAAElFTkSuQmCC');

INSERT INTO Garson VALUES(1, '101', 'علی رضایی', '1234', '1', '1', 'IXNOVO');
INSERT INTO Garson VALUES(1, '102', 'مریم احمدی', '1111', '2', '0', '0');
INSERT INTO Garson VALUES(1, '103', 'حسن کریمی', '2222', '1', '0', '0');

INSERT INTO MizGroup VALUES(1, 1, 'سالن اصلی');
INSERT INTO MizGroup VALUES(1, 2, 'تراس');
INSERT INTO MizGroup VALUES(1, 3, 'سالن VIP');

INSERT INTO Miz(Branch, Code, Name, MizGroup) VALUES(1, 1, 'میز 1', 1), (1, 2, 'میز 2', 1), (1, 3, 'میز 3', 1),
  (1, 4, 'میز 4', 1), (1, 5, 'میز 5', 1), (1, 6, 'میز 6', 1),
  (1, 7, 'میز 7', 2), (1, 8, 'میز 8', 2), (1, 9, 'میز 9', 2), (1, 10, 'میز 10', 2),
  (1, 11, 'میز 11', 3);
INSERT INTO Miz VALUES(1, 12, 'میز 12', 3, 1);

INSERT INTO FoodType VALUES(1, 1, 'غذای اصلی'), (1, 2, 'نوشیدنی'), (1, 3, 'دسر');

INSERT INTO Kala VALUES(1, 101, 'چلو کباب کوبیده', 1, 450000, 1, 0, 50);
INSERT INTO Kala VALUES(1, 102, 'جوجه کباب', 1, 520000, 1, 0, 40);
INSERT INTO Kala VALUES(1, 103, 'قورمه سبزی', 1, 380000, 1, 0, 2);
INSERT INTO Kala VALUES(1, 104, 'زرشک پلو با مرغ', 1, 420000, 1, 0, 30);
INSERT INTO Kala VALUES(1, 201, 'دوغ', 2, 60000, 0, 0, 100);
INSERT INTO Kala VALUES(1, 202, 'نوشابه', 2, 50000, 0, 0, 100);
INSERT INTO Kala VALUES(1, 203, 'آب معدنی', 2, 30000, 0, 1, 0);
INSERT INTO Kala VALUES(1, 301, 'بستنی سنتی', 3, 150000, 1, 0, 20);
INSERT INTO Kala VALUES(1, 302, 'فالوده', 3, 120000, 1, 0, 15);

INSERT INTO Tozihat VALUES(1, 1, 'بدون پیاز', 0), (1, 2, 'نان اضافه', 20000), (1, 3, 'کم نمک', 0),
  (2, 4, 'با یخ', 0), (2, 5, 'بدون یخ', 0), (3, 6, 'با شکلات', 30000);

INSERT INTO Customer VALUES(1, '1001', 'رضا محمدی'), (1, '1002', 'سارا حسینی'), (1, '1003', 'شرکت آلفا');

INSERT INTO Service VALUES(1, '0', '0', '0', '1', '1', 'رستوران نمونه', '021-12345678', '1', 'رستوران نمونه', '1', '1',
  '9', '10', 'R', '0', '0', '1', 'True');
