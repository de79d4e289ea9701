using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TaldaVio.VetisAPI {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuarantineEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnimalMedicationEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LaboratoryResearchEvent))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VeterinaryEvent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string nameField;
        
        private VeterinaryEventType typeField;
        
        private bool typeFieldSpecified;
        
        private System.DateTime actualDateTimeField;
        
        private bool actualDateTimeFieldSpecified;
        
        private object itemField;
        
        private Organization operatorField;
        
        private Document[] referencedDocumentField;
        
        private string notesField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=0)]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("ID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VeterinaryEventType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
                this.RaisePropertyChanged("typeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime actualDateTime {
            get {
                return this.actualDateTimeField;
            }
            set {
                this.actualDateTimeField = value;
                this.RaisePropertyChanged("actualDateTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actualDateTimeSpecified {
            get {
                return this.actualDateTimeFieldSpecified;
            }
            set {
                this.actualDateTimeFieldSpecified = value;
                this.RaisePropertyChanged("actualDateTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("enterprise", typeof(Enterprise), Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("location", typeof(Location), Order=4)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Organization @operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
                this.RaisePropertyChanged("operator");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("referencedDocument", Order=6)]
        public Document[] referencedDocument {
            get {
                return this.referencedDocumentField;
            }
            set {
                this.referencedDocumentField = value;
                this.RaisePropertyChanged("referencedDocument");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
                this.RaisePropertyChanged("notes");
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
}
