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
    public class AnimalMedicationEvent : VeterinaryEvent {
        
        private AnimalDisease diseaseField;
        
        private MedicinalDrug medicinalDrugField;
        
        private System.DateTime effectiveBeforeDateField;
        
        private bool effectiveBeforeDateFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AnimalDisease disease {
            get {
                return this.diseaseField;
            }
            set {
                this.diseaseField = value;
                this.RaisePropertyChanged("disease");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MedicinalDrug medicinalDrug {
            get {
                return this.medicinalDrugField;
            }
            set {
                this.medicinalDrugField = value;
                this.RaisePropertyChanged("medicinalDrug");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime effectiveBeforeDate {
            get {
                return this.effectiveBeforeDateField;
            }
            set {
                this.effectiveBeforeDateField = value;
                this.RaisePropertyChanged("effectiveBeforeDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effectiveBeforeDateSpecified {
            get {
                return this.effectiveBeforeDateFieldSpecified;
            }
            set {
                this.effectiveBeforeDateFieldSpecified = value;
                this.RaisePropertyChanged("effectiveBeforeDateSpecified");
            }
        }
    }
}
