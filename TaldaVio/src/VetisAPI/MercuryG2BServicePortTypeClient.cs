namespace TaldaVio.VetisAPI {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MercuryG2BServicePortTypeClient : System.ServiceModel.ClientBase<TaldaVio.VetisAPI.MercuryG2BServicePortType>, TaldaVio.VetisAPI.MercuryG2BServicePortType {
        
        public MercuryG2BServicePortTypeClient() {
        }
        
        public MercuryG2BServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MercuryG2BServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MercuryG2BServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MercuryG2BServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.processIncomingConsignmentRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.processIncomingConsignmentRequest(TaldaVio.VetisAPI.processIncomingConsignmentRequestRequest request) {
            return base.Channel.processIncomingConsignmentRequest(request);
        }
        
        public TaldaVio.VetisAPI.ProcessIncomingConsignmentResponse processIncomingConsignmentRequest(TaldaVio.VetisAPI.ProcessIncomingConsignmentRequest processIncomingConsignmentRequest1) {
            TaldaVio.VetisAPI.processIncomingConsignmentRequestRequest inValue = new TaldaVio.VetisAPI.processIncomingConsignmentRequestRequest();
            inValue.processIncomingConsignmentRequest = processIncomingConsignmentRequest1;
            TaldaVio.VetisAPI.processIncomingConsignmentRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).processIncomingConsignmentRequest(inValue);
            return retVal.processIncomingConsignmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.processIncomingConsignmentRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.processIncomingConsignmentRequestAsync(TaldaVio.VetisAPI.processIncomingConsignmentRequestRequest request) {
            return base.Channel.processIncomingConsignmentRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.processIncomingConsignmentRequestResponse> processIncomingConsignmentRequestAsync(TaldaVio.VetisAPI.ProcessIncomingConsignmentRequest processIncomingConsignmentRequest) {
            TaldaVio.VetisAPI.processIncomingConsignmentRequestRequest inValue = new TaldaVio.VetisAPI.processIncomingConsignmentRequestRequest();
            inValue.processIncomingConsignmentRequest = processIncomingConsignmentRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).processIncomingConsignmentRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.processIncomingDeliveryRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.processIncomingDeliveryRequest(TaldaVio.VetisAPI.processIncomingDeliveryRequestRequest request) {
            return base.Channel.processIncomingDeliveryRequest(request);
        }
        
        public TaldaVio.VetisAPI.ProcessIncomingDeliveryResponse processIncomingDeliveryRequest(TaldaVio.VetisAPI.ProcessIncomingDeliveryRequest processIncomingDeliveryRequest1) {
            TaldaVio.VetisAPI.processIncomingDeliveryRequestRequest inValue = new TaldaVio.VetisAPI.processIncomingDeliveryRequestRequest();
            inValue.processIncomingDeliveryRequest = processIncomingDeliveryRequest1;
            TaldaVio.VetisAPI.processIncomingDeliveryRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).processIncomingDeliveryRequest(inValue);
            return retVal.processIncomingDeliveryResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.processIncomingDeliveryRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.processIncomingDeliveryRequestAsync(TaldaVio.VetisAPI.processIncomingDeliveryRequestRequest request) {
            return base.Channel.processIncomingDeliveryRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.processIncomingDeliveryRequestResponse> processIncomingDeliveryRequestAsync(TaldaVio.VetisAPI.ProcessIncomingDeliveryRequest processIncomingDeliveryRequest) {
            TaldaVio.VetisAPI.processIncomingDeliveryRequestRequest inValue = new TaldaVio.VetisAPI.processIncomingDeliveryRequestRequest();
            inValue.processIncomingDeliveryRequest = processIncomingDeliveryRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).processIncomingDeliveryRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.prepareOutgoingConsignmentRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.prepareOutgoingConsignmentRequest(TaldaVio.VetisAPI.prepareOutgoingConsignmentRequestRequest request) {
            return base.Channel.prepareOutgoingConsignmentRequest(request);
        }
        
        public TaldaVio.VetisAPI.PrepareOutgoingConsignmentResponse prepareOutgoingConsignmentRequest(TaldaVio.VetisAPI.PrepareOutgoingConsignmentRequest prepareOutgoingConsignmentRequest1) {
            TaldaVio.VetisAPI.prepareOutgoingConsignmentRequestRequest inValue = new TaldaVio.VetisAPI.prepareOutgoingConsignmentRequestRequest();
            inValue.prepareOutgoingConsignmentRequest = prepareOutgoingConsignmentRequest1;
            TaldaVio.VetisAPI.prepareOutgoingConsignmentRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).prepareOutgoingConsignmentRequest(inValue);
            return retVal.prepareOutgoingConsignmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.prepareOutgoingConsignmentRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.prepareOutgoingConsignmentRequestAsync(TaldaVio.VetisAPI.prepareOutgoingConsignmentRequestRequest request) {
            return base.Channel.prepareOutgoingConsignmentRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.prepareOutgoingConsignmentRequestResponse> prepareOutgoingConsignmentRequestAsync(TaldaVio.VetisAPI.PrepareOutgoingConsignmentRequest prepareOutgoingConsignmentRequest) {
            TaldaVio.VetisAPI.prepareOutgoingConsignmentRequestRequest inValue = new TaldaVio.VetisAPI.prepareOutgoingConsignmentRequestRequest();
            inValue.prepareOutgoingConsignmentRequest = prepareOutgoingConsignmentRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).prepareOutgoingConsignmentRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.registerProductionOperationRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.registerProductionOperationRequest(TaldaVio.VetisAPI.registerProductionOperationRequestRequest request) {
            return base.Channel.registerProductionOperationRequest(request);
        }
        
        public TaldaVio.VetisAPI.RegisterProductionOperationResponse registerProductionOperationRequest(TaldaVio.VetisAPI.RegisterProductionOperationRequest registerProductionOperationRequest1) {
            TaldaVio.VetisAPI.registerProductionOperationRequestRequest inValue = new TaldaVio.VetisAPI.registerProductionOperationRequestRequest();
            inValue.registerProductionOperationRequest = registerProductionOperationRequest1;
            TaldaVio.VetisAPI.registerProductionOperationRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).registerProductionOperationRequest(inValue);
            return retVal.registerProductionOperationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.registerProductionOperationRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.registerProductionOperationRequestAsync(TaldaVio.VetisAPI.registerProductionOperationRequestRequest request) {
            return base.Channel.registerProductionOperationRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.registerProductionOperationRequestResponse> registerProductionOperationRequestAsync(TaldaVio.VetisAPI.RegisterProductionOperationRequest registerProductionOperationRequest) {
            TaldaVio.VetisAPI.registerProductionOperationRequestRequest inValue = new TaldaVio.VetisAPI.registerProductionOperationRequestRequest();
            inValue.registerProductionOperationRequest = registerProductionOperationRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).registerProductionOperationRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.mergeStockEntriesRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.mergeStockEntriesRequest(TaldaVio.VetisAPI.mergeStockEntriesRequestRequest request) {
            return base.Channel.mergeStockEntriesRequest(request);
        }
        
        public TaldaVio.VetisAPI.MergeStockEntriesResponse mergeStockEntriesRequest(TaldaVio.VetisAPI.MergeStockEntriesRequest mergeStockEntriesRequest1) {
            TaldaVio.VetisAPI.mergeStockEntriesRequestRequest inValue = new TaldaVio.VetisAPI.mergeStockEntriesRequestRequest();
            inValue.mergeStockEntriesRequest = mergeStockEntriesRequest1;
            TaldaVio.VetisAPI.mergeStockEntriesRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).mergeStockEntriesRequest(inValue);
            return retVal.mergeStockEntriesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.mergeStockEntriesRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.mergeStockEntriesRequestAsync(TaldaVio.VetisAPI.mergeStockEntriesRequestRequest request) {
            return base.Channel.mergeStockEntriesRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.mergeStockEntriesRequestResponse> mergeStockEntriesRequestAsync(TaldaVio.VetisAPI.MergeStockEntriesRequest mergeStockEntriesRequest) {
            TaldaVio.VetisAPI.mergeStockEntriesRequestRequest inValue = new TaldaVio.VetisAPI.mergeStockEntriesRequestRequest();
            inValue.mergeStockEntriesRequest = mergeStockEntriesRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).mergeStockEntriesRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.withdrawVetDocumentRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.withdrawVetDocumentRequest(TaldaVio.VetisAPI.withdrawVetDocumentRequestRequest request) {
            return base.Channel.withdrawVetDocumentRequest(request);
        }
        
        public TaldaVio.VetisAPI.WithdrawVetDocumentResponse withdrawVetDocumentRequest(TaldaVio.VetisAPI.WithdrawVetDocumentRequest withdrawVetDocumentRequest1) {
            TaldaVio.VetisAPI.withdrawVetDocumentRequestRequest inValue = new TaldaVio.VetisAPI.withdrawVetDocumentRequestRequest();
            inValue.withdrawVetDocumentRequest = withdrawVetDocumentRequest1;
            TaldaVio.VetisAPI.withdrawVetDocumentRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).withdrawVetDocumentRequest(inValue);
            return retVal.withdrawVetDocumentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.withdrawVetDocumentRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.withdrawVetDocumentRequestAsync(TaldaVio.VetisAPI.withdrawVetDocumentRequestRequest request) {
            return base.Channel.withdrawVetDocumentRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.withdrawVetDocumentRequestResponse> withdrawVetDocumentRequestAsync(TaldaVio.VetisAPI.WithdrawVetDocumentRequest withdrawVetDocumentRequest) {
            TaldaVio.VetisAPI.withdrawVetDocumentRequestRequest inValue = new TaldaVio.VetisAPI.withdrawVetDocumentRequestRequest();
            inValue.withdrawVetDocumentRequest = withdrawVetDocumentRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).withdrawVetDocumentRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.modifyBusinessEntityRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.modifyBusinessEntityRequest(TaldaVio.VetisAPI.modifyBusinessEntityRequestRequest request) {
            return base.Channel.modifyBusinessEntityRequest(request);
        }
        
        public TaldaVio.VetisAPI.ModifyBusinessEntityResponse modifyBusinessEntityRequest(TaldaVio.VetisAPI.ModifyBusinessEntityRequest modifyBusinessEntityRequest1) {
            TaldaVio.VetisAPI.modifyBusinessEntityRequestRequest inValue = new TaldaVio.VetisAPI.modifyBusinessEntityRequestRequest();
            inValue.modifyBusinessEntityRequest = modifyBusinessEntityRequest1;
            TaldaVio.VetisAPI.modifyBusinessEntityRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).modifyBusinessEntityRequest(inValue);
            return retVal.modifyBusinessEntityResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.modifyBusinessEntityRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.modifyBusinessEntityRequestAsync(TaldaVio.VetisAPI.modifyBusinessEntityRequestRequest request) {
            return base.Channel.modifyBusinessEntityRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.modifyBusinessEntityRequestResponse> modifyBusinessEntityRequestAsync(TaldaVio.VetisAPI.ModifyBusinessEntityRequest modifyBusinessEntityRequest) {
            TaldaVio.VetisAPI.modifyBusinessEntityRequestRequest inValue = new TaldaVio.VetisAPI.modifyBusinessEntityRequestRequest();
            inValue.modifyBusinessEntityRequest = modifyBusinessEntityRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).modifyBusinessEntityRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.modifyEnterpriseRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.modifyEnterpriseRequest(TaldaVio.VetisAPI.modifyEnterpriseRequestRequest request) {
            return base.Channel.modifyEnterpriseRequest(request);
        }
        
        public TaldaVio.VetisAPI.ModifyEnterpriseResponse modifyEnterpriseRequest(TaldaVio.VetisAPI.ModifyEnterpriseRequest modifyEnterpriseRequest1) {
            TaldaVio.VetisAPI.modifyEnterpriseRequestRequest inValue = new TaldaVio.VetisAPI.modifyEnterpriseRequestRequest();
            inValue.modifyEnterpriseRequest = modifyEnterpriseRequest1;
            TaldaVio.VetisAPI.modifyEnterpriseRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).modifyEnterpriseRequest(inValue);
            return retVal.modifyEnterpriseResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.modifyEnterpriseRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.modifyEnterpriseRequestAsync(TaldaVio.VetisAPI.modifyEnterpriseRequestRequest request) {
            return base.Channel.modifyEnterpriseRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.modifyEnterpriseRequestResponse> modifyEnterpriseRequestAsync(TaldaVio.VetisAPI.ModifyEnterpriseRequest modifyEnterpriseRequest) {
            TaldaVio.VetisAPI.modifyEnterpriseRequestRequest inValue = new TaldaVio.VetisAPI.modifyEnterpriseRequestRequest();
            inValue.modifyEnterpriseRequest = modifyEnterpriseRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).modifyEnterpriseRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.modifyActivityLocationsRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.modifyActivityLocationsRequest(TaldaVio.VetisAPI.modifyActivityLocationsRequestRequest request) {
            return base.Channel.modifyActivityLocationsRequest(request);
        }
        
        public TaldaVio.VetisAPI.ModifyActivityLocationsResponse modifyActivityLocationsRequest(TaldaVio.VetisAPI.ModifyActivityLocationsRequest modifyActivityLocationsRequest1) {
            TaldaVio.VetisAPI.modifyActivityLocationsRequestRequest inValue = new TaldaVio.VetisAPI.modifyActivityLocationsRequestRequest();
            inValue.modifyActivityLocationsRequest = modifyActivityLocationsRequest1;
            TaldaVio.VetisAPI.modifyActivityLocationsRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).modifyActivityLocationsRequest(inValue);
            return retVal.modifyActivityLocationsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.modifyActivityLocationsRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.modifyActivityLocationsRequestAsync(TaldaVio.VetisAPI.modifyActivityLocationsRequestRequest request) {
            return base.Channel.modifyActivityLocationsRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.modifyActivityLocationsRequestResponse> modifyActivityLocationsRequestAsync(TaldaVio.VetisAPI.ModifyActivityLocationsRequest modifyActivityLocationsRequest) {
            TaldaVio.VetisAPI.modifyActivityLocationsRequestRequest inValue = new TaldaVio.VetisAPI.modifyActivityLocationsRequestRequest();
            inValue.modifyActivityLocationsRequest = modifyActivityLocationsRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).modifyActivityLocationsRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.resolveDiscrepancyRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.resolveDiscrepancyRequest(TaldaVio.VetisAPI.resolveDiscrepancyRequestRequest request) {
            return base.Channel.resolveDiscrepancyRequest(request);
        }
        
        public TaldaVio.VetisAPI.ResolveDiscrepancyResponse resolveDiscrepancyRequest(TaldaVio.VetisAPI.ResolveDiscrepancyRequest resolveDiscrepancyRequest1) {
            TaldaVio.VetisAPI.resolveDiscrepancyRequestRequest inValue = new TaldaVio.VetisAPI.resolveDiscrepancyRequestRequest();
            inValue.resolveDiscrepancyRequest = resolveDiscrepancyRequest1;
            TaldaVio.VetisAPI.resolveDiscrepancyRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).resolveDiscrepancyRequest(inValue);
            return retVal.resolveDiscrepancyResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.resolveDiscrepancyRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.resolveDiscrepancyRequestAsync(TaldaVio.VetisAPI.resolveDiscrepancyRequestRequest request) {
            return base.Channel.resolveDiscrepancyRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.resolveDiscrepancyRequestResponse> resolveDiscrepancyRequestAsync(TaldaVio.VetisAPI.ResolveDiscrepancyRequest resolveDiscrepancyRequest) {
            TaldaVio.VetisAPI.resolveDiscrepancyRequestRequest inValue = new TaldaVio.VetisAPI.resolveDiscrepancyRequestRequest();
            inValue.resolveDiscrepancyRequest = resolveDiscrepancyRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).resolveDiscrepancyRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.modifyProducerStockListRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.modifyProducerStockListRequest(TaldaVio.VetisAPI.modifyProducerStockListRequestRequest request) {
            return base.Channel.modifyProducerStockListRequest(request);
        }
        
        public TaldaVio.VetisAPI.ModifyProducerStockListResponse modifyProducerStockListRequest(TaldaVio.VetisAPI.ModifyProducerStockListRequest modifyProducerStockListRequest1) {
            TaldaVio.VetisAPI.modifyProducerStockListRequestRequest inValue = new TaldaVio.VetisAPI.modifyProducerStockListRequestRequest();
            inValue.modifyProducerStockListRequest = modifyProducerStockListRequest1;
            TaldaVio.VetisAPI.modifyProducerStockListRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).modifyProducerStockListRequest(inValue);
            return retVal.modifyProducerStockListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.modifyProducerStockListRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.modifyProducerStockListRequestAsync(TaldaVio.VetisAPI.modifyProducerStockListRequestRequest request) {
            return base.Channel.modifyProducerStockListRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.modifyProducerStockListRequestResponse> modifyProducerStockListRequestAsync(TaldaVio.VetisAPI.ModifyProducerStockListRequest modifyProducerStockListRequest) {
            TaldaVio.VetisAPI.modifyProducerStockListRequestRequest inValue = new TaldaVio.VetisAPI.modifyProducerStockListRequestRequest();
            inValue.modifyProducerStockListRequest = modifyProducerStockListRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).modifyProducerStockListRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.getVetDocumentByUuidRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.getVetDocumentByUuidRequest(TaldaVio.VetisAPI.getVetDocumentByUuidRequestRequest request) {
            return base.Channel.getVetDocumentByUuidRequest(request);
        }
        
        public TaldaVio.VetisAPI.GetVetDocumentByUuidResponse getVetDocumentByUuidRequest(TaldaVio.VetisAPI.GetVetDocumentByUuidRequest getVetDocumentByUuidRequest1) {
            TaldaVio.VetisAPI.getVetDocumentByUuidRequestRequest inValue = new TaldaVio.VetisAPI.getVetDocumentByUuidRequestRequest();
            inValue.getVetDocumentByUuidRequest = getVetDocumentByUuidRequest1;
            TaldaVio.VetisAPI.getVetDocumentByUuidRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getVetDocumentByUuidRequest(inValue);
            return retVal.getVetDocumentByUuidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.getVetDocumentByUuidRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.getVetDocumentByUuidRequestAsync(TaldaVio.VetisAPI.getVetDocumentByUuidRequestRequest request) {
            return base.Channel.getVetDocumentByUuidRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.getVetDocumentByUuidRequestResponse> getVetDocumentByUuidRequestAsync(TaldaVio.VetisAPI.GetVetDocumentByUuidRequest getVetDocumentByUuidRequest) {
            TaldaVio.VetisAPI.getVetDocumentByUuidRequestRequest inValue = new TaldaVio.VetisAPI.getVetDocumentByUuidRequestRequest();
            inValue.getVetDocumentByUuidRequest = getVetDocumentByUuidRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getVetDocumentByUuidRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.getVetDocumentListRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.getVetDocumentListRequest(TaldaVio.VetisAPI.getVetDocumentListRequestRequest request) {
            return base.Channel.getVetDocumentListRequest(request);
        }
        
        public TaldaVio.VetisAPI.GetVetDocumentListResponse getVetDocumentListRequest(TaldaVio.VetisAPI.GetVetDocumentListRequest getVetDocumentListRequest1) {
            TaldaVio.VetisAPI.getVetDocumentListRequestRequest inValue = new TaldaVio.VetisAPI.getVetDocumentListRequestRequest();
            inValue.getVetDocumentListRequest = getVetDocumentListRequest1;
            TaldaVio.VetisAPI.getVetDocumentListRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getVetDocumentListRequest(inValue);
            return retVal.getVetDocumentListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.getVetDocumentListRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.getVetDocumentListRequestAsync(TaldaVio.VetisAPI.getVetDocumentListRequestRequest request) {
            return base.Channel.getVetDocumentListRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.getVetDocumentListRequestResponse> getVetDocumentListRequestAsync(TaldaVio.VetisAPI.GetVetDocumentListRequest getVetDocumentListRequest) {
            TaldaVio.VetisAPI.getVetDocumentListRequestRequest inValue = new TaldaVio.VetisAPI.getVetDocumentListRequestRequest();
            inValue.getVetDocumentListRequest = getVetDocumentListRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getVetDocumentListRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.getVetDocumentChangesListRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.getVetDocumentChangesListRequest(TaldaVio.VetisAPI.getVetDocumentChangesListRequestRequest request) {
            return base.Channel.getVetDocumentChangesListRequest(request);
        }
        
        public TaldaVio.VetisAPI.GetVetDocumentChangesListResponse getVetDocumentChangesListRequest(TaldaVio.VetisAPI.GetVetDocumentChangesListRequest getVetDocumentChangesListRequest1) {
            TaldaVio.VetisAPI.getVetDocumentChangesListRequestRequest inValue = new TaldaVio.VetisAPI.getVetDocumentChangesListRequestRequest();
            inValue.getVetDocumentChangesListRequest = getVetDocumentChangesListRequest1;
            TaldaVio.VetisAPI.getVetDocumentChangesListRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getVetDocumentChangesListRequest(inValue);
            return retVal.getVetDocumentChangesListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.getVetDocumentChangesListRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.getVetDocumentChangesListRequestAsync(TaldaVio.VetisAPI.getVetDocumentChangesListRequestRequest request) {
            return base.Channel.getVetDocumentChangesListRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.getVetDocumentChangesListRequestResponse> getVetDocumentChangesListRequestAsync(TaldaVio.VetisAPI.GetVetDocumentChangesListRequest getVetDocumentChangesListRequest) {
            TaldaVio.VetisAPI.getVetDocumentChangesListRequestRequest inValue = new TaldaVio.VetisAPI.getVetDocumentChangesListRequestRequest();
            inValue.getVetDocumentChangesListRequest = getVetDocumentChangesListRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getVetDocumentChangesListRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.getStockEntryByGuidRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.getStockEntryByGuidRequest(TaldaVio.VetisAPI.getStockEntryByGuidRequestRequest request) {
            return base.Channel.getStockEntryByGuidRequest(request);
        }
        
        public TaldaVio.VetisAPI.GetStockEntryByGuidResponse getStockEntryByGuidRequest(TaldaVio.VetisAPI.GetStockEntryByGuidRequest getStockEntryByGuidRequest1) {
            TaldaVio.VetisAPI.getStockEntryByGuidRequestRequest inValue = new TaldaVio.VetisAPI.getStockEntryByGuidRequestRequest();
            inValue.getStockEntryByGuidRequest = getStockEntryByGuidRequest1;
            TaldaVio.VetisAPI.getStockEntryByGuidRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getStockEntryByGuidRequest(inValue);
            return retVal.getStockEntryByGuidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.getStockEntryByGuidRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.getStockEntryByGuidRequestAsync(TaldaVio.VetisAPI.getStockEntryByGuidRequestRequest request) {
            return base.Channel.getStockEntryByGuidRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.getStockEntryByGuidRequestResponse> getStockEntryByGuidRequestAsync(TaldaVio.VetisAPI.GetStockEntryByGuidRequest getStockEntryByGuidRequest) {
            TaldaVio.VetisAPI.getStockEntryByGuidRequestRequest inValue = new TaldaVio.VetisAPI.getStockEntryByGuidRequestRequest();
            inValue.getStockEntryByGuidRequest = getStockEntryByGuidRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getStockEntryByGuidRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.getStockEntryByUuidRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.getStockEntryByUuidRequest(TaldaVio.VetisAPI.getStockEntryByUuidRequestRequest request) {
            return base.Channel.getStockEntryByUuidRequest(request);
        }
        
        public TaldaVio.VetisAPI.GetStockEntryByUuidResponse getStockEntryByUuidRequest(TaldaVio.VetisAPI.GetStockEntryByUuidRequest getStockEntryByUuidRequest1) {
            TaldaVio.VetisAPI.getStockEntryByUuidRequestRequest inValue = new TaldaVio.VetisAPI.getStockEntryByUuidRequestRequest();
            inValue.getStockEntryByUuidRequest = getStockEntryByUuidRequest1;
            TaldaVio.VetisAPI.getStockEntryByUuidRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getStockEntryByUuidRequest(inValue);
            return retVal.getStockEntryByUuidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.getStockEntryByUuidRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.getStockEntryByUuidRequestAsync(TaldaVio.VetisAPI.getStockEntryByUuidRequestRequest request) {
            return base.Channel.getStockEntryByUuidRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.getStockEntryByUuidRequestResponse> getStockEntryByUuidRequestAsync(TaldaVio.VetisAPI.GetStockEntryByUuidRequest getStockEntryByUuidRequest) {
            TaldaVio.VetisAPI.getStockEntryByUuidRequestRequest inValue = new TaldaVio.VetisAPI.getStockEntryByUuidRequestRequest();
            inValue.getStockEntryByUuidRequest = getStockEntryByUuidRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getStockEntryByUuidRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.getStockEntryListRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.getStockEntryListRequest(TaldaVio.VetisAPI.getStockEntryListRequestRequest request) {
            return base.Channel.getStockEntryListRequest(request);
        }
        
        public TaldaVio.VetisAPI.GetStockEntryListResponse getStockEntryListRequest(TaldaVio.VetisAPI.GetStockEntryListRequest getStockEntryListRequest1) {
            TaldaVio.VetisAPI.getStockEntryListRequestRequest inValue = new TaldaVio.VetisAPI.getStockEntryListRequestRequest();
            inValue.getStockEntryListRequest = getStockEntryListRequest1;
            TaldaVio.VetisAPI.getStockEntryListRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getStockEntryListRequest(inValue);
            return retVal.getStockEntryListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.getStockEntryListRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.getStockEntryListRequestAsync(TaldaVio.VetisAPI.getStockEntryListRequestRequest request) {
            return base.Channel.getStockEntryListRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.getStockEntryListRequestResponse> getStockEntryListRequestAsync(TaldaVio.VetisAPI.GetStockEntryListRequest getStockEntryListRequest) {
            TaldaVio.VetisAPI.getStockEntryListRequestRequest inValue = new TaldaVio.VetisAPI.getStockEntryListRequestRequest();
            inValue.getStockEntryListRequest = getStockEntryListRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getStockEntryListRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.getStockEntryChangesListRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.getStockEntryChangesListRequest(TaldaVio.VetisAPI.getStockEntryChangesListRequestRequest request) {
            return base.Channel.getStockEntryChangesListRequest(request);
        }
        
        public TaldaVio.VetisAPI.GetStockEntryChangesListResponse getStockEntryChangesListRequest(TaldaVio.VetisAPI.GetStockEntryChangesListRequest getStockEntryChangesListRequest1) {
            TaldaVio.VetisAPI.getStockEntryChangesListRequestRequest inValue = new TaldaVio.VetisAPI.getStockEntryChangesListRequestRequest();
            inValue.getStockEntryChangesListRequest = getStockEntryChangesListRequest1;
            TaldaVio.VetisAPI.getStockEntryChangesListRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getStockEntryChangesListRequest(inValue);
            return retVal.getStockEntryChangesListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.getStockEntryChangesListRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.getStockEntryChangesListRequestAsync(TaldaVio.VetisAPI.getStockEntryChangesListRequestRequest request) {
            return base.Channel.getStockEntryChangesListRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.getStockEntryChangesListRequestResponse> getStockEntryChangesListRequestAsync(TaldaVio.VetisAPI.GetStockEntryChangesListRequest getStockEntryChangesListRequest) {
            TaldaVio.VetisAPI.getStockEntryChangesListRequestRequest inValue = new TaldaVio.VetisAPI.getStockEntryChangesListRequestRequest();
            inValue.getStockEntryChangesListRequest = getStockEntryChangesListRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getStockEntryChangesListRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.getStockEntryVersionListRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.getStockEntryVersionListRequest(TaldaVio.VetisAPI.getStockEntryVersionListRequestRequest request) {
            return base.Channel.getStockEntryVersionListRequest(request);
        }
        
        public TaldaVio.VetisAPI.GetStockEntryVersionListResponse getStockEntryVersionListRequest(TaldaVio.VetisAPI.GetStockEntryVersionListRequest getStockEntryVersionListRequest1) {
            TaldaVio.VetisAPI.getStockEntryVersionListRequestRequest inValue = new TaldaVio.VetisAPI.getStockEntryVersionListRequestRequest();
            inValue.getStockEntryVersionListRequest = getStockEntryVersionListRequest1;
            TaldaVio.VetisAPI.getStockEntryVersionListRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getStockEntryVersionListRequest(inValue);
            return retVal.getStockEntryVersionListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.getStockEntryVersionListRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.getStockEntryVersionListRequestAsync(TaldaVio.VetisAPI.getStockEntryVersionListRequestRequest request) {
            return base.Channel.getStockEntryVersionListRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.getStockEntryVersionListRequestResponse> getStockEntryVersionListRequestAsync(TaldaVio.VetisAPI.GetStockEntryVersionListRequest getStockEntryVersionListRequest) {
            TaldaVio.VetisAPI.getStockEntryVersionListRequestRequest inValue = new TaldaVio.VetisAPI.getStockEntryVersionListRequestRequest();
            inValue.getStockEntryVersionListRequest = getStockEntryVersionListRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getStockEntryVersionListRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.updateTransportMovementDetailsRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.updateTransportMovementDetailsRequest(TaldaVio.VetisAPI.updateTransportMovementDetailsRequestRequest request) {
            return base.Channel.updateTransportMovementDetailsRequest(request);
        }
        
        public TaldaVio.VetisAPI.UpdateTransportMovementDetailsResponse updateTransportMovementDetailsRequest(TaldaVio.VetisAPI.UpdateTransportMovementDetailsRequest updateTransportMovementDetailsRequest1) {
            TaldaVio.VetisAPI.updateTransportMovementDetailsRequestRequest inValue = new TaldaVio.VetisAPI.updateTransportMovementDetailsRequestRequest();
            inValue.updateTransportMovementDetailsRequest = updateTransportMovementDetailsRequest1;
            TaldaVio.VetisAPI.updateTransportMovementDetailsRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).updateTransportMovementDetailsRequest(inValue);
            return retVal.updateTransportMovementDetailsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.updateTransportMovementDetailsRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.updateTransportMovementDetailsRequestAsync(TaldaVio.VetisAPI.updateTransportMovementDetailsRequestRequest request) {
            return base.Channel.updateTransportMovementDetailsRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.updateTransportMovementDetailsRequestResponse> updateTransportMovementDetailsRequestAsync(TaldaVio.VetisAPI.UpdateTransportMovementDetailsRequest updateTransportMovementDetailsRequest) {
            TaldaVio.VetisAPI.updateTransportMovementDetailsRequestRequest inValue = new TaldaVio.VetisAPI.updateTransportMovementDetailsRequestRequest();
            inValue.updateTransportMovementDetailsRequest = updateTransportMovementDetailsRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).updateTransportMovementDetailsRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.updateVeterinaryEventsRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.updateVeterinaryEventsRequest(TaldaVio.VetisAPI.updateVeterinaryEventsRequestRequest request) {
            return base.Channel.updateVeterinaryEventsRequest(request);
        }
        
        public TaldaVio.VetisAPI.UpdateVeterinaryEventsResponse updateVeterinaryEventsRequest(TaldaVio.VetisAPI.UpdateVeterinaryEventsRequest updateVeterinaryEventsRequest1) {
            TaldaVio.VetisAPI.updateVeterinaryEventsRequestRequest inValue = new TaldaVio.VetisAPI.updateVeterinaryEventsRequestRequest();
            inValue.updateVeterinaryEventsRequest = updateVeterinaryEventsRequest1;
            TaldaVio.VetisAPI.updateVeterinaryEventsRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).updateVeterinaryEventsRequest(inValue);
            return retVal.updateVeterinaryEventsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.updateVeterinaryEventsRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.updateVeterinaryEventsRequestAsync(TaldaVio.VetisAPI.updateVeterinaryEventsRequestRequest request) {
            return base.Channel.updateVeterinaryEventsRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.updateVeterinaryEventsRequestResponse> updateVeterinaryEventsRequestAsync(TaldaVio.VetisAPI.UpdateVeterinaryEventsRequest updateVeterinaryEventsRequest) {
            TaldaVio.VetisAPI.updateVeterinaryEventsRequestRequest inValue = new TaldaVio.VetisAPI.updateVeterinaryEventsRequestRequest();
            inValue.updateVeterinaryEventsRequest = updateVeterinaryEventsRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).updateVeterinaryEventsRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.checkShipmentRegionalizationRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.checkShipmentRegionalizationRequest(TaldaVio.VetisAPI.checkShipmentRegionalizationRequestRequest request) {
            return base.Channel.checkShipmentRegionalizationRequest(request);
        }
        
        public TaldaVio.VetisAPI.CheckShipmentRegionalizationResponse checkShipmentRegionalizationRequest(TaldaVio.VetisAPI.CheckShipmentRegionalizationRequest checkShipmentRegionalizationRequest1) {
            TaldaVio.VetisAPI.checkShipmentRegionalizationRequestRequest inValue = new TaldaVio.VetisAPI.checkShipmentRegionalizationRequestRequest();
            inValue.checkShipmentRegionalizationRequest = checkShipmentRegionalizationRequest1;
            TaldaVio.VetisAPI.checkShipmentRegionalizationRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).checkShipmentRegionalizationRequest(inValue);
            return retVal.checkShipmentRegionalizationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.checkShipmentRegionalizationRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.checkShipmentRegionalizationRequestAsync(TaldaVio.VetisAPI.checkShipmentRegionalizationRequestRequest request) {
            return base.Channel.checkShipmentRegionalizationRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.checkShipmentRegionalizationRequestResponse> checkShipmentRegionalizationRequestAsync(TaldaVio.VetisAPI.CheckShipmentRegionalizationRequest checkShipmentRegionalizationRequest) {
            TaldaVio.VetisAPI.checkShipmentRegionalizationRequestRequest inValue = new TaldaVio.VetisAPI.checkShipmentRegionalizationRequestRequest();
            inValue.checkShipmentRegionalizationRequest = checkShipmentRegionalizationRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).checkShipmentRegionalizationRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.addBusinessEntityUserRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.addBusinessEntityUserRequest(TaldaVio.VetisAPI.addBusinessEntityUserRequestRequest request) {
            return base.Channel.addBusinessEntityUserRequest(request);
        }
        
        public TaldaVio.VetisAPI.AddBusinessEntityUserResponse addBusinessEntityUserRequest(TaldaVio.VetisAPI.AddBusinessEntityUserRequest addBusinessEntityUserRequest1) {
            TaldaVio.VetisAPI.addBusinessEntityUserRequestRequest inValue = new TaldaVio.VetisAPI.addBusinessEntityUserRequestRequest();
            inValue.addBusinessEntityUserRequest = addBusinessEntityUserRequest1;
            TaldaVio.VetisAPI.addBusinessEntityUserRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).addBusinessEntityUserRequest(inValue);
            return retVal.addBusinessEntityUserResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.addBusinessEntityUserRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.addBusinessEntityUserRequestAsync(TaldaVio.VetisAPI.addBusinessEntityUserRequestRequest request) {
            return base.Channel.addBusinessEntityUserRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.addBusinessEntityUserRequestResponse> addBusinessEntityUserRequestAsync(TaldaVio.VetisAPI.AddBusinessEntityUserRequest addBusinessEntityUserRequest) {
            TaldaVio.VetisAPI.addBusinessEntityUserRequestRequest inValue = new TaldaVio.VetisAPI.addBusinessEntityUserRequestRequest();
            inValue.addBusinessEntityUserRequest = addBusinessEntityUserRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).addBusinessEntityUserRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.getBusinessEntityUserListRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.getBusinessEntityUserListRequest(TaldaVio.VetisAPI.getBusinessEntityUserListRequestRequest request) {
            return base.Channel.getBusinessEntityUserListRequest(request);
        }
        
        public TaldaVio.VetisAPI.GetBusinessEntityUserListResponse getBusinessEntityUserListRequest(TaldaVio.VetisAPI.GetBusinessEntityUserListRequest getBusinessEntityUserListRequest1) {
            TaldaVio.VetisAPI.getBusinessEntityUserListRequestRequest inValue = new TaldaVio.VetisAPI.getBusinessEntityUserListRequestRequest();
            inValue.getBusinessEntityUserListRequest = getBusinessEntityUserListRequest1;
            TaldaVio.VetisAPI.getBusinessEntityUserListRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getBusinessEntityUserListRequest(inValue);
            return retVal.getBusinessEntityUserListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.getBusinessEntityUserListRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.getBusinessEntityUserListRequestAsync(TaldaVio.VetisAPI.getBusinessEntityUserListRequestRequest request) {
            return base.Channel.getBusinessEntityUserListRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.getBusinessEntityUserListRequestResponse> getBusinessEntityUserListRequestAsync(TaldaVio.VetisAPI.GetBusinessEntityUserListRequest getBusinessEntityUserListRequest) {
            TaldaVio.VetisAPI.getBusinessEntityUserListRequestRequest inValue = new TaldaVio.VetisAPI.getBusinessEntityUserListRequestRequest();
            inValue.getBusinessEntityUserListRequest = getBusinessEntityUserListRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getBusinessEntityUserListRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.getBusinessEntityUserRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.getBusinessEntityUserRequest(TaldaVio.VetisAPI.getBusinessEntityUserRequestRequest request) {
            return base.Channel.getBusinessEntityUserRequest(request);
        }
        
        public TaldaVio.VetisAPI.GetBusinessEntityUserResponse getBusinessEntityUserRequest(TaldaVio.VetisAPI.GetBusinessEntityUserRequest getBusinessEntityUserRequest1) {
            TaldaVio.VetisAPI.getBusinessEntityUserRequestRequest inValue = new TaldaVio.VetisAPI.getBusinessEntityUserRequestRequest();
            inValue.getBusinessEntityUserRequest = getBusinessEntityUserRequest1;
            TaldaVio.VetisAPI.getBusinessEntityUserRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getBusinessEntityUserRequest(inValue);
            return retVal.getBusinessEntityUserResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.getBusinessEntityUserRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.getBusinessEntityUserRequestAsync(TaldaVio.VetisAPI.getBusinessEntityUserRequestRequest request) {
            return base.Channel.getBusinessEntityUserRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.getBusinessEntityUserRequestResponse> getBusinessEntityUserRequestAsync(TaldaVio.VetisAPI.GetBusinessEntityUserRequest getBusinessEntityUserRequest) {
            TaldaVio.VetisAPI.getBusinessEntityUserRequestRequest inValue = new TaldaVio.VetisAPI.getBusinessEntityUserRequestRequest();
            inValue.getBusinessEntityUserRequest = getBusinessEntityUserRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getBusinessEntityUserRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.updateUserAuthoritiesRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.updateUserAuthoritiesRequest(TaldaVio.VetisAPI.updateUserAuthoritiesRequestRequest request) {
            return base.Channel.updateUserAuthoritiesRequest(request);
        }
        
        public TaldaVio.VetisAPI.UpdateUserAuthoritiesResponse updateUserAuthoritiesRequest(TaldaVio.VetisAPI.UpdateUserAuthoritiesRequest updateUserAuthoritiesRequest1) {
            TaldaVio.VetisAPI.updateUserAuthoritiesRequestRequest inValue = new TaldaVio.VetisAPI.updateUserAuthoritiesRequestRequest();
            inValue.updateUserAuthoritiesRequest = updateUserAuthoritiesRequest1;
            TaldaVio.VetisAPI.updateUserAuthoritiesRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).updateUserAuthoritiesRequest(inValue);
            return retVal.updateUserAuthoritiesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.updateUserAuthoritiesRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.updateUserAuthoritiesRequestAsync(TaldaVio.VetisAPI.updateUserAuthoritiesRequestRequest request) {
            return base.Channel.updateUserAuthoritiesRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.updateUserAuthoritiesRequestResponse> updateUserAuthoritiesRequestAsync(TaldaVio.VetisAPI.UpdateUserAuthoritiesRequest updateUserAuthoritiesRequest) {
            TaldaVio.VetisAPI.updateUserAuthoritiesRequestRequest inValue = new TaldaVio.VetisAPI.updateUserAuthoritiesRequestRequest();
            inValue.updateUserAuthoritiesRequest = updateUserAuthoritiesRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).updateUserAuthoritiesRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.updateUserWorkingAreasRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.updateUserWorkingAreasRequest(TaldaVio.VetisAPI.updateUserWorkingAreasRequestRequest request) {
            return base.Channel.updateUserWorkingAreasRequest(request);
        }
        
        public TaldaVio.VetisAPI.UpdateUserWorkingAreasResponse updateUserWorkingAreasRequest(TaldaVio.VetisAPI.UpdateUserWorkingAreasRequest updateUserWorkingAreasRequest1) {
            TaldaVio.VetisAPI.updateUserWorkingAreasRequestRequest inValue = new TaldaVio.VetisAPI.updateUserWorkingAreasRequestRequest();
            inValue.updateUserWorkingAreasRequest = updateUserWorkingAreasRequest1;
            TaldaVio.VetisAPI.updateUserWorkingAreasRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).updateUserWorkingAreasRequest(inValue);
            return retVal.updateUserWorkingAreasResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.updateUserWorkingAreasRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.updateUserWorkingAreasRequestAsync(TaldaVio.VetisAPI.updateUserWorkingAreasRequestRequest request) {
            return base.Channel.updateUserWorkingAreasRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.updateUserWorkingAreasRequestResponse> updateUserWorkingAreasRequestAsync(TaldaVio.VetisAPI.UpdateUserWorkingAreasRequest updateUserWorkingAreasRequest) {
            TaldaVio.VetisAPI.updateUserWorkingAreasRequestRequest inValue = new TaldaVio.VetisAPI.updateUserWorkingAreasRequestRequest();
            inValue.updateUserWorkingAreasRequest = updateUserWorkingAreasRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).updateUserWorkingAreasRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.unbindBusinessEntityUserRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.unbindBusinessEntityUserRequest(TaldaVio.VetisAPI.unbindBusinessEntityUserRequestRequest request) {
            return base.Channel.unbindBusinessEntityUserRequest(request);
        }
        
        public TaldaVio.VetisAPI.UnbindBusinessEntityUserResponse unbindBusinessEntityUserRequest(TaldaVio.VetisAPI.UnbindBusinessEntityUserRequest unbindBusinessEntityUserRequest1) {
            TaldaVio.VetisAPI.unbindBusinessEntityUserRequestRequest inValue = new TaldaVio.VetisAPI.unbindBusinessEntityUserRequestRequest();
            inValue.unbindBusinessEntityUserRequest = unbindBusinessEntityUserRequest1;
            TaldaVio.VetisAPI.unbindBusinessEntityUserRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).unbindBusinessEntityUserRequest(inValue);
            return retVal.unbindBusinessEntityUserResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.unbindBusinessEntityUserRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.unbindBusinessEntityUserRequestAsync(TaldaVio.VetisAPI.unbindBusinessEntityUserRequestRequest request) {
            return base.Channel.unbindBusinessEntityUserRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.unbindBusinessEntityUserRequestResponse> unbindBusinessEntityUserRequestAsync(TaldaVio.VetisAPI.UnbindBusinessEntityUserRequest unbindBusinessEntityUserRequest) {
            TaldaVio.VetisAPI.unbindBusinessEntityUserRequestRequest inValue = new TaldaVio.VetisAPI.unbindBusinessEntityUserRequestRequest();
            inValue.unbindBusinessEntityUserRequest = unbindBusinessEntityUserRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).unbindBusinessEntityUserRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaldaVio.VetisAPI.getApplicableUserAuthorityListRequestResponse TaldaVio.VetisAPI.MercuryG2BServicePortType.getApplicableUserAuthorityListRequest(TaldaVio.VetisAPI.getApplicableUserAuthorityListRequestRequest request) {
            return base.Channel.getApplicableUserAuthorityListRequest(request);
        }
        
        public TaldaVio.VetisAPI.GetApplicableUserAuthorityListResponse getApplicableUserAuthorityListRequest(TaldaVio.VetisAPI.GetApplicableUserAuthorityListRequest getApplicableUserAuthorityListRequest1) {
            TaldaVio.VetisAPI.getApplicableUserAuthorityListRequestRequest inValue = new TaldaVio.VetisAPI.getApplicableUserAuthorityListRequestRequest();
            inValue.getApplicableUserAuthorityListRequest = getApplicableUserAuthorityListRequest1;
            TaldaVio.VetisAPI.getApplicableUserAuthorityListRequestResponse retVal = ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getApplicableUserAuthorityListRequest(inValue);
            return retVal.getApplicableUserAuthorityListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TaldaVio.VetisAPI.getApplicableUserAuthorityListRequestResponse> TaldaVio.VetisAPI.MercuryG2BServicePortType.getApplicableUserAuthorityListRequestAsync(TaldaVio.VetisAPI.getApplicableUserAuthorityListRequestRequest request) {
            return base.Channel.getApplicableUserAuthorityListRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<TaldaVio.VetisAPI.getApplicableUserAuthorityListRequestResponse> getApplicableUserAuthorityListRequestAsync(TaldaVio.VetisAPI.GetApplicableUserAuthorityListRequest getApplicableUserAuthorityListRequest) {
            TaldaVio.VetisAPI.getApplicableUserAuthorityListRequestRequest inValue = new TaldaVio.VetisAPI.getApplicableUserAuthorityListRequestRequest();
            inValue.getApplicableUserAuthorityListRequest = getApplicableUserAuthorityListRequest;
            return ((TaldaVio.VetisAPI.MercuryG2BServicePortType)(this)).getApplicableUserAuthorityListRequestAsync(inValue);
        }
    }
}
