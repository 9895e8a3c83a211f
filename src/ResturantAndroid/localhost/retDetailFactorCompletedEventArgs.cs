#pragma warning disable 1591

namespace ResturantAndroid.localhost {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class retDetailFactorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        internal retDetailFactorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string IsEmpty {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string MizNumber {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string MizName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        public string NameG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public string FactorPrice {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        public string Service1 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        
        public string Maliat {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        
        public string Takh {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[7]));
            }
        }
        
        public string[] Code1 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[8]));
            }
        }
        
        public string[] Name1 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[9]));
            }
        }
        
        public string[] Ted {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[10]));
            }
        }
        
        public string[] SPrice {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[11]));
            }
        }
        
        public string[] Toz {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[12]));
            }
        }
        
        public string RialPrice {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[13]));
            }
        }
        
        public int PaymentName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[14]));
            }
        }
    }
}

#pragma warning restore 1591
