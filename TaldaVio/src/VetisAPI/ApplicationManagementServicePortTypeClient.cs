namespace TaldaVio.VetisAPI
{
    using System.ComponentModel;
    using System.Threading.Tasks;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.vetrf.ru/schema/cdm/application/service", ConfigurationName="VetisAPI.ApplicationManagementServicePortType")]
    public interface ApplicationManagementServicePortType {
        
        // CODEGEN: Generating message contract since the operation submitApplicationRequest is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="submitApplicationRequest", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisAPI.FaultInfo), Action="submitApplicationRequest", Name="accessDeniedFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisAPI.FaultInfo), Action="submitApplicationRequest", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisAPI.FaultInfo), Action="submitApplicationRequest", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TaldaVio.VetisAPI.submitApplicationRequestResponse submitApplicationRequest(TaldaVio.VetisAPI.submitApplicationRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="submitApplicationRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.submitApplicationRequestResponse> submitApplicationRequestAsync(TaldaVio.VetisAPI.submitApplicationRequestRequest request);
        
        // CODEGEN: Generating message contract since the operation receiveApplicationResult is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="receiveApplicationResult", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisAPI.FaultInfo), Action="receiveApplicationResult", Name="accessDeniedFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisAPI.FaultInfo), Action="receiveApplicationResult", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisAPI.FaultInfo), Action="receiveApplicationResult", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TaldaVio.VetisAPI.receiveApplicationResultResponse1 receiveApplicationResult(TaldaVio.VetisAPI.receiveApplicationResultRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="receiveApplicationResult", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.receiveApplicationResultResponse1> receiveApplicationResultAsync(TaldaVio.VetisAPI.receiveApplicationResultRequest1 request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class submitApplicationRequestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/application/ws-definitions", Order=0)]
        public TaldaVio.VetisAPI.submitApplicationRequest submitApplicationRequest;
        
        public submitApplicationRequestRequest() {
        }
        
        public submitApplicationRequestRequest(TaldaVio.VetisAPI.submitApplicationRequest submitApplicationRequest) {
            this.submitApplicationRequest = submitApplicationRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class submitApplicationRequestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/application/ws-definitions", Order=0)]
        public TaldaVio.VetisAPI.submitApplicationResponse submitApplicationResponse;
        
        public submitApplicationRequestResponse() {
        }
        
        public submitApplicationRequestResponse(TaldaVio.VetisAPI.submitApplicationResponse submitApplicationResponse) {
            this.submitApplicationResponse = submitApplicationResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class receiveApplicationResultRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/application/ws-definitions", Order=0)]
        public TaldaVio.VetisAPI.receiveApplicationResultRequest receiveApplicationResultRequest;
        
        public receiveApplicationResultRequest1() {
        }
        
        public receiveApplicationResultRequest1(TaldaVio.VetisAPI.receiveApplicationResultRequest receiveApplicationResultRequest) {
            this.receiveApplicationResultRequest = receiveApplicationResultRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class receiveApplicationResultResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/application/ws-definitions", Order=0)]
        public TaldaVio.VetisAPI.receiveApplicationResultResponse receiveApplicationResultResponse;
        
        public receiveApplicationResultResponse1() {
        }
        
        public receiveApplicationResultResponse1(TaldaVio.VetisAPI.receiveApplicationResultResponse receiveApplicationResultResponse) {
            this.receiveApplicationResultResponse = receiveApplicationResultResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ApplicationManagementServicePortTypeClient : System.ServiceModel.ClientBase<ApplicationManagementServicePortType>, ApplicationManagementServicePortType
    {
        
        public ApplicationManagementServicePortTypeClient()
        {
        }
        
        public ApplicationManagementServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public ApplicationManagementServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ApplicationManagementServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ApplicationManagementServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        submitApplicationRequestResponse ApplicationManagementServicePortType.submitApplicationRequest(submitApplicationRequestRequest request)
        {
            return base.Channel.submitApplicationRequest(request);
        }
        
        public submitApplicationResponse submitApplicationRequest(submitApplicationRequest submitApplicationRequest1)
        {
            submitApplicationRequestRequest inValue = new submitApplicationRequestRequest();
            inValue.submitApplicationRequest = submitApplicationRequest1;
            submitApplicationRequestResponse retVal = ((ApplicationManagementServicePortType)(this)).submitApplicationRequest(inValue);
            return retVal.submitApplicationResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<submitApplicationRequestResponse> ApplicationManagementServicePortType.submitApplicationRequestAsync(submitApplicationRequestRequest request)
        {
            return base.Channel.submitApplicationRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<submitApplicationRequestResponse> submitApplicationRequestAsync(submitApplicationRequest submitApplicationRequest)
        {
            submitApplicationRequestRequest inValue = new submitApplicationRequestRequest();
            inValue.submitApplicationRequest = submitApplicationRequest;
            return ((ApplicationManagementServicePortType)(this)).submitApplicationRequestAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        receiveApplicationResultResponse1 ApplicationManagementServicePortType.receiveApplicationResult(receiveApplicationResultRequest1 request)
        {
            return base.Channel.receiveApplicationResult(request);
        }
        
        public receiveApplicationResultResponse receiveApplicationResult(receiveApplicationResultRequest receiveApplicationResultRequest)
        {
            receiveApplicationResultRequest1 inValue = new receiveApplicationResultRequest1();
            inValue.receiveApplicationResultRequest = receiveApplicationResultRequest;
            receiveApplicationResultResponse1 retVal = ((ApplicationManagementServicePortType)(this)).receiveApplicationResult(inValue);
            return retVal.receiveApplicationResultResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<receiveApplicationResultResponse1> ApplicationManagementServicePortType.receiveApplicationResultAsync(receiveApplicationResultRequest1 request)
        {
            return base.Channel.receiveApplicationResultAsync(request);
        }
        
        public System.Threading.Tasks.Task<receiveApplicationResultResponse1> receiveApplicationResultAsync(receiveApplicationResultRequest receiveApplicationResultRequest)
        {
            receiveApplicationResultRequest1 inValue = new receiveApplicationResultRequest1();
            inValue.receiveApplicationResultRequest = receiveApplicationResultRequest;
            return ((ApplicationManagementServicePortType)(this)).receiveApplicationResultAsync(inValue);
        }
    }
}
