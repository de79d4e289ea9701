using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TaldaVio.VetisAPI {

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VetDocument : Document
    {

        private VetDocumentForm vetDFormField;

        private bool vetDFormFieldSpecified;

        private VetDocumentType vetDTypeField;

        private bool vetDTypeFieldSpecified;

        private VetDocumentStatus vetDStatusField;

        private bool vetDStatusFieldSpecified;

        private bool finalizedField;

        private bool finalizedFieldSpecified;

        private System.DateTime lastUpdateDateField;

        private bool lastUpdateDateFieldSpecified;

        private object itemField;

        private VeterinaryAuthentication authenticationField;

        private string precedingVetDocumentsField;

        private ReferencedDocument[] referencedDocumentField;

        private VetDocumentStatusChange[] statusChangeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VetDocumentForm vetDForm {
            get {
                return this.vetDFormField;
            }
            set {
                this.vetDFormField = value;
                this.RaisePropertyChanged("vetDForm");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vetDFormSpecified {
            get {
                return this.vetDFormFieldSpecified;
            }
            set {
                this.vetDFormFieldSpecified = value;
                this.RaisePropertyChanged("vetDFormSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VetDocumentType vetDType {
            get {
                return this.vetDTypeField;
            }
            set {
                this.vetDTypeField = value;
                this.RaisePropertyChanged("vetDType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vetDTypeSpecified {
            get {
                return this.vetDTypeFieldSpecified;
            }
            set {
                this.vetDTypeFieldSpecified = value;
                this.RaisePropertyChanged("vetDTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VetDocumentStatus vetDStatus {
            get {
                return this.vetDStatusField;
            }
            set {
                this.vetDStatusField = value;
                this.RaisePropertyChanged("vetDStatus");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vetDStatusSpecified {
            get {
                return this.vetDStatusFieldSpecified;
            }
            set {
                this.vetDStatusFieldSpecified = value;
                this.RaisePropertyChanged("vetDStatusSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool finalized {
            get {
                return this.finalizedField;
            }
            set {
                this.finalizedField = value;
                this.RaisePropertyChanged("finalized");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finalizedSpecified {
            get {
                return this.finalizedFieldSpecified;
            }
            set {
                this.finalizedFieldSpecified = value;
                this.RaisePropertyChanged("finalizedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime lastUpdateDate {
            get {
                return this.lastUpdateDateField;
            }
            set {
                this.lastUpdateDateField = value;
                this.RaisePropertyChanged("lastUpdateDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastUpdateDateSpecified {
            get {
                return this.lastUpdateDateFieldSpecified;
            }
            set {
                this.lastUpdateDateFieldSpecified = value;
                this.RaisePropertyChanged("lastUpdateDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("certifiedBatch", typeof(CertifiedBatch), Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("certifiedConsignment", typeof(CertifiedConsignment), Order=5)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public VeterinaryAuthentication authentication {
            get {
                return this.authenticationField;
            }
            set {
                this.authenticationField = value;
                this.RaisePropertyChanged("authentication");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string precedingVetDocuments {
            get {
                return this.precedingVetDocumentsField;
            }
            set {
                this.precedingVetDocumentsField = value;
                this.RaisePropertyChanged("precedingVetDocuments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("referencedDocument", Order=8)]
        public ReferencedDocument[] referencedDocument {
            get {
                return this.referencedDocumentField;
            }
            set {
                this.referencedDocumentField = value;
                this.RaisePropertyChanged("referencedDocument");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("statusChange", Order=9)]
        public VetDocumentStatusChange[] statusChange {
            get {
                return this.statusChangeField;
            }
            set {
                this.statusChangeField = value;
                this.RaisePropertyChanged("statusChange");
            }
        }
    }
}
