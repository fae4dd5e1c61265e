#pragma warning disable 1591

namespace C2P.RemoteWS {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://www.vendor.example/", ItemName="string")]
    [System.SerializableAttribute()]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ClientsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Clients", Namespace="http://www.vendor.example/", Order=0)]
        public C2P.RemoteWS.ClientsRequestBody Body;
        
        public ClientsRequest() {
        }
        
        public ClientsRequest(C2P.RemoteWS.ClientsRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/")]
    public class ClientsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string prefixText;
        
        public ClientsRequestBody() {
        }
        
        public ClientsRequestBody(string prefixText) {
            this.prefixText = prefixText;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ClientsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ClientsResponse", Namespace="http://www.vendor.example/", Order=0)]
        public C2P.RemoteWS.ClientsResponseBody Body;
        
        public ClientsResponse() {
        }
        
        public ClientsResponse(C2P.RemoteWS.ClientsResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/")]
    public class ClientsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public C2P.RemoteWS.ArrayOfString ClientsResult;
        
        public ClientsResponseBody() {
        }
        
        public ClientsResponseBody(C2P.RemoteWS.ArrayOfString ClientsResult) {
            this.ClientsResult = ClientsResult;
        }
    }
}

#pragma warning restore 1591
