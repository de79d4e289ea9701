namespace TaldaVio.VetisDictionaryAPI {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class purposeByGuid {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getPurposeByGuidRequest getPurposeByGuidRequest;
        
        public purposeByGuid() {
        }
        
        public purposeByGuid(getPurposeByGuidRequest getPurposeByGuidRequest) {
            this.getPurposeByGuidRequest = getPurposeByGuidRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class purposeByGuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getPurposeByGuidResponse getPurposeByGuidResponse;
        
        public purposeByGuidResponse() {
        }
        
        public purposeByGuidResponse(getPurposeByGuidResponse getPurposeByGuidResponse) {
            this.getPurposeByGuidResponse = getPurposeByGuidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class purposeByUuid {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getPurposeByUuidRequest getPurposeByUuidRequest;
        
        public purposeByUuid() {
        }
        
        public purposeByUuid(getPurposeByUuidRequest getPurposeByUuidRequest) {
            this.getPurposeByUuidRequest = getPurposeByUuidRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class purposeByUuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getPurposeByUuidResponse getPurposeByUuidResponse;
        
        public purposeByUuidResponse() {
        }
        
        public purposeByUuidResponse(getPurposeByUuidResponse getPurposeByUuidResponse) {
            this.getPurposeByUuidResponse = getPurposeByUuidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class purposeList1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getPurposeListRequest getPurposeListRequest;
        
        public purposeList1() {
        }
        
        public purposeList1(getPurposeListRequest getPurposeListRequest) {
            this.getPurposeListRequest = getPurposeListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class purposeListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getPurposeListResponse getPurposeListResponse;
        
        public purposeListResponse() {
        }
        
        public purposeListResponse(getPurposeListResponse getPurposeListResponse) {
            this.getPurposeListResponse = getPurposeListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class purposeChangesList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getPurposeChangesListRequest getPurposeChangesListRequest;
        
        public purposeChangesList() {
        }
        
        public purposeChangesList(getPurposeChangesListRequest getPurposeChangesListRequest) {
            this.getPurposeChangesListRequest = getPurposeChangesListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class purposeChangesListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getPurposeChangesListResponse getPurposeChangesListResponse;
        
        public purposeChangesListResponse() {
        }
        
        public purposeChangesListResponse(getPurposeChangesListResponse getPurposeChangesListResponse) {
            this.getPurposeChangesListResponse = getPurposeChangesListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class unitByGuid {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getUnitByGuidRequest getUnitByGuidRequest;
        
        public unitByGuid() {
        }
        
        public unitByGuid(getUnitByGuidRequest getUnitByGuidRequest) {
            this.getUnitByGuidRequest = getUnitByGuidRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class unitByGuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getUnitByGuidResponse getUnitByGuidResponse;
        
        public unitByGuidResponse() {
        }
        
        public unitByGuidResponse(getUnitByGuidResponse getUnitByGuidResponse) {
            this.getUnitByGuidResponse = getUnitByGuidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class unitByUuid {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getUnitByUuidRequest getUnitByUuidRequest;
        
        public unitByUuid() {
        }
        
        public unitByUuid(getUnitByUuidRequest getUnitByUuidRequest) {
            this.getUnitByUuidRequest = getUnitByUuidRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class unitByUuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getUnitByUuidResponse getUnitByUuidResponse;
        
        public unitByUuidResponse() {
        }
        
        public unitByUuidResponse(getUnitByUuidResponse getUnitByUuidResponse) {
            this.getUnitByUuidResponse = getUnitByUuidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class unitList1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getUnitListRequest getUnitListRequest;
        
        public unitList1() {
        }
        
        public unitList1(getUnitListRequest getUnitListRequest) {
            this.getUnitListRequest = getUnitListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class unitListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getUnitListResponse getUnitListResponse;
        
        public unitListResponse() {
        }
        
        public unitListResponse(getUnitListResponse getUnitListResponse) {
            this.getUnitListResponse = getUnitListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class unitChangesList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getUnitChangesListRequest getUnitChangesListRequest;
        
        public unitChangesList() {
        }
        
        public unitChangesList(getUnitChangesListRequest getUnitChangesListRequest) {
            this.getUnitChangesListRequest = getUnitChangesListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class unitChangesListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getUnitChangesListResponse getUnitChangesListResponse;
        
        public unitChangesListResponse() {
        }
        
        public unitChangesListResponse(getUnitChangesListResponse getUnitChangesListResponse) {
            this.getUnitChangesListResponse = getUnitChangesListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class diseaseByGuid {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getDiseaseByGuidRequest getDiseaseByGuidRequest;
        
        public diseaseByGuid() {
        }
        
        public diseaseByGuid(getDiseaseByGuidRequest getDiseaseByGuidRequest) {
            this.getDiseaseByGuidRequest = getDiseaseByGuidRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class diseaseByGuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getDiseaseByGuidResponse getDiseaseByGuidResponse;
        
        public diseaseByGuidResponse() {
        }
        
        public diseaseByGuidResponse(getDiseaseByGuidResponse getDiseaseByGuidResponse) {
            this.getDiseaseByGuidResponse = getDiseaseByGuidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class diseaseByUuid {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getDiseaseByUuidRequest getDiseaseByUuidRequest;
        
        public diseaseByUuid() {
        }
        
        public diseaseByUuid(getDiseaseByUuidRequest getDiseaseByUuidRequest) {
            this.getDiseaseByUuidRequest = getDiseaseByUuidRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class diseaseByUuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getDiseaseByUuidResponse getDiseaseByUuidResponse;
        
        public diseaseByUuidResponse() {
        }
        
        public diseaseByUuidResponse(getDiseaseByUuidResponse getDiseaseByUuidResponse) {
            this.getDiseaseByUuidResponse = getDiseaseByUuidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class diseaseList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getDiseaseListRequest getDiseaseListRequest;
        
        public diseaseList() {
        }
        
        public diseaseList(getDiseaseListRequest getDiseaseListRequest) {
            this.getDiseaseListRequest = getDiseaseListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class diseaseListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getDiseaseListResponse getDiseaseListResponse;
        
        public diseaseListResponse() {
        }
        
        public diseaseListResponse(getDiseaseListResponse getDiseaseListResponse) {
            this.getDiseaseListResponse = getDiseaseListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class diseaseChangesList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getDiseaseChangesListRequest getDiseaseChangesListRequest;
        
        public diseaseChangesList() {
        }
        
        public diseaseChangesList(getDiseaseChangesListRequest getDiseaseChangesListRequest) {
            this.getDiseaseChangesListRequest = getDiseaseChangesListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class diseaseChangesListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getDiseaseChangesListResponse getDiseaseChangesListResponse;
        
        public diseaseChangesListResponse() {
        }
        
        public diseaseChangesListResponse(getDiseaseChangesListResponse getDiseaseChangesListResponse) {
            this.getDiseaseChangesListResponse = getDiseaseChangesListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class researchMethodByGuid {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getResearchMethodByGuidRequest getResearchMethodByGuidRequest;
        
        public researchMethodByGuid() {
        }
        
        public researchMethodByGuid(getResearchMethodByGuidRequest getResearchMethodByGuidRequest) {
            this.getResearchMethodByGuidRequest = getResearchMethodByGuidRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class researchMethodByGuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getResearchMethodByGuidResponse getResearchMethodByGuidResponse;
        
        public researchMethodByGuidResponse() {
        }
        
        public researchMethodByGuidResponse(getResearchMethodByGuidResponse getResearchMethodByGuidResponse) {
            this.getResearchMethodByGuidResponse = getResearchMethodByGuidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class researchMethodByUuid {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getResearchMethodByUuidRequest getResearchMethodByUuidRequest;
        
        public researchMethodByUuid() {
        }
        
        public researchMethodByUuid(getResearchMethodByUuidRequest getResearchMethodByUuidRequest) {
            this.getResearchMethodByUuidRequest = getResearchMethodByUuidRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class researchMethodByUuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getResearchMethodByUuidResponse getResearchMethodByUuidResponse;
        
        public researchMethodByUuidResponse() {
        }
        
        public researchMethodByUuidResponse(getResearchMethodByUuidResponse getResearchMethodByUuidResponse) {
            this.getResearchMethodByUuidResponse = getResearchMethodByUuidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class researchMethodList1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getResearchMethodListRequest getResearchMethodListRequest;
        
        public researchMethodList1() {
        }
        
        public researchMethodList1(getResearchMethodListRequest getResearchMethodListRequest) {
            this.getResearchMethodListRequest = getResearchMethodListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class researchMethodListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getResearchMethodListResponse getResearchMethodListResponse;
        
        public researchMethodListResponse() {
        }
        
        public researchMethodListResponse(getResearchMethodListResponse getResearchMethodListResponse) {
            this.getResearchMethodListResponse = getResearchMethodListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class researchMethodChangesList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getResearchMethodChangesListRequest getResearchMethodChangesListRequest;
        
        public researchMethodChangesList() {
        }
        
        public researchMethodChangesList(getResearchMethodChangesListRequest getResearchMethodChangesListRequest) {
            this.getResearchMethodChangesListRequest = getResearchMethodChangesListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class researchMethodChangesListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getResearchMethodChangesListResponse getResearchMethodChangesListResponse;
        
        public researchMethodChangesListResponse() {
        }
        
        public researchMethodChangesListResponse(getResearchMethodChangesListResponse getResearchMethodChangesListResponse) {
            this.getResearchMethodChangesListResponse = getResearchMethodChangesListResponse;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getPurposeByGuidRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getPurposeByGuidRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getPurposeByGuidResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getPurposeByGuidResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getPurposeByUuidRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getPurposeByUuidRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getPurposeByUuidResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getPurposeByUuidResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getPurposeListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getPurposeListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getPurposeListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getPurposeListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getPurposeChangesListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getPurposeChangesListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getPurposeChangesListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getPurposeChangesListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getUnitByGuidRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getUnitByGuidRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getUnitByGuidResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getUnitByGuidResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getUnitByUuidRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getUnitByUuidRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string uuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://api.vetrf.ru/schema/cdm/base", Order=0)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
                this.RaisePropertyChanged("uuid");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getUnitByUuidResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getUnitByUuidResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Unit unitField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2", Order=0)]
        public Unit unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
                this.RaisePropertyChanged("unit");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getUnitListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getUnitListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getUnitListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getUnitListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getUnitChangesListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getUnitChangesListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getUnitChangesListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getUnitChangesListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getDiseaseByGuidRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getDiseaseByGuidRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getDiseaseByGuidResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getDiseaseByGuidResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getDiseaseByUuidRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getDiseaseByUuidRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getDiseaseByUuidResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getDiseaseByUuidResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getDiseaseListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getDiseaseListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getDiseaseListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getDiseaseListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getDiseaseChangesListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getDiseaseChangesListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getDiseaseChangesListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getDiseaseChangesListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getResearchMethodByGuidRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getResearchMethodByGuidRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getResearchMethodByGuidResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getResearchMethodByGuidResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getResearchMethodByUuidRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getResearchMethodByUuidRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getResearchMethodByUuidResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getResearchMethodByUuidResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getResearchMethodListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getResearchMethodListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getResearchMethodListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getResearchMethodListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getResearchMethodChangesListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getResearchMethodChangesListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getResearchMethodChangesListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getResearchMethodChangesListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
