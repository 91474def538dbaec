#pragma warning disable 1591

namespace SelveTor.WebService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FactorList_ItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FactorList_ItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AndroidFactorList[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AndroidFactorList[])(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
