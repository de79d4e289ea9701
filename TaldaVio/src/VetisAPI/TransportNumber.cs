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
    public class TransportNumber : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string containerNumberField;
        
        private string wagonNumberField;
        
        private string vehicleNumberField;
        
        private string trailerNumberField;
        
        private string shipNameField;
        
        private string flightNumberField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string containerNumber {
            get {
                return this.containerNumberField;
            }
            set {
                this.containerNumberField = value;
                this.RaisePropertyChanged("containerNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string wagonNumber {
            get {
                return this.wagonNumberField;
            }
            set {
                this.wagonNumberField = value;
                this.RaisePropertyChanged("wagonNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string vehicleNumber {
            get {
                return this.vehicleNumberField;
            }
            set {
                this.vehicleNumberField = value;
                this.RaisePropertyChanged("vehicleNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string trailerNumber {
            get {
                return this.trailerNumberField;
            }
            set {
                this.trailerNumberField = value;
                this.RaisePropertyChanged("trailerNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string shipName {
            get {
                return this.shipNameField;
            }
            set {
                this.shipNameField = value;
                this.RaisePropertyChanged("shipName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string flightNumber {
            get {
                return this.flightNumberField;
            }
            set {
                this.flightNumberField = value;
                this.RaisePropertyChanged("flightNumber");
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
