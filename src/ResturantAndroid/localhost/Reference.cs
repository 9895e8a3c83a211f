namespace ResturantAndroid.localhost {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IRestrurantDBbinding", Namespace="urn:RestrurantDBIntf-IRestrurantDB")]
    public partial class IRestrurantDBservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CheckAmountAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback CustomersOperationCompleted;
        
        private System.Threading.SendOrPostCallback firstFireOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsNewFactorOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsWebServiceActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback reCustomerNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback retDetailFactorOperationCompleted;
        
        private System.Threading.SendOrPostCallback retFactorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback retFlagPdaFactorOperationCompleted;
        
        private System.Threading.SendOrPostCallback retFoodTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback retGarsonOperationCompleted;
        
        private System.Threading.SendOrPostCallback retKalaToleedOperationCompleted;
        
        private System.Threading.SendOrPostCallback retKiuskFlagOperationCompleted;
        
        private System.Threading.SendOrPostCallback retMizOperationCompleted;
        
        private System.Threading.SendOrPostCallback retMizNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback retMizReservationOperationCompleted;
        
        private System.Threading.SendOrPostCallback retPageMizOperationCompleted;
        
        private System.Threading.SendOrPostCallback retTableGarsonOperationCompleted;
        
        private System.Threading.SendOrPostCallback retTablePrintOperationCompleted;
        
        private System.Threading.SendOrPostCallback retTozihatOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveFactorOperationCompleted;
        
        private System.Threading.SendOrPostCallback savePriceFactorOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendLogoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setPosTasfieOperationCompleted;
        
        private System.Threading.SendOrPostCallback setPrintTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback setTasfieOperationCompleted;
        
        private System.Threading.SendOrPostCallback TableFactorsOperationCompleted;
        
        /// <remarks/>
        public IRestrurantDBservice() {
            this.Url = "http://localhost:8070/ResturantSaopWSDll.dll/soap/IRestrurantDB";
        }
        
        /// <remarks/>
        public event CheckAmountAllCompletedEventHandler CheckAmountAllCompleted;
        
        /// <remarks/>
        public event CustomersCompletedEventHandler CustomersCompleted;
        
        /// <remarks/>
        public event firstFireCompletedEventHandler firstFireCompleted;
        
        /// <remarks/>
        public event IsNewFactorCompletedEventHandler IsNewFactorCompleted;
        
        /// <remarks/>
        public event IsWebServiceActiveCompletedEventHandler IsWebServiceActiveCompleted;
        
        /// <remarks/>
        public event reCustomerNameCompletedEventHandler reCustomerNameCompleted;
        
        /// <remarks/>
        public event retDetailFactorCompletedEventHandler retDetailFactorCompleted;
        
        /// <remarks/>
        public event retFactorsCompletedEventHandler retFactorsCompleted;
        
        /// <remarks/>
        public event retFlagPdaFactorCompletedEventHandler retFlagPdaFactorCompleted;
        
        /// <remarks/>
        public event retFoodTypeCompletedEventHandler retFoodTypeCompleted;
        
        /// <remarks/>
        public event retGarsonCompletedEventHandler retGarsonCompleted;
        
        /// <remarks/>
        public event retKalaToleedCompletedEventHandler retKalaToleedCompleted;
        
        /// <remarks/>
        public event retKiuskFlagCompletedEventHandler retKiuskFlagCompleted;
        
        /// <remarks/>
        public event retMizCompletedEventHandler retMizCompleted;
        
        /// <remarks/>
        public event retMizNameCompletedEventHandler retMizNameCompleted;
        
        /// <remarks/>
        public event retMizReservationCompletedEventHandler retMizReservationCompleted;
        
        /// <remarks/>
        public event retPageMizCompletedEventHandler retPageMizCompleted;
        
        /// <remarks/>
        public event retTableGarsonCompletedEventHandler retTableGarsonCompleted;
        
        /// <remarks/>
        public event retTablePrintCompletedEventHandler retTablePrintCompleted;
        
        /// <remarks/>
        public event retTozihatCompletedEventHandler retTozihatCompleted;
        
        /// <remarks/>
        public event saveFactorCompletedEventHandler saveFactorCompleted;
        
        /// <remarks/>
        public event savePriceFactorCompletedEventHandler savePriceFactorCompleted;
        
        /// <remarks/>
        public event SendLogoCompletedEventHandler SendLogoCompleted;
        
        /// <remarks/>
        public event setPosTasfieCompletedEventHandler setPosTasfieCompleted;
        
        /// <remarks/>
        public event setPrintTableCompletedEventHandler setPrintTableCompleted;
        
        /// <remarks/>
        public event setTasfieCompletedEventHandler setTasfieCompleted;
        
        /// <remarks/>
        public event TableFactorsCompletedEventHandler TableFactorsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#CheckAmountAll", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckAmountAll(string CompName, string BranchCode, string FactorNum, string[] Code, string[] Ted, ref string IsOk, ref string[] RetAmount, ref string[] RetName) {
            object[] results = this.Invoke("CheckAmountAll", new object[] {
                        CompName,
                        BranchCode,
                        FactorNum,
                        Code,
                        Ted,
                        IsOk,
                        RetAmount,
                        RetName});
            IsOk = ((string)(results[0]));
            RetAmount = ((string[])(results[1]));
            RetName = ((string[])(results[2]));
        }
        
        /// <remarks/>
        public void CheckAmountAllAsync(string CompName, string BranchCode, string FactorNum, string[] Code, string[] Ted, string IsOk, string[] RetAmount, string[] RetName) {
            this.CheckAmountAllAsync(CompName, BranchCode, FactorNum, Code, Ted, IsOk, RetAmount, RetName, null);
        }
        
        /// <remarks/>
        public void CheckAmountAllAsync(string CompName, string BranchCode, string FactorNum, string[] Code, string[] Ted, string IsOk, string[] RetAmount, string[] RetName, object userState) {
            if ((this.CheckAmountAllOperationCompleted == null)) {
                this.CheckAmountAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckAmountAllOperationCompleted);
            }
            this.InvokeAsync("CheckAmountAll", new object[] {
                        CompName,
                        BranchCode,
                        FactorNum,
                        Code,
                        Ted,
                        IsOk,
                        RetAmount,
                        RetName}, this.CheckAmountAllOperationCompleted, userState);
        }
        
        private void OnCheckAmountAllOperationCompleted(object arg) {
            if ((this.CheckAmountAllCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckAmountAllCompleted(this, new CheckAmountAllCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#Customers", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Customers(string BranchCode, ref string IsEmpty, ref string[] Code1, ref string[] Name1) {
            object[] results = this.Invoke("Customers", new object[] {
                        BranchCode,
                        IsEmpty,
                        Code1,
                        Name1});
            IsEmpty = ((string)(results[0]));
            Code1 = ((string[])(results[1]));
            Name1 = ((string[])(results[2]));
        }
        
        /// <remarks/>
        public void CustomersAsync(string BranchCode, string IsEmpty, string[] Code1, string[] Name1) {
            this.CustomersAsync(BranchCode, IsEmpty, Code1, Name1, null);
        }
        
        /// <remarks/>
        public void CustomersAsync(string BranchCode, string IsEmpty, string[] Code1, string[] Name1, object userState) {
            if ((this.CustomersOperationCompleted == null)) {
                this.CustomersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCustomersOperationCompleted);
            }
            this.InvokeAsync("Customers", new object[] {
                        BranchCode,
                        IsEmpty,
                        Code1,
                        Name1}, this.CustomersOperationCompleted, userState);
        }
        
        private void OnCustomersOperationCompleted(object arg) {
            if ((this.CustomersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CustomersCompleted(this, new CustomersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#firstFire", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string firstFire(string BranchCode, string FactorNum) {
            object[] results = this.Invoke("firstFire", new object[] {
                        BranchCode,
                        FactorNum});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void firstFireAsync(string BranchCode, string FactorNum) {
            this.firstFireAsync(BranchCode, FactorNum, null);
        }
        
        /// <remarks/>
        public void firstFireAsync(string BranchCode, string FactorNum, object userState) {
            if ((this.firstFireOperationCompleted == null)) {
                this.firstFireOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfirstFireOperationCompleted);
            }
            this.InvokeAsync("firstFire", new object[] {
                        BranchCode,
                        FactorNum}, this.firstFireOperationCompleted, userState);
        }
        
        private void OnfirstFireOperationCompleted(object arg) {
            if ((this.firstFireCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.firstFireCompleted(this, new firstFireCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#IsNewFactor", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void IsNewFactor(string BranchCode, string TableNo, ref string FactorNumber, ref string Print1, ref string GName) {
            object[] results = this.Invoke("IsNewFactor", new object[] {
                        BranchCode,
                        TableNo,
                        FactorNumber,
                        Print1,
                        GName});
            FactorNumber = ((string)(results[0]));
            Print1 = ((string)(results[1]));
            GName = ((string)(results[2]));
        }
        
        /// <remarks/>
        public void IsNewFactorAsync(string BranchCode, string TableNo, string FactorNumber, string Print1, string GName) {
            this.IsNewFactorAsync(BranchCode, TableNo, FactorNumber, Print1, GName, null);
        }
        
        /// <remarks/>
        public void IsNewFactorAsync(string BranchCode, string TableNo, string FactorNumber, string Print1, string GName, object userState) {
            if ((this.IsNewFactorOperationCompleted == null)) {
                this.IsNewFactorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsNewFactorOperationCompleted);
            }
            this.InvokeAsync("IsNewFactor", new object[] {
                        BranchCode,
                        TableNo,
                        FactorNumber,
                        Print1,
                        GName}, this.IsNewFactorOperationCompleted, userState);
        }
        
        private void OnIsNewFactorOperationCompleted(object arg) {
            if ((this.IsNewFactorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsNewFactorCompleted(this, new IsNewFactorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#IsWebServiceActive", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsWebServiceActive(string BranchCode) {
            object[] results = this.Invoke("IsWebServiceActive", new object[] {
                        BranchCode});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsWebServiceActiveAsync(string BranchCode) {
            this.IsWebServiceActiveAsync(BranchCode, null);
        }
        
        /// <remarks/>
        public void IsWebServiceActiveAsync(string BranchCode, object userState) {
            if ((this.IsWebServiceActiveOperationCompleted == null)) {
                this.IsWebServiceActiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsWebServiceActiveOperationCompleted);
            }
            this.InvokeAsync("IsWebServiceActive", new object[] {
                        BranchCode}, this.IsWebServiceActiveOperationCompleted, userState);
        }
        
        private void OnIsWebServiceActiveOperationCompleted(object arg) {
            if ((this.IsWebServiceActiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsWebServiceActiveCompleted(this, new IsWebServiceActiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#reCustomerName", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string reCustomerName(string BranchCode, string CusCode) {
            object[] results = this.Invoke("reCustomerName", new object[] {
                        BranchCode,
                        CusCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void reCustomerNameAsync(string BranchCode, string CusCode) {
            this.reCustomerNameAsync(BranchCode, CusCode, null);
        }
        
        /// <remarks/>
        public void reCustomerNameAsync(string BranchCode, string CusCode, object userState) {
            if ((this.reCustomerNameOperationCompleted == null)) {
                this.reCustomerNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreCustomerNameOperationCompleted);
            }
            this.InvokeAsync("reCustomerName", new object[] {
                        BranchCode,
                        CusCode}, this.reCustomerNameOperationCompleted, userState);
        }
        
        private void OnreCustomerNameOperationCompleted(object arg) {
            if ((this.reCustomerNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.reCustomerNameCompleted(this, new reCustomerNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retDetailFactor", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retDetailFactor(string BranchCode, string FactorNum, string userId, int PaymentCode, ref string IsEmpty, ref string MizNumber, ref string MizName, ref string NameG, ref string FactorPrice, ref string Service1, ref string Maliat, ref string Takh, ref string[] Code1, ref string[] Name1, ref string[] Ted, ref string[] SPrice, ref string[] Toz, ref string RialPrice, ref int PaymentName) {
            object[] results = this.Invoke("retDetailFactor", new object[] {
                        BranchCode,
                        FactorNum,
                        userId,
                        PaymentCode,
                        IsEmpty,
                        MizNumber,
                        MizName,
                        NameG,
                        FactorPrice,
                        Service1,
                        Maliat,
                        Takh,
                        Code1,
                        Name1,
                        Ted,
                        SPrice,
                        Toz,
                        RialPrice,
                        PaymentName});
            IsEmpty = ((string)(results[0]));
            MizNumber = ((string)(results[1]));
            MizName = ((string)(results[2]));
            NameG = ((string)(results[3]));
            FactorPrice = ((string)(results[4]));
            Service1 = ((string)(results[5]));
            Maliat = ((string)(results[6]));
            Takh = ((string)(results[7]));
            Code1 = ((string[])(results[8]));
            Name1 = ((string[])(results[9]));
            Ted = ((string[])(results[10]));
            SPrice = ((string[])(results[11]));
            Toz = ((string[])(results[12]));
            RialPrice = ((string)(results[13]));
            PaymentName = ((int)(results[14]));
        }
        
        /// <remarks/>
        public void retDetailFactorAsync(string BranchCode, string FactorNum, string userId, int PaymentCode, string IsEmpty, string MizNumber, string MizName, string NameG, string FactorPrice, string Service1, string Maliat, string Takh, string[] Code1, string[] Name1, string[] Ted, string[] SPrice, string[] Toz, string RialPrice, int PaymentName) {
            this.retDetailFactorAsync(BranchCode, FactorNum, userId, PaymentCode, IsEmpty, MizNumber, MizName, NameG, FactorPrice, Service1, Maliat, Takh, Code1, Name1, Ted, SPrice, Toz, RialPrice, PaymentName, null);
        }
        
        /// <remarks/>
        public void retDetailFactorAsync(string BranchCode, string FactorNum, string userId, int PaymentCode, string IsEmpty, string MizNumber, string MizName, string NameG, string FactorPrice, string Service1, string Maliat, string Takh, string[] Code1, string[] Name1, string[] Ted, string[] SPrice, string[] Toz, string RialPrice, int PaymentName, object userState) {
            if ((this.retDetailFactorOperationCompleted == null)) {
                this.retDetailFactorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretDetailFactorOperationCompleted);
            }
            this.InvokeAsync("retDetailFactor", new object[] {
                        BranchCode,
                        FactorNum,
                        userId,
                        PaymentCode,
                        IsEmpty,
                        MizNumber,
                        MizName,
                        NameG,
                        FactorPrice,
                        Service1,
                        Maliat,
                        Takh,
                        Code1,
                        Name1,
                        Ted,
                        SPrice,
                        Toz,
                        RialPrice,
                        PaymentName}, this.retDetailFactorOperationCompleted, userState);
        }
        
        private void OnretDetailFactorOperationCompleted(object arg) {
            if ((this.retDetailFactorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retDetailFactorCompleted(this, new retDetailFactorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retFactors", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retFactors(string BranchCode, string FactorNum, ref string IsEmpty, ref string Nafarat, ref string CusCode, ref string CusName, ref string Mobile, ref string RecordId, ref string TotalPrice, ref string Takhfif, ref string FlagPda, ref string[] Code1, ref string[] Name1, ref string[] Ted, ref string[] Price, ref string[] Pr, ref string[] CodeT, ref string[] NameT, ref string[] PriceT, ref string[] FoodType) {
            object[] results = this.Invoke("retFactors", new object[] {
                        BranchCode,
                        FactorNum,
                        IsEmpty,
                        Nafarat,
                        CusCode,
                        CusName,
                        Mobile,
                        RecordId,
                        TotalPrice,
                        Takhfif,
                        FlagPda,
                        Code1,
                        Name1,
                        Ted,
                        Price,
                        Pr,
                        CodeT,
                        NameT,
                        PriceT,
                        FoodType});
            IsEmpty = ((string)(results[0]));
            Nafarat = ((string)(results[1]));
            CusCode = ((string)(results[2]));
            CusName = ((string)(results[3]));
            Mobile = ((string)(results[4]));
            RecordId = ((string)(results[5]));
            TotalPrice = ((string)(results[6]));
            Takhfif = ((string)(results[7]));
            FlagPda = ((string)(results[8]));
            Code1 = ((string[])(results[9]));
            Name1 = ((string[])(results[10]));
            Ted = ((string[])(results[11]));
            Price = ((string[])(results[12]));
            Pr = ((string[])(results[13]));
            CodeT = ((string[])(results[14]));
            NameT = ((string[])(results[15]));
            PriceT = ((string[])(results[16]));
            FoodType = ((string[])(results[17]));
        }
        
        /// <remarks/>
        public void retFactorsAsync(string BranchCode, string FactorNum, string IsEmpty, string Nafarat, string CusCode, string CusName, string Mobile, string RecordId, string TotalPrice, string Takhfif, string FlagPda, string[] Code1, string[] Name1, string[] Ted, string[] Price, string[] Pr, string[] CodeT, string[] NameT, string[] PriceT, string[] FoodType) {
            this.retFactorsAsync(BranchCode, FactorNum, IsEmpty, Nafarat, CusCode, CusName, Mobile, RecordId, TotalPrice, Takhfif, FlagPda, Code1, Name1, Ted, Price, Pr, CodeT, NameT, PriceT, FoodType, null);
        }
        
        /// <remarks/>
        public void retFactorsAsync(string BranchCode, string FactorNum, string IsEmpty, string Nafarat, string CusCode, string CusName, string Mobile, string RecordId, string TotalPrice, string Takhfif, string FlagPda, string[] Code1, string[] Name1, string[] Ted, string[] Price, string[] Pr, string[] CodeT, string[] NameT, string[] PriceT, string[] FoodType, object userState) {
            if ((this.retFactorsOperationCompleted == null)) {
                this.retFactorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretFactorsOperationCompleted);
            }
            this.InvokeAsync("retFactors", new object[] {
                        BranchCode,
                        FactorNum,
                        IsEmpty,
                        Nafarat,
                        CusCode,
                        CusName,
                        Mobile,
                        RecordId,
                        TotalPrice,
                        Takhfif,
                        FlagPda,
                        Code1,
                        Name1,
                        Ted,
                        Price,
                        Pr,
                        CodeT,
                        NameT,
                        PriceT,
                        FoodType}, this.retFactorsOperationCompleted, userState);
        }
        
        private void OnretFactorsOperationCompleted(object arg) {
            if ((this.retFactorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retFactorsCompleted(this, new retFactorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retFlagPdaFactor", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string retFlagPdaFactor(string BranchCode, string FactorNum) {
            object[] results = this.Invoke("retFlagPdaFactor", new object[] {
                        BranchCode,
                        FactorNum});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void retFlagPdaFactorAsync(string BranchCode, string FactorNum) {
            this.retFlagPdaFactorAsync(BranchCode, FactorNum, null);
        }
        
        /// <remarks/>
        public void retFlagPdaFactorAsync(string BranchCode, string FactorNum, object userState) {
            if ((this.retFlagPdaFactorOperationCompleted == null)) {
                this.retFlagPdaFactorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretFlagPdaFactorOperationCompleted);
            }
            this.InvokeAsync("retFlagPdaFactor", new object[] {
                        BranchCode,
                        FactorNum}, this.retFlagPdaFactorOperationCompleted, userState);
        }
        
        private void OnretFlagPdaFactorOperationCompleted(object arg) {
            if ((this.retFlagPdaFactorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retFlagPdaFactorCompleted(this, new retFlagPdaFactorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retFoodType", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retFoodType(string BranchCode, ref string IsEmpty, ref string[] Code1, ref string[] Name1) {
            object[] results = this.Invoke("retFoodType", new object[] {
                        BranchCode,
                        IsEmpty,
                        Code1,
                        Name1});
            IsEmpty = ((string)(results[0]));
            Code1 = ((string[])(results[1]));
            Name1 = ((string[])(results[2]));
        }
        
        /// <remarks/>
        public void retFoodTypeAsync(string BranchCode, string IsEmpty, string[] Code1, string[] Name1) {
            this.retFoodTypeAsync(BranchCode, IsEmpty, Code1, Name1, null);
        }
        
        /// <remarks/>
        public void retFoodTypeAsync(string BranchCode, string IsEmpty, string[] Code1, string[] Name1, object userState) {
            if ((this.retFoodTypeOperationCompleted == null)) {
                this.retFoodTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretFoodTypeOperationCompleted);
            }
            this.InvokeAsync("retFoodType", new object[] {
                        BranchCode,
                        IsEmpty,
                        Code1,
                        Name1}, this.retFoodTypeOperationCompleted, userState);
        }
        
        private void OnretFoodTypeOperationCompleted(object arg) {
            if ((this.retFoodTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retFoodTypeCompleted(this, new retFoodTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retGarson", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retGarson(string BranchCode, ref string[] Code1, ref string[] Name1, ref string[] Pass1, ref string[] DGroup, ref string[] AllGroup, ref string[] Tasfie, ref string BranchName, ref string ConnectionString, ref string LockServerIP, ref string WebServiceVersion) {
            object[] results = this.Invoke("retGarson", new object[] {
                        BranchCode,
                        Code1,
                        Name1,
                        Pass1,
                        DGroup,
                        AllGroup,
                        Tasfie,
                        BranchName,
                        ConnectionString,
                        LockServerIP,
                        WebServiceVersion});
            Code1 = ((string[])(results[0]));
            Name1 = ((string[])(results[1]));
            Pass1 = ((string[])(results[2]));
            DGroup = ((string[])(results[3]));
            AllGroup = ((string[])(results[4]));
            Tasfie = ((string[])(results[5]));
            BranchName = ((string)(results[6]));
            ConnectionString = ((string)(results[7]));
            LockServerIP = ((string)(results[8]));
            WebServiceVersion = ((string)(results[9]));
        }
        
        /// <remarks/>
        public void retGarsonAsync(string BranchCode, string[] Code1, string[] Name1, string[] Pass1, string[] DGroup, string[] AllGroup, string[] Tasfie, string BranchName, string ConnectionString, string LockServerIP, string WebServiceVersion) {
            this.retGarsonAsync(BranchCode, Code1, Name1, Pass1, DGroup, AllGroup, Tasfie, BranchName, ConnectionString, LockServerIP, WebServiceVersion, null);
        }
        
        /// <remarks/>
        public void retGarsonAsync(string BranchCode, string[] Code1, string[] Name1, string[] Pass1, string[] DGroup, string[] AllGroup, string[] Tasfie, string BranchName, string ConnectionString, string LockServerIP, string WebServiceVersion, object userState) {
            if ((this.retGarsonOperationCompleted == null)) {
                this.retGarsonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretGarsonOperationCompleted);
            }
            this.InvokeAsync("retGarson", new object[] {
                        BranchCode,
                        Code1,
                        Name1,
                        Pass1,
                        DGroup,
                        AllGroup,
                        Tasfie,
                        BranchName,
                        ConnectionString,
                        LockServerIP,
                        WebServiceVersion}, this.retGarsonOperationCompleted, userState);
        }
        
        private void OnretGarsonOperationCompleted(object arg) {
            if ((this.retGarsonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retGarsonCompleted(this, new retGarsonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retKalaToleed", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retKalaToleed(string BranchCode, ref string IsEmpty, ref string[] FoodType, ref string[] Code1, ref string[] Name1, ref string[] Price1, ref string[] Print1, ref string[] KiuskFlag) {
            object[] results = this.Invoke("retKalaToleed", new object[] {
                        BranchCode,
                        IsEmpty,
                        FoodType,
                        Code1,
                        Name1,
                        Price1,
                        Print1,
                        KiuskFlag});
            IsEmpty = ((string)(results[0]));
            FoodType = ((string[])(results[1]));
            Code1 = ((string[])(results[2]));
            Name1 = ((string[])(results[3]));
            Price1 = ((string[])(results[4]));
            Print1 = ((string[])(results[5]));
            KiuskFlag = ((string[])(results[6]));
        }
        
        /// <remarks/>
        public void retKalaToleedAsync(string BranchCode, string IsEmpty, string[] FoodType, string[] Code1, string[] Name1, string[] Price1, string[] Print1, string[] KiuskFlag) {
            this.retKalaToleedAsync(BranchCode, IsEmpty, FoodType, Code1, Name1, Price1, Print1, KiuskFlag, null);
        }
        
        /// <remarks/>
        public void retKalaToleedAsync(string BranchCode, string IsEmpty, string[] FoodType, string[] Code1, string[] Name1, string[] Price1, string[] Print1, string[] KiuskFlag, object userState) {
            if ((this.retKalaToleedOperationCompleted == null)) {
                this.retKalaToleedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretKalaToleedOperationCompleted);
            }
            this.InvokeAsync("retKalaToleed", new object[] {
                        BranchCode,
                        IsEmpty,
                        FoodType,
                        Code1,
                        Name1,
                        Price1,
                        Print1,
                        KiuskFlag}, this.retKalaToleedOperationCompleted, userState);
        }
        
        private void OnretKalaToleedOperationCompleted(object arg) {
            if ((this.retKalaToleedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retKalaToleedCompleted(this, new retKalaToleedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retKiuskFlag", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retKiuskFlag(string BranchCode, ref string IsEmpty, ref string[] Code1) {
            object[] results = this.Invoke("retKiuskFlag", new object[] {
                        BranchCode,
                        IsEmpty,
                        Code1});
            IsEmpty = ((string)(results[0]));
            Code1 = ((string[])(results[1]));
        }
        
        /// <remarks/>
        public void retKiuskFlagAsync(string BranchCode, string IsEmpty, string[] Code1) {
            this.retKiuskFlagAsync(BranchCode, IsEmpty, Code1, null);
        }
        
        /// <remarks/>
        public void retKiuskFlagAsync(string BranchCode, string IsEmpty, string[] Code1, object userState) {
            if ((this.retKiuskFlagOperationCompleted == null)) {
                this.retKiuskFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretKiuskFlagOperationCompleted);
            }
            this.InvokeAsync("retKiuskFlag", new object[] {
                        BranchCode,
                        IsEmpty,
                        Code1}, this.retKiuskFlagOperationCompleted, userState);
        }
        
        private void OnretKiuskFlagOperationCompleted(object arg) {
            if ((this.retKiuskFlagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retKiuskFlagCompleted(this, new retKiuskFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retMiz", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retMiz(string BranchCode, string userId, ref string IsEmpty, ref string[] MizCode, ref string[] MizName) {
            object[] results = this.Invoke("retMiz", new object[] {
                        BranchCode,
                        userId,
                        IsEmpty,
                        MizCode,
                        MizName});
            IsEmpty = ((string)(results[0]));
            MizCode = ((string[])(results[1]));
            MizName = ((string[])(results[2]));
        }
        
        /// <remarks/>
        public void retMizAsync(string BranchCode, string userId, string IsEmpty, string[] MizCode, string[] MizName) {
            this.retMizAsync(BranchCode, userId, IsEmpty, MizCode, MizName, null);
        }
        
        /// <remarks/>
        public void retMizAsync(string BranchCode, string userId, string IsEmpty, string[] MizCode, string[] MizName, object userState) {
            if ((this.retMizOperationCompleted == null)) {
                this.retMizOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretMizOperationCompleted);
            }
            this.InvokeAsync("retMiz", new object[] {
                        BranchCode,
                        userId,
                        IsEmpty,
                        MizCode,
                        MizName}, this.retMizOperationCompleted, userState);
        }
        
        private void OnretMizOperationCompleted(object arg) {
            if ((this.retMizCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retMizCompleted(this, new retMizCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retMizName", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string retMizName(string BranchCode, string TableNo) {
            object[] results = this.Invoke("retMizName", new object[] {
                        BranchCode,
                        TableNo});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void retMizNameAsync(string BranchCode, string TableNo) {
            this.retMizNameAsync(BranchCode, TableNo, null);
        }
        
        /// <remarks/>
        public void retMizNameAsync(string BranchCode, string TableNo, object userState) {
            if ((this.retMizNameOperationCompleted == null)) {
                this.retMizNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretMizNameOperationCompleted);
            }
            this.InvokeAsync("retMizName", new object[] {
                        BranchCode,
                        TableNo}, this.retMizNameOperationCompleted, userState);
        }
        
        private void OnretMizNameOperationCompleted(object arg) {
            if ((this.retMizNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retMizNameCompleted(this, new retMizNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retMizReservation", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool retMizReservation(string BranchCode, string TableNo) {
            object[] results = this.Invoke("retMizReservation", new object[] {
                        BranchCode,
                        TableNo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void retMizReservationAsync(string BranchCode, string TableNo) {
            this.retMizReservationAsync(BranchCode, TableNo, null);
        }
        
        /// <remarks/>
        public void retMizReservationAsync(string BranchCode, string TableNo, object userState) {
            if ((this.retMizReservationOperationCompleted == null)) {
                this.retMizReservationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretMizReservationOperationCompleted);
            }
            this.InvokeAsync("retMizReservation", new object[] {
                        BranchCode,
                        TableNo}, this.retMizReservationOperationCompleted, userState);
        }
        
        private void OnretMizReservationOperationCompleted(object arg) {
            if ((this.retMizReservationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retMizReservationCompleted(this, new retMizReservationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retPageMiz", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retPageMiz(string BranchCode, int PageList, string MizGroup, ref string IsEmpty, ref string[] MizGroupCode, ref string[] MizGroupName) {
            object[] results = this.Invoke("retPageMiz", new object[] {
                        BranchCode,
                        PageList,
                        MizGroup,
                        IsEmpty,
                        MizGroupCode,
                        MizGroupName});
            IsEmpty = ((string)(results[0]));
            MizGroupCode = ((string[])(results[1]));
            MizGroupName = ((string[])(results[2]));
        }
        
        /// <remarks/>
        public void retPageMizAsync(string BranchCode, int PageList, string MizGroup, string IsEmpty, string[] MizGroupCode, string[] MizGroupName) {
            this.retPageMizAsync(BranchCode, PageList, MizGroup, IsEmpty, MizGroupCode, MizGroupName, null);
        }
        
        /// <remarks/>
        public void retPageMizAsync(string BranchCode, int PageList, string MizGroup, string IsEmpty, string[] MizGroupCode, string[] MizGroupName, object userState) {
            if ((this.retPageMizOperationCompleted == null)) {
                this.retPageMizOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretPageMizOperationCompleted);
            }
            this.InvokeAsync("retPageMiz", new object[] {
                        BranchCode,
                        PageList,
                        MizGroup,
                        IsEmpty,
                        MizGroupCode,
                        MizGroupName}, this.retPageMizOperationCompleted, userState);
        }
        
        private void OnretPageMizOperationCompleted(object arg) {
            if ((this.retPageMizCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retPageMizCompleted(this, new retPageMizCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retTableGarson", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retTableGarson(string BranchCode, string MizGroup, ref string IsEmpty, ref string[] Name1, ref string[] GarsonName, ref string[] OPName, ref string[] CusName, ref string[] Tim, ref string[] FireLevel, ref int[] Code1, ref int[] CodeG, ref int[] FactorNum, ref string mcount) {
            object[] results = this.Invoke("retTableGarson", new object[] {
                        BranchCode,
                        MizGroup,
                        IsEmpty,
                        Name1,
                        GarsonName,
                        OPName,
                        CusName,
                        Tim,
                        FireLevel,
                        Code1,
                        CodeG,
                        FactorNum,
                        mcount});
            IsEmpty = ((string)(results[0]));
            Name1 = ((string[])(results[1]));
            GarsonName = ((string[])(results[2]));
            OPName = ((string[])(results[3]));
            CusName = ((string[])(results[4]));
            Tim = ((string[])(results[5]));
            FireLevel = ((string[])(results[6]));
            Code1 = ((int[])(results[7]));
            CodeG = ((int[])(results[8]));
            FactorNum = ((int[])(results[9]));
            mcount = ((string)(results[10]));
        }
        
        /// <remarks/>
        public void retTableGarsonAsync(string BranchCode, string MizGroup, string IsEmpty, string[] Name1, string[] GarsonName, string[] OPName, string[] CusName, string[] Tim, string[] FireLevel, int[] Code1, int[] CodeG, int[] FactorNum, string mcount) {
            this.retTableGarsonAsync(BranchCode, MizGroup, IsEmpty, Name1, GarsonName, OPName, CusName, Tim, FireLevel, Code1, CodeG, FactorNum, mcount, null);
        }
        
        /// <remarks/>
        public void retTableGarsonAsync(string BranchCode, string MizGroup, string IsEmpty, string[] Name1, string[] GarsonName, string[] OPName, string[] CusName, string[] Tim, string[] FireLevel, int[] Code1, int[] CodeG, int[] FactorNum, string mcount, object userState) {
            if ((this.retTableGarsonOperationCompleted == null)) {
                this.retTableGarsonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretTableGarsonOperationCompleted);
            }
            this.InvokeAsync("retTableGarson", new object[] {
                        BranchCode,
                        MizGroup,
                        IsEmpty,
                        Name1,
                        GarsonName,
                        OPName,
                        CusName,
                        Tim,
                        FireLevel,
                        Code1,
                        CodeG,
                        FactorNum,
                        mcount}, this.retTableGarsonOperationCompleted, userState);
        }
        
        private void OnretTableGarsonOperationCompleted(object arg) {
            if ((this.retTableGarsonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retTableGarsonCompleted(this, new retTableGarsonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retTablePrint", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retTablePrint(string BranchCode, string FactorNum, string userId, ref string IsEmpty, ref string MizNumber, ref string MizName, ref string NameG, ref string FactorPrice, ref string Service1, ref string Maliat, ref string Takh, ref string[] Code1, ref string[] Name1, ref string[] Ted, ref string[] SPrice, ref string[] Toz, ref string RialPrice) {
            object[] results = this.Invoke("retTablePrint", new object[] {
                        BranchCode,
                        FactorNum,
                        userId,
                        IsEmpty,
                        MizNumber,
                        MizName,
                        NameG,
                        FactorPrice,
                        Service1,
                        Maliat,
                        Takh,
                        Code1,
                        Name1,
                        Ted,
                        SPrice,
                        Toz,
                        RialPrice});
            IsEmpty = ((string)(results[0]));
            MizNumber = ((string)(results[1]));
            MizName = ((string)(results[2]));
            NameG = ((string)(results[3]));
            FactorPrice = ((string)(results[4]));
            Service1 = ((string)(results[5]));
            Maliat = ((string)(results[6]));
            Takh = ((string)(results[7]));
            Code1 = ((string[])(results[8]));
            Name1 = ((string[])(results[9]));
            Ted = ((string[])(results[10]));
            SPrice = ((string[])(results[11]));
            Toz = ((string[])(results[12]));
            RialPrice = ((string)(results[13]));
        }
        
        /// <remarks/>
        public void retTablePrintAsync(string BranchCode, string FactorNum, string userId, string IsEmpty, string MizNumber, string MizName, string NameG, string FactorPrice, string Service1, string Maliat, string Takh, string[] Code1, string[] Name1, string[] Ted, string[] SPrice, string[] Toz, string RialPrice) {
            this.retTablePrintAsync(BranchCode, FactorNum, userId, IsEmpty, MizNumber, MizName, NameG, FactorPrice, Service1, Maliat, Takh, Code1, Name1, Ted, SPrice, Toz, RialPrice, null);
        }
        
        /// <remarks/>
        public void retTablePrintAsync(string BranchCode, string FactorNum, string userId, string IsEmpty, string MizNumber, string MizName, string NameG, string FactorPrice, string Service1, string Maliat, string Takh, string[] Code1, string[] Name1, string[] Ted, string[] SPrice, string[] Toz, string RialPrice, object userState) {
            if ((this.retTablePrintOperationCompleted == null)) {
                this.retTablePrintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretTablePrintOperationCompleted);
            }
            this.InvokeAsync("retTablePrint", new object[] {
                        BranchCode,
                        FactorNum,
                        userId,
                        IsEmpty,
                        MizNumber,
                        MizName,
                        NameG,
                        FactorPrice,
                        Service1,
                        Maliat,
                        Takh,
                        Code1,
                        Name1,
                        Ted,
                        SPrice,
                        Toz,
                        RialPrice}, this.retTablePrintOperationCompleted, userState);
        }
        
        private void OnretTablePrintOperationCompleted(object arg) {
            if ((this.retTablePrintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retTablePrintCompleted(this, new retTablePrintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#retTozihat", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retTozihat(ref string IsEmpty, ref string[] CodeGroup, ref string[] Code1, ref string[] Name1, ref string[] Price1) {
            object[] results = this.Invoke("retTozihat", new object[] {
                        IsEmpty,
                        CodeGroup,
                        Code1,
                        Name1,
                        Price1});
            IsEmpty = ((string)(results[0]));
            CodeGroup = ((string[])(results[1]));
            Code1 = ((string[])(results[2]));
            Name1 = ((string[])(results[3]));
            Price1 = ((string[])(results[4]));
        }
        
        /// <remarks/>
        public void retTozihatAsync(string IsEmpty, string[] CodeGroup, string[] Code1, string[] Name1, string[] Price1) {
            this.retTozihatAsync(IsEmpty, CodeGroup, Code1, Name1, Price1, null);
        }
        
        /// <remarks/>
        public void retTozihatAsync(string IsEmpty, string[] CodeGroup, string[] Code1, string[] Name1, string[] Price1, object userState) {
            if ((this.retTozihatOperationCompleted == null)) {
                this.retTozihatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretTozihatOperationCompleted);
            }
            this.InvokeAsync("retTozihat", new object[] {
                        IsEmpty,
                        CodeGroup,
                        Code1,
                        Name1,
                        Price1}, this.retTozihatOperationCompleted, userState);
        }
        
        private void OnretTozihatOperationCompleted(object arg) {
            if ((this.retTozihatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retTozihatCompleted(this, new retTozihatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#saveFactor", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string saveFactor(string BranchCode, int kd, string FactorNum, string TableNo, string userId, string CusCode, string Nafarat, string CusName, string Mobile, string SalaonRecordId, string Flag, string[] Code, string[] Ted, string[] NameT, string[] CodeT, string[] PriceT, string[] Pr, ref string FacNo, ref string ErrorMessage, ref int Status) {
            object[] results = this.Invoke("saveFactor", new object[] {
                        BranchCode,
                        kd,
                        FactorNum,
                        TableNo,
                        userId,
                        CusCode,
                        Nafarat,
                        CusName,
                        Mobile,
                        SalaonRecordId,
                        Flag,
                        Code,
                        Ted,
                        NameT,
                        CodeT,
                        PriceT,
                        Pr,
                        FacNo,
                        ErrorMessage,
                        Status});
            FacNo = ((string)(results[1]));
            ErrorMessage = ((string)(results[2]));
            Status = ((int)(results[3]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void saveFactorAsync(string BranchCode, int kd, string FactorNum, string TableNo, string userId, string CusCode, string Nafarat, string CusName, string Mobile, string SalaonRecordId, string Flag, string[] Code, string[] Ted, string[] NameT, string[] CodeT, string[] PriceT, string[] Pr, string FacNo, string ErrorMessage, int Status) {
            this.saveFactorAsync(BranchCode, kd, FactorNum, TableNo, userId, CusCode, Nafarat, CusName, Mobile, SalaonRecordId, Flag, Code, Ted, NameT, CodeT, PriceT, Pr, FacNo, ErrorMessage, Status, null);
        }
        
        /// <remarks/>
        public void saveFactorAsync(string BranchCode, int kd, string FactorNum, string TableNo, string userId, string CusCode, string Nafarat, string CusName, string Mobile, string SalaonRecordId, string Flag, string[] Code, string[] Ted, string[] NameT, string[] CodeT, string[] PriceT, string[] Pr, string FacNo, string ErrorMessage, int Status, object userState) {
            if ((this.saveFactorOperationCompleted == null)) {
                this.saveFactorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveFactorOperationCompleted);
            }
            this.InvokeAsync("saveFactor", new object[] {
                        BranchCode,
                        kd,
                        FactorNum,
                        TableNo,
                        userId,
                        CusCode,
                        Nafarat,
                        CusName,
                        Mobile,
                        SalaonRecordId,
                        Flag,
                        Code,
                        Ted,
                        NameT,
                        CodeT,
                        PriceT,
                        Pr,
                        FacNo,
                        ErrorMessage,
                        Status}, this.saveFactorOperationCompleted, userState);
        }
        
        private void OnsaveFactorOperationCompleted(object arg) {
            if ((this.saveFactorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveFactorCompleted(this, new saveFactorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#savePriceFactor", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool savePriceFactor(string BranchCode, string FactorNum, string Price, string PosCode, string TraceNo, string CardNo, string Description, string MerchantId, string TerminalId) {
            object[] results = this.Invoke("savePriceFactor", new object[] {
                        BranchCode,
                        FactorNum,
                        Price,
                        PosCode,
                        TraceNo,
                        CardNo,
                        Description,
                        MerchantId,
                        TerminalId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void savePriceFactorAsync(string BranchCode, string FactorNum, string Price, string PosCode, string TraceNo, string CardNo, string Description, string MerchantId, string TerminalId) {
            this.savePriceFactorAsync(BranchCode, FactorNum, Price, PosCode, TraceNo, CardNo, Description, MerchantId, TerminalId, null);
        }
        
        /// <remarks/>
        public void savePriceFactorAsync(string BranchCode, string FactorNum, string Price, string PosCode, string TraceNo, string CardNo, string Description, string MerchantId, string TerminalId, object userState) {
            if ((this.savePriceFactorOperationCompleted == null)) {
                this.savePriceFactorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsavePriceFactorOperationCompleted);
            }
            this.InvokeAsync("savePriceFactor", new object[] {
                        BranchCode,
                        FactorNum,
                        Price,
                        PosCode,
                        TraceNo,
                        CardNo,
                        Description,
                        MerchantId,
                        TerminalId}, this.savePriceFactorOperationCompleted, userState);
        }
        
        private void OnsavePriceFactorOperationCompleted(object arg) {
            if ((this.savePriceFactorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.savePriceFactorCompleted(this, new savePriceFactorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#SendLogo", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] SendLogo(string BranchCode) {
            object[] results = this.Invoke("SendLogo", new object[] {
                        BranchCode});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void SendLogoAsync(string BranchCode) {
            this.SendLogoAsync(BranchCode, null);
        }
        
        /// <remarks/>
        public void SendLogoAsync(string BranchCode, object userState) {
            if ((this.SendLogoOperationCompleted == null)) {
                this.SendLogoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendLogoOperationCompleted);
            }
            this.InvokeAsync("SendLogo", new object[] {
                        BranchCode}, this.SendLogoOperationCompleted, userState);
        }
        
        private void OnSendLogoOperationCompleted(object arg) {
            if ((this.SendLogoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendLogoCompleted(this, new SendLogoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#setPosTasfie", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string setPosTasfie(string BranchCode, string FactorNum) {
            object[] results = this.Invoke("setPosTasfie", new object[] {
                        BranchCode,
                        FactorNum});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void setPosTasfieAsync(string BranchCode, string FactorNum) {
            this.setPosTasfieAsync(BranchCode, FactorNum, null);
        }
        
        /// <remarks/>
        public void setPosTasfieAsync(string BranchCode, string FactorNum, object userState) {
            if ((this.setPosTasfieOperationCompleted == null)) {
                this.setPosTasfieOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetPosTasfieOperationCompleted);
            }
            this.InvokeAsync("setPosTasfie", new object[] {
                        BranchCode,
                        FactorNum}, this.setPosTasfieOperationCompleted, userState);
        }
        
        private void OnsetPosTasfieOperationCompleted(object arg) {
            if ((this.setPosTasfieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setPosTasfieCompleted(this, new setPosTasfieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#setPrintTable", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void setPrintTable(string BranchCode, string FactorNum, ref string result) {
            object[] results = this.Invoke("setPrintTable", new object[] {
                        BranchCode,
                        FactorNum,
                        result});
            result = ((string)(results[0]));
        }
        
        /// <remarks/>
        public void setPrintTableAsync(string BranchCode, string FactorNum, string result) {
            this.setPrintTableAsync(BranchCode, FactorNum, result, null);
        }
        
        /// <remarks/>
        public void setPrintTableAsync(string BranchCode, string FactorNum, string result, object userState) {
            if ((this.setPrintTableOperationCompleted == null)) {
                this.setPrintTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetPrintTableOperationCompleted);
            }
            this.InvokeAsync("setPrintTable", new object[] {
                        BranchCode,
                        FactorNum,
                        result}, this.setPrintTableOperationCompleted, userState);
        }
        
        private void OnsetPrintTableOperationCompleted(object arg) {
            if ((this.setPrintTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setPrintTableCompleted(this, new setPrintTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#setTasfie", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setTasfie(string BranchCode, string FactorNum, string userName, int PaymentCode) {
            object[] results = this.Invoke("setTasfie", new object[] {
                        BranchCode,
                        FactorNum,
                        userName,
                        PaymentCode});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void setTasfieAsync(string BranchCode, string FactorNum, string userName, int PaymentCode) {
            this.setTasfieAsync(BranchCode, FactorNum, userName, PaymentCode, null);
        }
        
        /// <remarks/>
        public void setTasfieAsync(string BranchCode, string FactorNum, string userName, int PaymentCode, object userState) {
            if ((this.setTasfieOperationCompleted == null)) {
                this.setTasfieOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetTasfieOperationCompleted);
            }
            this.InvokeAsync("setTasfie", new object[] {
                        BranchCode,
                        FactorNum,
                        userName,
                        PaymentCode}, this.setTasfieOperationCompleted, userState);
        }
        
        private void OnsetTasfieOperationCompleted(object arg) {
            if ((this.setTasfieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setTasfieCompleted(this, new setTasfieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:RestrurantDBIntf-IRestrurantDB#TableFactors", RequestNamespace="urn:RestrurantDBIntf-IRestrurantDB", ResponseNamespace="urn:RestrurantDBIntf-IRestrurantDB", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TableFactors(string BranchCode, ref string IsEmpty, ref string VisiKeyPPC, ref string PdaNafarat, ref string PdaEditeFac, ref string ChangeAllGarson, ref string PrintMode, ref string FarsiName, ref string Tel, ref string Bijak, ref string PPCHeader, ref string PDAShowPrice, ref string PrintPSalon, ref string Maliat, ref string Price, ref string VahedChange, ref string NecessaryCustomer, ref string DotinQuantity, ref string HasCheckAmount, ref string IsOrderPrint) {
            object[] results = this.Invoke("TableFactors", new object[] {
                        BranchCode,
                        IsEmpty,
                        VisiKeyPPC,
                        PdaNafarat,
                        PdaEditeFac,
                        ChangeAllGarson,
                        PrintMode,
                        FarsiName,
                        Tel,
                        Bijak,
                        PPCHeader,
                        PDAShowPrice,
                        PrintPSalon,
                        Maliat,
                        Price,
                        VahedChange,
                        NecessaryCustomer,
                        DotinQuantity,
                        HasCheckAmount,
                        IsOrderPrint});
            IsEmpty = ((string)(results[0]));
            VisiKeyPPC = ((string)(results[1]));
            PdaNafarat = ((string)(results[2]));
            PdaEditeFac = ((string)(results[3]));
            ChangeAllGarson = ((string)(results[4]));
            PrintMode = ((string)(results[5]));
            FarsiName = ((string)(results[6]));
            Tel = ((string)(results[7]));
            Bijak = ((string)(results[8]));
            PPCHeader = ((string)(results[9]));
            PDAShowPrice = ((string)(results[10]));
            PrintPSalon = ((string)(results[11]));
            Maliat = ((string)(results[12]));
            Price = ((string)(results[13]));
            VahedChange = ((string)(results[14]));
            NecessaryCustomer = ((string)(results[15]));
            DotinQuantity = ((string)(results[16]));
            HasCheckAmount = ((string)(results[17]));
            IsOrderPrint = ((string)(results[18]));
        }
        
        /// <remarks/>
        public void TableFactorsAsync(string BranchCode, string IsEmpty, string VisiKeyPPC, string PdaNafarat, string PdaEditeFac, string ChangeAllGarson, string PrintMode, string FarsiName, string Tel, string Bijak, string PPCHeader, string PDAShowPrice, string PrintPSalon, string Maliat, string Price, string VahedChange, string NecessaryCustomer, string DotinQuantity, string HasCheckAmount, string IsOrderPrint) {
            this.TableFactorsAsync(BranchCode, IsEmpty, VisiKeyPPC, PdaNafarat, PdaEditeFac, ChangeAllGarson, PrintMode, FarsiName, Tel, Bijak, PPCHeader, PDAShowPrice, PrintPSalon, Maliat, Price, VahedChange, NecessaryCustomer, DotinQuantity, HasCheckAmount, IsOrderPrint, null);
        }
        
        /// <remarks/>
        public void TableFactorsAsync(string BranchCode, string IsEmpty, string VisiKeyPPC, string PdaNafarat, string PdaEditeFac, string ChangeAllGarson, string PrintMode, string FarsiName, string Tel, string Bijak, string PPCHeader, string PDAShowPrice, string PrintPSalon, string Maliat, string Price, string VahedChange, string NecessaryCustomer, string DotinQuantity, string HasCheckAmount, string IsOrderPrint, object userState) {
            if ((this.TableFactorsOperationCompleted == null)) {
                this.TableFactorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTableFactorsOperationCompleted);
            }
            this.InvokeAsync("TableFactors", new object[] {
                        BranchCode,
                        IsEmpty,
                        VisiKeyPPC,
                        PdaNafarat,
                        PdaEditeFac,
                        ChangeAllGarson,
                        PrintMode,
                        FarsiName,
                        Tel,
                        Bijak,
                        PPCHeader,
                        PDAShowPrice,
                        PrintPSalon,
                        Maliat,
                        Price,
                        VahedChange,
                        NecessaryCustomer,
                        DotinQuantity,
                        HasCheckAmount,
                        IsOrderPrint}, this.TableFactorsOperationCompleted, userState);
        }
        
        private void OnTableFactorsOperationCompleted(object arg) {
            if ((this.TableFactorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TableFactorsCompleted(this, new TableFactorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void CheckAmountAllCompletedEventHandler(object sender, CheckAmountAllCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CheckAmountAllCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckAmountAllCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string IsOk {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string[] RetAmount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string[] RetName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[2]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void CustomersCompletedEventHandler(object sender, CustomersCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CustomersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CustomersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string IsEmpty {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string[] Code1 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string[] Name1 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[2]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void firstFireCompletedEventHandler(object sender, firstFireCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class firstFireCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal firstFireCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void IsNewFactorCompletedEventHandler(object sender, IsNewFactorCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IsNewFactorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsNewFactorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string FactorNumber {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string Print1 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string GName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void IsWebServiceActiveCompletedEventHandler(object sender, IsWebServiceActiveCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IsWebServiceActiveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsWebServiceActiveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void reCustomerNameCompletedEventHandler(object sender, reCustomerNameCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class reCustomerNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal reCustomerNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retDetailFactorCompletedEventHandler(object sender, retDetailFactorCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retFactorsCompletedEventHandler(object sender, retFactorsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retFlagPdaFactorCompletedEventHandler(object sender, retFlagPdaFactorCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class retFlagPdaFactorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal retFlagPdaFactorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retFoodTypeCompletedEventHandler(object sender, retFoodTypeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class retFoodTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal retFoodTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string IsEmpty {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string[] Code1 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string[] Name1 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[2]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retGarsonCompletedEventHandler(object sender, retGarsonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retKalaToleedCompletedEventHandler(object sender, retKalaToleedCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retKiuskFlagCompletedEventHandler(object sender, retKiuskFlagCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class retKiuskFlagCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal retKiuskFlagCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string IsEmpty {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string[] Code1 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retMizCompletedEventHandler(object sender, retMizCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class retMizCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal retMizCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string IsEmpty {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string[] MizCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string[] MizName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[2]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retMizNameCompletedEventHandler(object sender, retMizNameCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class retMizNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal retMizNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retMizReservationCompletedEventHandler(object sender, retMizReservationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class retMizReservationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal retMizReservationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retPageMizCompletedEventHandler(object sender, retPageMizCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class retPageMizCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal retPageMizCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string IsEmpty {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string[] MizGroupCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string[] MizGroupName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[2]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retTableGarsonCompletedEventHandler(object sender, retTableGarsonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retTablePrintCompletedEventHandler(object sender, retTablePrintCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void retTozihatCompletedEventHandler(object sender, retTozihatCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void saveFactorCompletedEventHandler(object sender, saveFactorCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void savePriceFactorCompletedEventHandler(object sender, savePriceFactorCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class savePriceFactorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal savePriceFactorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void SendLogoCompletedEventHandler(object sender, SendLogoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SendLogoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendLogoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void setPosTasfieCompletedEventHandler(object sender, setPosTasfieCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class setPosTasfieCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal setPosTasfieCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void setPrintTableCompletedEventHandler(object sender, setPrintTableCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class setPrintTableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal setPrintTableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void setTasfieCompletedEventHandler(object sender, setTasfieCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class setTasfieCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal setTasfieCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    public delegate void TableFactorsCompletedEventHandler(object sender, TableFactorsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class echoDoubleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal echoDoubleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public double Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double)(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class setInputCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal setInputCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class setPrinterKamariTasfieCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal setPrinterKamariTasfieCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
    }
    
}
