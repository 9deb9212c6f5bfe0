#pragma warning disable 1591

namespace WebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ABNServiceProxySoapBinding", Namespace="http://services.abn.evtebex.com")]
    public class ABNServiceProxyService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback checkABNOperationCompleted;
        
        public ABNServiceProxyService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["EndpointURL"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "https://www4.evtebex.com:443/Abn/services/ABNServiceProxy";
            }
        }
        
        public event checkABNCompletedEventHandler checkABNCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("checkABN", RequestNamespace="http://services.abn.evtebex.com", ResponseNamespace="http://services.abn.evtebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("checkABNReturn", IsNullable=true)]
        public AbnResponseType checkABN([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AbnRequestType abnRequest, bool includeABNContent, bool includeDetails, int nbrOfPrintCopies) {
            object[] results = this.Invoke("checkABN", new object[] {
                        abnRequest,
                        includeABNContent,
                        includeDetails,
                        nbrOfPrintCopies});
            return ((AbnResponseType)(results[0]));
        }
        
        public System.IAsyncResult BegincheckABN(AbnRequestType abnRequest, bool includeABNContent, bool includeDetails, int nbrOfPrintCopies, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("checkABN", new object[] {
                        abnRequest,
                        includeABNContent,
                        includeDetails,
                        nbrOfPrintCopies}, callback, asyncState);
        }

        public AbnResponseType EndcheckABN(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AbnResponseType)(results[0]));
        }
        
        public void checkABNAsync(AbnRequestType abnRequest, bool includeABNContent, bool includeDetails, int nbrOfPrintCopies) {
            this.checkABNAsync(abnRequest, includeABNContent, includeDetails, nbrOfPrintCopies, null);
        }
        
        public void checkABNAsync(AbnRequestType abnRequest, bool includeABNContent, bool includeDetails, int nbrOfPrintCopies, object userState) {
            if ((this.checkABNOperationCompleted == null)) {
                this.checkABNOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckABNOperationCompleted);
            }
            this.InvokeAsync("checkABN", new object[] {
                        abnRequest,
                        includeABNContent,
                        includeDetails,
                        nbrOfPrintCopies}, this.checkABNOperationCompleted, userState);
        }

        private void OncheckABNOperationCompleted(object arg) {
            if ((this.checkABNCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkABNCompleted(this, new checkABNCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://databeans.abn.evtebex.com")]
    public class AbnRequestType {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string accountNumber;
        
        [System.Xml.Serialization.XmlElementAttribute("diagCodes", IsNullable=true)]
        public string[] diagCodes;
        
        [System.Xml.Serialization.XmlElementAttribute("testCodes", IsNullable=true)]
        public string[] testCodes;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string patientName;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string identificationNumber;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sourceName;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sourceVersion;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://databeans.abn.evtebex.com")]
    public class AbnCpt {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string desc;
        
        public int price;
        
        public bool descNotFound;
        
        public bool priceNotFound;
        
        public int multiplier;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://databeans.abn.evtebex.com")]
    public class AbnTest {
        
        [System.Xml.Serialization.XmlElementAttribute("freqCpts", IsNullable=true)]
        public AbnCpt[] freqCpts;
        
        [System.Xml.Serialization.XmlElementAttribute("medNecCpts", IsNullable=true)]
        public AbnCpt[] medNecCpts;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string testCode;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ruoDesc;
        
        public bool ruoDescNotFound;
        
        public bool ruoIndicator;
        
        public int ruoPrice;
        
        public bool ruoPriceNotFound;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string testDesc;
        
        public int testPrice;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://databeans.abn.evtebex.com")]
    public class Message {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string text;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string type;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://databeans.abn.evtebex.com")]
    public class AbnResponseType {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> isABNRequired;
        
        [System.Xml.Serialization.XmlElementAttribute("messages", IsNullable=true)]
        public Message[] messages;
        
        [System.Xml.Serialization.XmlElementAttribute("abnTests", IsNullable=true)]
        public AbnTest[] abnTests;
        
        [System.Xml.Serialization.XmlElementAttribute("nonSpecificDiagnosisCodes", IsNullable=true)]
        public string[] nonSpecificDiagnosisCodes;
        
        [System.Xml.Serialization.XmlElementAttribute("invalidDiagnosisCodes", IsNullable=true)]
        public string[] invalidDiagnosisCodes;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] abnContents;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string contentType;
        
        public int estCost;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string outputType;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void checkABNCompletedEventHandler(object sender, checkABNCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class checkABNCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal checkABNCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public AbnResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AbnResponseType)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
