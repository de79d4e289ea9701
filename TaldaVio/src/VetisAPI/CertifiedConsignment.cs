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
    public class CertifiedConsignment : object, System.ComponentModel.INotifyPropertyChanged {
        
        private BusinessMember consignorField;
        
        private BusinessMember consigneeField;
        
        private BusinessEntity brokerField;
        
        private TransportInfo transportInfoField;
        
        private TransportationStorageType transportStorageTypeField;
        
        private bool transportStorageTypeFieldSpecified;
        
        private ShipmentRoutePoint[] shipmentRouteField;
        
        private Batch batchField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BusinessMember consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
                this.RaisePropertyChanged("consignor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BusinessMember consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
                this.RaisePropertyChanged("consignee");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BusinessEntity broker {
            get {
                return this.brokerField;
            }
            set {
                this.brokerField = value;
                this.RaisePropertyChanged("broker");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public TransportInfo transportInfo {
            get {
                return this.transportInfoField;
            }
            set {
                this.transportInfoField = value;
                this.RaisePropertyChanged("transportInfo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TransportationStorageType transportStorageType {
            get {
                return this.transportStorageTypeField;
            }
            set {
                this.transportStorageTypeField = value;
                this.RaisePropertyChanged("transportStorageType");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("routePoint", IsNullable=false)]
        public ShipmentRoutePoint[] shipmentRoute {
            get {
                return this.shipmentRouteField;
            }
            set {
                this.shipmentRouteField = value;
                this.RaisePropertyChanged("shipmentRoute");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Batch batch {
            get {
                return this.batchField;
            }
            set {
                this.batchField = value;
                this.RaisePropertyChanged("batch");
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
