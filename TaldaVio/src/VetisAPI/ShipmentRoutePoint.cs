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
    public class ShipmentRoutePoint : GenericEntity {
        
        private string sqnIdField;
        
        private object itemField;
        
        private bool transshipmentField;
        
        private bool transshipmentFieldSpecified;
        
        private TransportInfo nextTransportField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=0)]
        public string sqnId {
            get {
                return this.sqnIdField;
            }
            set {
                this.sqnIdField = value;
                this.RaisePropertyChanged("sqnId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("enterprise", typeof(Enterprise), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("location", typeof(Location), Order=1)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool transshipment {
            get {
                return this.transshipmentField;
            }
            set {
                this.transshipmentField = value;
                this.RaisePropertyChanged("transshipment");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transshipmentSpecified {
            get {
                return this.transshipmentFieldSpecified;
            }
            set {
                this.transshipmentFieldSpecified = value;
                this.RaisePropertyChanged("transshipmentSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public TransportInfo nextTransport {
            get {
                return this.nextTransportField;
            }
            set {
                this.nextTransportField = value;
                this.RaisePropertyChanged("nextTransport");
            }
        }
    }
}
