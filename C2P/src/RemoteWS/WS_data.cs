namespace C2P.RemoteWS {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Threading.Tasks;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Vocabolario", WrapperNamespace="http://www.vendor.example/", IsWrapped=true)]
    public partial class VocabolarioRequest {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.vendor.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public C2P.RemoteWS.VocabolarioRequestBody Body;
        
        /// <remarks/>
        public VocabolarioRequest() {
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/")]
    public partial class updateLemmaRequestBody {
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string lingua;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string lemma;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
        public string traduzione;

        /// <remarks/>
        public updateLemmaRequestBody() {
        }
        
        /// <remarks/>
        public updateLemmaRequestBody(string lingua, string lemma, string traduzione) {
            this.lingua = lingua;
            this.lemma = lemma;
            this.traduzione = traduzione;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/")]
    public partial class updateLemmaResponseBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string updateLemmaResult;
        
        /// <remarks/>
        public updateLemmaResponseBody() {
        }
        
        /// <remarks/>
        public updateLemmaResponseBody(string updateLemmaResult) {
            this.updateLemmaResult = updateLemmaResult;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/", ConfigurationName="RemoteWS.WS_dataSoap")]
    public interface WS_dataSoap {
        
        // CODEGEN: Generazione di un contratto di messaggio poiché il nome elemento Clients del valore in restituzione di Body viene mappato con un nome diverso (ClientsResult) 
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Clients", ReplyAction="*")]
        ClientsResponse Clients(ClientsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Clients", ReplyAction="*")]
        System.Threading.Tasks.Task<ClientsResponse> ClientsAsync(ClientsRequest request);
        
        // CODEGEN: Generazione di un contratto di messaggio poiché il nome elemento Items del valore in restituzione di Body viene mappato con un nome diverso (ItemsResult) 
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Items", ReplyAction="*")]
        ItemsResponse Items(ItemsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Items", ReplyAction="*")]
        System.Threading.Tasks.Task<ItemsResponse> ItemsAsync(ItemsRequest request);
        
        // CODEGEN: Generazione di un contratto di messaggio poiché il nome elemento RawMat del valore in restituzione di Body viene mappato con un nome diverso (RawMatResult) 
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/RawMat", ReplyAction="*")]
        RawMatResponse RawMat(RawMatRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/RawMat", ReplyAction="*")]
        System.Threading.Tasks.Task<RawMatResponse> RawMatAsync(RawMatRequest request);
        
        // CODEGEN: Generazione di un contratto di messaggio poiché il nome elemento Vocabolario del valore in restituzione di Body viene mappato con un nome diverso (VocabolarioResult) 
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Vocabolario", ReplyAction="*")]
        VocabolarioResponse Vocabolario(VocabolarioRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Vocabolario", ReplyAction="*")]
        System.Threading.Tasks.Task<VocabolarioResponse> VocabolarioAsync(VocabolarioRequest request);

        // CODEGEN: Generazione di un contratto di messaggio poiché il nome elemento updateLemma del valore in restituzione di Body viene mappato con un nome diverso (updateLemmaResult) 
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/updateLemma", ReplyAction="*")]
        updateLemmaResponse updateLemma(updateLemmaRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/updateLemma", ReplyAction="*")]
        System.Threading.Tasks.Task<updateLemmaResponse> updateLemmaAsync(updateLemmaRequest request);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updateLemmaResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="updateLemmaResponse", Namespace="http://www.vendor.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public C2P.RemoteWS.updateLemmaResponseBody Body;
        
        /// <remarks/>
        public updateLemmaResponse() {
        }
        
        /// <remarks/>
        public updateLemmaResponse(C2P.RemoteWS.updateLemmaResponseBody Body) {
            this.Body = Body;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WS_dataSoapClient : System.ServiceModel.ClientBase<WS_dataSoap>, WS_dataSoap {
        
        /// <remarks/>
        public WS_dataSoapClient() {
        }
        
        /// <remarks/>
        public WS_dataSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public WS_dataSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public WS_dataSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public WS_dataSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C2P.RemoteWS.ClientsResponse C2P.RemoteWS.WS_dataSoap.Clients(C2P.RemoteWS.ClientsRequest request) {
            return base.Channel.Clients(request);
        }
        
        /// <remarks/>
        public ArrayOfString Clients(string prefixText) {
            C2P.RemoteWS.ClientsRequest inValue = new C2P.RemoteWS.ClientsRequest();
            inValue.Body = new C2P.RemoteWS.ClientsRequestBody();
            inValue.Body.prefixText = prefixText;
            C2P.RemoteWS.ClientsResponse retVal = ((C2P.RemoteWS.WS_dataSoap)(this)).Clients(inValue);
            return retVal.Body.ClientsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<C2P.RemoteWS.ClientsResponse> C2P.RemoteWS.WS_dataSoap.ClientsAsync(C2P.RemoteWS.ClientsRequest request) {
            return base.Channel.ClientsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<C2P.RemoteWS.ClientsResponse> ClientsAsync(string prefixText) {
            C2P.RemoteWS.ClientsRequest inValue = new C2P.RemoteWS.ClientsRequest();
            inValue.Body = new C2P.RemoteWS.ClientsRequestBody();
            inValue.Body.prefixText = prefixText;
            return ((C2P.RemoteWS.WS_dataSoap)(this)).ClientsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C2P.RemoteWS.ItemsResponse C2P.RemoteWS.WS_dataSoap.Items(C2P.RemoteWS.ItemsRequest request) {
            return base.Channel.Items(request);
        }
        
        /// <remarks/>
        public ArrayOfString Items(string prefixText) {
            C2P.RemoteWS.ItemsRequest inValue = new C2P.RemoteWS.ItemsRequest();
            inValue.Body = new C2P.RemoteWS.ItemsRequestBody();
            inValue.Body.prefixText = prefixText;
            C2P.RemoteWS.ItemsResponse retVal = ((C2P.RemoteWS.WS_dataSoap)(this)).Items(inValue);
            return retVal.Body.ItemsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<C2P.RemoteWS.ItemsResponse> C2P.RemoteWS.WS_dataSoap.ItemsAsync(C2P.RemoteWS.ItemsRequest request) {
            return base.Channel.ItemsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<C2P.RemoteWS.ItemsResponse> ItemsAsync(string prefixText) {
            C2P.RemoteWS.ItemsRequest inValue = new C2P.RemoteWS.ItemsRequest();
            inValue.Body = new C2P.RemoteWS.ItemsRequestBody();
            inValue.Body.prefixText = prefixText;
            return ((C2P.RemoteWS.WS_dataSoap)(this)).ItemsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C2P.RemoteWS.RawMatResponse C2P.RemoteWS.WS_dataSoap.RawMat(C2P.RemoteWS.RawMatRequest request) {
            return base.Channel.RawMat(request);
        }
        
        /// <remarks/>
        public ArrayOfString RawMat(string prefixText) {
            C2P.RemoteWS.RawMatRequest inValue = new C2P.RemoteWS.RawMatRequest();
            inValue.Body = new C2P.RemoteWS.RawMatRequestBody();
            inValue.Body.prefixText = prefixText;
            C2P.RemoteWS.RawMatResponse retVal = ((C2P.RemoteWS.WS_dataSoap)(this)).RawMat(inValue);
            return retVal.Body.RawMatResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<C2P.RemoteWS.RawMatResponse> C2P.RemoteWS.WS_dataSoap.RawMatAsync(C2P.RemoteWS.RawMatRequest request) {
            return base.Channel.RawMatAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<C2P.RemoteWS.RawMatResponse> RawMatAsync(string prefixText) {
            C2P.RemoteWS.RawMatRequest inValue = new C2P.RemoteWS.RawMatRequest();
            inValue.Body = new C2P.RemoteWS.RawMatRequestBody();
            inValue.Body.prefixText = prefixText;
            return ((C2P.RemoteWS.WS_dataSoap)(this)).RawMatAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C2P.RemoteWS.VocabolarioResponse C2P.RemoteWS.WS_dataSoap.Vocabolario(C2P.RemoteWS.VocabolarioRequest request) {
            return base.Channel.Vocabolario(request);
        }
        
        /// <remarks/>
        public ArrayOfString Vocabolario() {
            C2P.RemoteWS.VocabolarioRequest inValue = new C2P.RemoteWS.VocabolarioRequest();
            inValue.Body = new C2P.RemoteWS.VocabolarioRequestBody();
            C2P.RemoteWS.VocabolarioResponse retVal = ((C2P.RemoteWS.WS_dataSoap)(this)).Vocabolario(inValue);
            return retVal.Body.VocabolarioResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<C2P.RemoteWS.VocabolarioResponse> C2P.RemoteWS.WS_dataSoap.VocabolarioAsync(C2P.RemoteWS.VocabolarioRequest request) {
            return base.Channel.VocabolarioAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<C2P.RemoteWS.VocabolarioResponse> VocabolarioAsync() {
            C2P.RemoteWS.VocabolarioRequest inValue = new C2P.RemoteWS.VocabolarioRequest();
            inValue.Body = new C2P.RemoteWS.VocabolarioRequestBody();
            return ((C2P.RemoteWS.WS_dataSoap)(this)).VocabolarioAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C2P.RemoteWS.updateLemmaResponse C2P.RemoteWS.WS_dataSoap.updateLemma(C2P.RemoteWS.updateLemmaRequest request) {
            return base.Channel.updateLemma(request);
        }
        
        /// <remarks/>
        public string updateLemma(string lingua, string lemma, string traduzione) {
            C2P.RemoteWS.updateLemmaRequest inValue = new C2P.RemoteWS.updateLemmaRequest();
            inValue.Body = new C2P.RemoteWS.updateLemmaRequestBody();
            inValue.Body.lingua = lingua;
            inValue.Body.lemma = lemma;
            inValue.Body.traduzione = traduzione;
            C2P.RemoteWS.updateLemmaResponse retVal = ((C2P.RemoteWS.WS_dataSoap)(this)).updateLemma(inValue);
            return retVal.Body.updateLemmaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<C2P.RemoteWS.updateLemmaResponse> C2P.RemoteWS.WS_dataSoap.updateLemmaAsync(C2P.RemoteWS.updateLemmaRequest request) {
            return base.Channel.updateLemmaAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<C2P.RemoteWS.updateLemmaResponse> updateLemmaAsync(string lingua, string lemma, string traduzione) {
            C2P.RemoteWS.updateLemmaRequest inValue = new C2P.RemoteWS.updateLemmaRequest();
            inValue.Body = new C2P.RemoteWS.updateLemmaRequestBody();
            inValue.Body.lingua = lingua;
            inValue.Body.lemma = lemma;
            inValue.Body.traduzione = traduzione;
            return ((C2P.RemoteWS.WS_dataSoap)(this)).updateLemmaAsync(inValue);
        }
    }
}
