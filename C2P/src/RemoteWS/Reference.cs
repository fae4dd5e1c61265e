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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ItemsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Items", Namespace="http://www.vendor.example/", Order=0)]
        public C2P.RemoteWS.ItemsRequestBody Body;
        
        public ItemsRequest() {
        }
        
        public ItemsRequest(C2P.RemoteWS.ItemsRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/")]
    public class ItemsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string prefixText;
        
        public ItemsRequestBody() {
        }
        
        public ItemsRequestBody(string prefixText) {
            this.prefixText = prefixText;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ItemsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ItemsResponse", Namespace="http://www.vendor.example/", Order=0)]
        public C2P.RemoteWS.ItemsResponseBody Body;
        
        public ItemsResponse() {
        }
        
        public ItemsResponse(C2P.RemoteWS.ItemsResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/")]
    public class ItemsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public C2P.RemoteWS.ArrayOfString ItemsResult;
        
        public ItemsResponseBody() {
        }
        
        public ItemsResponseBody(C2P.RemoteWS.ArrayOfString ItemsResult) {
            this.ItemsResult = ItemsResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RawMatRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RawMat", Namespace="http://www.vendor.example/", Order=0)]
        public C2P.RemoteWS.RawMatRequestBody Body;
        
        public RawMatRequest() {
        }
        
        public RawMatRequest(C2P.RemoteWS.RawMatRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/")]
    public class RawMatRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string prefixText;
        
        public RawMatRequestBody() {
        }
        
        public RawMatRequestBody(string prefixText) {
            this.prefixText = prefixText;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RawMatResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RawMatResponse", Namespace="http://www.vendor.example/", Order=0)]
        public C2P.RemoteWS.RawMatResponseBody Body;
        
        public RawMatResponse() {
        }
        
        public RawMatResponse(C2P.RemoteWS.RawMatResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/")]
    public class RawMatResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public C2P.RemoteWS.ArrayOfString RawMatResult;
        
        public RawMatResponseBody() {
        }
        
        public RawMatResponseBody(C2P.RemoteWS.ArrayOfString RawMatResult) {
            this.RawMatResult = RawMatResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/")]
    public class VocabolarioRequestBody {
        
        public VocabolarioRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class VocabolarioResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="VocabolarioResponse", Namespace="http://www.vendor.example/", Order=0)]
        public C2P.RemoteWS.VocabolarioResponseBody Body;
        
        public VocabolarioResponse() {
        }
        
        public VocabolarioResponse(C2P.RemoteWS.VocabolarioResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/")]
    public class VocabolarioResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public C2P.RemoteWS.ArrayOfString VocabolarioResult;
        
        public VocabolarioResponseBody() {
        }
        
        public VocabolarioResponseBody(C2P.RemoteWS.ArrayOfString VocabolarioResult) {
            this.VocabolarioResult = VocabolarioResult;
        }
    }
}

#pragma warning restore 1591
