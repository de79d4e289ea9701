namespace TaldaVio.VetisEnterpriseAPI {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class businessEntityByGuid {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getBusinessEntityByGuidRequest getBusinessEntityByGuidRequest;
        
        public businessEntityByGuid() {
        }
        
        public businessEntityByGuid(getBusinessEntityByGuidRequest getBusinessEntityByGuidRequest) {
            this.getBusinessEntityByGuidRequest = getBusinessEntityByGuidRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class businessEntityByResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getBusinessEntityByGuidResponse getBusinessEntityByGuidResponse;
        
        public businessEntityByResponse() {
        }
        
        public businessEntityByResponse(getBusinessEntityByGuidResponse getBusinessEntityByGuidResponse) {
            this.getBusinessEntityByGuidResponse = getBusinessEntityByGuidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class businessEntityByUuid {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getBusinessEntityByUuidRequest getBusinessEntityByUuidRequest;
        
        public businessEntityByUuid() {
        }
        
        public businessEntityByUuid(getBusinessEntityByUuidRequest getBusinessEntityByUuidRequest) {
            this.getBusinessEntityByUuidRequest = getBusinessEntityByUuidRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class businessEntityByUuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getBusinessEntityByUuidResponse getBusinessEntityByUuidResponse;
        
        public businessEntityByUuidResponse() {
        }
        
        public businessEntityByUuidResponse(getBusinessEntityByUuidResponse getBusinessEntityByUuidResponse) {
            this.getBusinessEntityByUuidResponse = getBusinessEntityByUuidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class businessEntityList1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getBusinessEntityListRequest getBusinessEntityListRequest;
        
        public businessEntityList1() {
        }
        
        public businessEntityList1(getBusinessEntityListRequest getBusinessEntityListRequest) {
            this.getBusinessEntityListRequest = getBusinessEntityListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class businessEntityListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getBusinessEntityListResponse getBusinessEntityListResponse;
        
        public businessEntityListResponse() {
        }
        
        public businessEntityListResponse(getBusinessEntityListResponse getBusinessEntityListResponse) {
            this.getBusinessEntityListResponse = getBusinessEntityListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class businessEntityChangesList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getBusinessEntityChangesListRequest getBusinessEntityChangesListRequest;
        
        public businessEntityChangesList() {
        }
        
        public businessEntityChangesList(getBusinessEntityChangesListRequest getBusinessEntityChangesListRequest) {
            this.getBusinessEntityChangesListRequest = getBusinessEntityChangesListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class businessEntityChangesListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getBusinessEntityChangesListResponse getBusinessEntityChangesListResponse;
        
        public businessEntityChangesListResponse() {
        }
        
        public businessEntityChangesListResponse(getBusinessEntityChangesListResponse getBusinessEntityChangesListResponse) {
            this.getBusinessEntityChangesListResponse = getBusinessEntityChangesListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class enterpriseByGuid {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getEnterpriseByGuidRequest getEnterpriseByGuidRequest;
        
        public enterpriseByGuid() {
        }
        
        public enterpriseByGuid(getEnterpriseByGuidRequest getEnterpriseByGuidRequest) {
            this.getEnterpriseByGuidRequest = getEnterpriseByGuidRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class enterpriseByResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getEnterpriseByGuidResponse getEnterpriseByGuidResponse;
        
        public enterpriseByResponse() {
        }
        
        public enterpriseByResponse(getEnterpriseByGuidResponse getEnterpriseByGuidResponse) {
            this.getEnterpriseByGuidResponse = getEnterpriseByGuidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class enterpriseByUuid {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getEnterpriseByUuidRequest getEnterpriseByUuidRequest;
        
        public enterpriseByUuid() {
        }
        
        public enterpriseByUuid(getEnterpriseByUuidRequest getEnterpriseByUuidRequest) {
            this.getEnterpriseByUuidRequest = getEnterpriseByUuidRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class enterpriseByUuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getEnterpriseByUuidResponse getEnterpriseByUuidResponse;
        
        public enterpriseByUuidResponse() {
        }
        
        public enterpriseByUuidResponse(getEnterpriseByUuidResponse getEnterpriseByUuidResponse) {
            this.getEnterpriseByUuidResponse = getEnterpriseByUuidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class foreignEnterpriseList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getForeignEnterpriseListRequest getForeignEnterpriseListRequest;
        
        public foreignEnterpriseList() {
        }
        
        public foreignEnterpriseList(getForeignEnterpriseListRequest getForeignEnterpriseListRequest) {
            this.getForeignEnterpriseListRequest = getForeignEnterpriseListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class foreignEnterpriseListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getForeignEnterpriseListResponse getForeignEnterpriseListResponse;
        
        public foreignEnterpriseListResponse() {
        }
        
        public foreignEnterpriseListResponse(getForeignEnterpriseListResponse getForeignEnterpriseListResponse) {
            this.getForeignEnterpriseListResponse = getForeignEnterpriseListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class russianEnterpriseList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getRussianEnterpriseListRequest getRussianEnterpriseListRequest;
        
        public russianEnterpriseList() {
        }
        
        public russianEnterpriseList(getRussianEnterpriseListRequest getRussianEnterpriseListRequest) {
            this.getRussianEnterpriseListRequest = getRussianEnterpriseListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class russianEnterpriseListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getRussianEnterpriseListResponse getRussianEnterpriseListResponse;
        
        public russianEnterpriseListResponse() {
        }
        
        public russianEnterpriseListResponse(getRussianEnterpriseListResponse getRussianEnterpriseListResponse) {
            this.getRussianEnterpriseListResponse = getRussianEnterpriseListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class foreignEnterpriseChangesList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getForeignEnterpriseChangesListRequest getForeignEnterpriseChangesListRequest;
        
        public foreignEnterpriseChangesList() {
        }
        
        public foreignEnterpriseChangesList(getForeignEnterpriseChangesListRequest getForeignEnterpriseChangesListRequest) {
            this.getForeignEnterpriseChangesListRequest = getForeignEnterpriseChangesListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class foreignEnterpriseChangesListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getForeignEnterpriseChangesListResponse getForeignEnterpriseChangesListResponse;
        
        public foreignEnterpriseChangesListResponse() {
        }
        
        public foreignEnterpriseChangesListResponse(getForeignEnterpriseChangesListResponse getForeignEnterpriseChangesListResponse) {
            this.getForeignEnterpriseChangesListResponse = getForeignEnterpriseChangesListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class russianEnterpriseChangesList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getRussianEnterpriseChangesListRequest getRussianEnterpriseChangesListRequest;
        
        public russianEnterpriseChangesList() {
        }
        
        public russianEnterpriseChangesList(getRussianEnterpriseChangesListRequest getRussianEnterpriseChangesListRequest) {
            this.getRussianEnterpriseChangesListRequest = getRussianEnterpriseChangesListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class russianEnterpriseChangesListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getRussianEnterpriseChangesListResponse getRussianEnterpriseChangesListResponse;
        
        public russianEnterpriseChangesListResponse() {
        }
        
        public russianEnterpriseChangesListResponse(getRussianEnterpriseChangesListResponse getRussianEnterpriseChangesListResponse) {
            this.getRussianEnterpriseChangesListResponse = getRussianEnterpriseChangesListResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class businessMemberByGLN {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getBusinessMemberByGLNRequest getBusinessMemberByGLNRequest;
        
        public businessMemberByGLN() {
        }
        
        public businessMemberByGLN(getBusinessMemberByGLNRequest getBusinessMemberByGLNRequest) {
            this.getBusinessMemberByGLNRequest = getBusinessMemberByGLNRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class businessMemberByGLNResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getBusinessMemberByGLNResponse getBusinessMemberByGLNResponse;
        
        public businessMemberByGLNResponse() {
        }
        
        public businessMemberByGLNResponse(getBusinessMemberByGLNResponse getBusinessMemberByGLNResponse) {
            this.getBusinessMemberByGLNResponse = getBusinessMemberByGLNResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class activityLocationList1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getActivityLocationListRequest getActivityLocationListRequest;
        
        public activityLocationList1() {
        }
        
        public activityLocationList1(getActivityLocationListRequest getActivityLocationListRequest) {
            this.getActivityLocationListRequest = getActivityLocationListRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class activityLocationListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2", Order=0)]
        public getActivityLocationListResponse getActivityLocationListResponse;
        
        public activityLocationListResponse() {
        }
        
        public activityLocationListResponse(getActivityLocationListResponse getActivityLocationListResponse) {
            this.getActivityLocationListResponse = getActivityLocationListResponse;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getBusinessEntityByGuidRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getBusinessEntityByGuidRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getBusinessEntityByGuidResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getBusinessEntityByGuidResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getBusinessEntityByUuidRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getBusinessEntityByUuidRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getBusinessEntityByUuidResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getBusinessEntityByUuidResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private BusinessEntity businessEntityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2", Order=0)]
        public BusinessEntity businessEntity {
            get {
                return this.businessEntityField;
            }
            set {
                this.businessEntityField = value;
                this.RaisePropertyChanged("businessEntity");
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
    [System.Xml.Serialization.XmlRootAttribute("getBusinessEntityListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getBusinessEntityListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getBusinessEntityListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getBusinessEntityListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getBusinessEntityChangesListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getBusinessEntityChangesListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getBusinessEntityChangesListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getBusinessEntityChangesListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getEnterpriseByGuidRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getEnterpriseByGuidRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getEnterpriseByGuidResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getEnterpriseByGuidResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getEnterpriseByUuidRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getEnterpriseByUuidRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getEnterpriseByUuidResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getEnterpriseByUuidResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getForeignEnterpriseListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getForeignEnterpriseListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getForeignEnterpriseListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getForeignEnterpriseListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getRussianEnterpriseListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getRussianEnterpriseListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getRussianEnterpriseListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getRussianEnterpriseListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getForeignEnterpriseChangesListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getForeignEnterpriseChangesListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getForeignEnterpriseChangesListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getForeignEnterpriseChangesListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getRussianEnterpriseChangesListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getRussianEnterpriseChangesListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getRussianEnterpriseChangesListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getRussianEnterpriseChangesListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getBusinessMemberByGLNRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getBusinessMemberByGLNRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getBusinessMemberByGLNResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getBusinessMemberByGLNResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getActivityLocationListRequest", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getActivityLocationListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlRootAttribute("getActivityLocationListResponse", Namespace="http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2")]
    public class getActivityLocationListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
