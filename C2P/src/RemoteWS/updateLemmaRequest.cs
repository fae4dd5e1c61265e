namespace C2P.RemoteWS {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updateLemmaRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="updateLemma", Namespace="http://www.vendor.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public C2P.RemoteWS.updateLemmaRequestBody Body;
        
        /// <remarks/>
        public updateLemmaRequest() {
        }
        
        /// <remarks/>
        public updateLemmaRequest(C2P.RemoteWS.updateLemmaRequestBody Body) {
            this.Body = Body;
        }
    }
}
