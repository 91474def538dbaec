#pragma warning disable 1591

namespace SelveTor.WebService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CouponItemInfo_ByNumberCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CouponItemInfo_ByNumberCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CouponItemInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CouponItemInfo)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
