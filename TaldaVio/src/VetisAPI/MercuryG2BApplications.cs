namespace TaldaVio.VetisAPI {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/g2b/applications/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getVetDocumentListRequest", Namespace="http://api.vetrf.ru/schema/cdm/mercury/g2b/applications/v2")]
    public class GetVetDocumentListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string localTransactionIdField;
        
        private User initiatorField;
        
        private ListOptions listOptionsField;
        
        private VetDocumentType vetDocumentTypeField;
        
        private bool vetDocumentTypeFieldSpecified;
        
        private VetDocumentStatus vetDocumentStatusField;
        
        private bool vetDocumentStatusFieldSpecified;
        
        private DateInterval issueDateIntervalField;
        
        private string enterpriseGuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string localTransactionId {
            get {
                return this.localTransactionIdField;
            }
            set {
                this.localTransactionIdField = value;
                this.RaisePropertyChanged("localTransactionId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public User initiator {
            get {
                return this.initiatorField;
            }
            set {
                this.initiatorField = value;
                this.RaisePropertyChanged("initiator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://api.vetrf.ru/schema/cdm/base", Order=2)]
        public ListOptions listOptions {
            get {
                return this.listOptionsField;
            }
            set {
                this.listOptionsField = value;
                this.RaisePropertyChanged("listOptions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2", Order=3)]
        public VetDocumentType vetDocumentType {
            get {
                return this.vetDocumentTypeField;
            }
            set {
                this.vetDocumentTypeField = value;
                this.RaisePropertyChanged("vetDocumentType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vetDocumentTypeSpecified {
            get {
                return this.vetDocumentTypeFieldSpecified;
            }
            set {
                this.vetDocumentTypeFieldSpecified = value;
                this.RaisePropertyChanged("vetDocumentTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2", Order=4)]
        public VetDocumentStatus vetDocumentStatus {
            get {
                return this.vetDocumentStatusField;
            }
            set {
                this.vetDocumentStatusField = value;
                this.RaisePropertyChanged("vetDocumentStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vetDocumentStatusSpecified {
            get {
                return this.vetDocumentStatusFieldSpecified;
            }
            set {
                this.vetDocumentStatusFieldSpecified = value;
                this.RaisePropertyChanged("vetDocumentStatusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2", Order=5)]
        public DateInterval issueDateInterval {
            get {
                return this.issueDateIntervalField;
            }
            set {
                this.issueDateIntervalField = value;
                this.RaisePropertyChanged("issueDateInterval");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2", Order=6)]
        public string enterpriseGuid {
            get {
                return this.enterpriseGuidField;
            }
            set {
                this.enterpriseGuidField = value;
                this.RaisePropertyChanged("enterpriseGuid");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/g2b/applications/v2")]
    [System.Xml.Serialization.XmlRootAttribute("getVetDocumentListResponse", Namespace="http://api.vetrf.ru/schema/cdm/mercury/g2b/applications/v2")]
    public class GetVetDocumentListResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private VetDocumentList vetDocumentListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2", Order=0)]
        public VetDocumentList vetDocumentList {
            get {
                return this.vetDocumentListField;
            }
            set {
                this.vetDocumentListField = value;
                this.RaisePropertyChanged("vetDocumentList");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/g2b/applications/v2")]
    [System.Xml.Serialization.XmlRootAttribute("processIncomingConsignmentRequest", Namespace="http://api.vetrf.ru/schema/cdm/mercury/g2b/applications/v2")]
    public class ProcessIncomingConsignmentRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string localTransactionIdField;
        
        private User initiatorField;
        
        private Delivery deliveryField;
        
        private DeliveryFactList deliveryFactsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string localTransactionId {
            get {
                return this.localTransactionIdField;
            }
            set {
                this.localTransactionIdField = value;
                this.RaisePropertyChanged("localTransactionId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public User initiator {
            get {
                return this.initiatorField;
            }
            set {
                this.initiatorField = value;
                this.RaisePropertyChanged("initiator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Delivery delivery {
            get {
                return this.deliveryField;
            }
            set {
                this.deliveryField = value;
                this.RaisePropertyChanged("delivery");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DeliveryFactList deliveryFacts {
            get {
                return this.deliveryFactsField;
            }
            set {
                this.deliveryFactsField = value;
                this.RaisePropertyChanged("deliveryFacts");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/g2b/applications/v2")]
    [System.Xml.Serialization.XmlRootAttribute("processIncomingConsignmentResponse", Namespace="http://api.vetrf.ru/schema/cdm/mercury/g2b/applications/v2")]
    public class ProcessIncomingConsignmentResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public class User : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string loginField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string login {
            get {
                return this.loginField;
            }
            set {
                this.loginField = value;
                this.RaisePropertyChanged("login");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/base")]
    public class ListOptions : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string countField;
        
        private string offsetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
                this.RaisePropertyChanged("count");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
                this.RaisePropertyChanged("offset");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/base")]
    public class DateInterval : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime beginDateField;
        
        private bool beginDateFieldSpecified;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime beginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
                this.RaisePropertyChanged("beginDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool beginDateSpecified {
            get {
                return this.beginDateFieldSpecified;
            }
            set {
                this.beginDateFieldSpecified = value;
                this.RaisePropertyChanged("beginDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
                this.RaisePropertyChanged("endDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
                this.RaisePropertyChanged("endDateSpecified");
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VetDocumentList))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/base")]
    public class EntityList : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int countField;
        
        private bool countFieldSpecified;
        
        private int totalField;
        
        private bool totalFieldSpecified;
        
        private int offsetField;
        
        private bool offsetFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
                this.RaisePropertyChanged("count");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool countSpecified {
            get {
                return this.countFieldSpecified;
            }
            set {
                this.countFieldSpecified = value;
                this.RaisePropertyChanged("countSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
                this.RaisePropertyChanged("total");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalSpecified {
            get {
                return this.totalFieldSpecified;
            }
            set {
                this.totalFieldSpecified = value;
                this.RaisePropertyChanged("totalSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
                this.RaisePropertyChanged("offset");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offsetSpecified {
            get {
                return this.offsetFieldSpecified;
            }
            set {
                this.offsetFieldSpecified = value;
                this.RaisePropertyChanged("offsetSpecified");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public class VetDocumentList : EntityList {
        
        private VetDocument[] vetDocumentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vetDocument", Order=0)]
        public VetDocument[] vetDocument {
            get {
                return this.vetDocumentField;
            }
            set {
                this.vetDocumentField = value;
                this.RaisePropertyChanged("vetDocument");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public class Delivery : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime deliveryDateField;
        
        private bool deliveryDateFieldSpecified;
        
        private BusinessMember consignorField;
        
        private BusinessMember consigneeField;
        
        private Consignment[] consignmentField;
        
        private BusinessEntity brokerField;
        
        private TransportInfo transportInfoField;
        
        private TransportationStorageType transportStorageTypeField;
        
        private bool transportStorageTypeFieldSpecified;
        
        private ConsignmentDocumentList accompanyingFormsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime deliveryDate {
            get {
                return this.deliveryDateField;
            }
            set {
                this.deliveryDateField = value;
                this.RaisePropertyChanged("deliveryDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryDateSpecified {
            get {
                return this.deliveryDateFieldSpecified;
            }
            set {
                this.deliveryDateFieldSpecified = value;
                this.RaisePropertyChanged("deliveryDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BusinessMember consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
                this.RaisePropertyChanged("consignor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BusinessMember consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
                this.RaisePropertyChanged("consignee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("consignment", Order=3)]
        public Consignment[] consignment {
            get {
                return this.consignmentField;
            }
            set {
                this.consignmentField = value;
                this.RaisePropertyChanged("consignment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BusinessEntity broker {
            get {
                return this.brokerField;
            }
            set {
                this.brokerField = value;
                this.RaisePropertyChanged("broker");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TransportInfo transportInfo {
            get {
                return this.transportInfoField;
            }
            set {
                this.transportInfoField = value;
                this.RaisePropertyChanged("transportInfo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TransportationStorageType transportStorageType {
            get {
                return this.transportStorageTypeField;
            }
            set {
                this.transportStorageTypeField = value;
                this.RaisePropertyChanged("transportStorageType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transportStorageTypeSpecified {
            get {
                return this.transportStorageTypeFieldSpecified;
            }
            set {
                this.transportStorageTypeFieldSpecified = value;
                this.RaisePropertyChanged("transportStorageTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ConsignmentDocumentList accompanyingForms {
            get {
                return this.accompanyingFormsField;
            }
            set {
                this.accompanyingFormsField = value;
                this.RaisePropertyChanged("accompanyingForms");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public class ConsignmentDocumentList : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Waybill waybillField;
        
        private VetDocument[] vetCertificateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Waybill waybill {
            get {
                return this.waybillField;
            }
            set {
                this.waybillField = value;
                this.RaisePropertyChanged("waybill");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vetCertificate", Order=1)]
        public VetDocument[] vetCertificate {
            get {
                return this.vetCertificateField;
            }
            set {
                this.vetCertificateField = value;
                this.RaisePropertyChanged("vetCertificate");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public class DeliveryFactList : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DocumentNature vetCertificatePresenceField;
        
        private DeliveryInspection docInspectionField;
        
        private DeliveryInspection vetInspectionField;
        
        private DeliveryDecision decisionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DocumentNature vetCertificatePresence {
            get {
                return this.vetCertificatePresenceField;
            }
            set {
                this.vetCertificatePresenceField = value;
                this.RaisePropertyChanged("vetCertificatePresence");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DeliveryInspection docInspection {
            get {
                return this.docInspectionField;
            }
            set {
                this.docInspectionField = value;
                this.RaisePropertyChanged("docInspection");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DeliveryInspection vetInspection {
            get {
                return this.vetInspectionField;
            }
            set {
                this.vetInspectionField = value;
                this.RaisePropertyChanged("vetInspection");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DeliveryDecision decision {
            get {
                return this.decisionField;
            }
            set {
                this.decisionField = value;
                this.RaisePropertyChanged("decision");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public class DeliveryInspection : object, System.ComponentModel.INotifyPropertyChanged {
        
        private User responsibleField;
        
        private DeliveryInspectionResult resultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public User responsible {
            get {
                return this.responsibleField;
            }
            set {
                this.responsibleField = value;
                this.RaisePropertyChanged("responsible");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DeliveryInspectionResult result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                this.RaisePropertyChanged("result");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public enum DocumentNature {
        
        /// <remarks/>
        ELECTRONIC,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public enum DeliveryInspectionResult {
        
        /// <remarks/>
        CORRESPONDS,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public enum DeliveryDecision {
        
        /// <remarks/>
        ACCEPT_ALL,
    }
}
