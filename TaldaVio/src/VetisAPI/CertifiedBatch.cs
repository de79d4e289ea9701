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
    public class CertifiedBatch : object, System.ComponentModel.INotifyPropertyChanged {
        
        private BusinessMember producerField;
        
        private Batch batchField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BusinessMember producer {
            get {
                return this.producerField;
            }
            set {
                this.producerField = value;
                this.RaisePropertyChanged("producer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
