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
    public class TransportInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TransportType transportTypeField;
        
        private bool transportTypeFieldSpecified;
        
        private TransportNumber transportNumberField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TransportType transportType {
            get {
                return this.transportTypeField;
            }
            set {
                this.transportTypeField = value;
                this.RaisePropertyChanged("transportType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transportTypeSpecified {
            get {
                return this.transportTypeFieldSpecified;
            }
            set {
                this.transportTypeFieldSpecified = value;
                this.RaisePropertyChanged("transportTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TransportNumber transportNumber {
            get {
                return this.transportNumberField;
            }
            set {
                this.transportNumberField = value;
                this.RaisePropertyChanged("transportNumber");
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
