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
    public class LaboratoryResearchEvent : VeterinaryEvent {
        
        private string[] batchIDField;
        
        private string expertiseIDField;
        
        private GenericVersioningEntity item1Field;
        
        private ResearchMethod methodField;
        
        private ResearchResult resultField;
        
        private bool resultFieldSpecified;
        
        private string conclusionField;

        [System.Xml.Serialization.XmlElementAttribute("batchID", DataType="token", Order=0)]
        public string[] batchID {
            get {
                return this.batchIDField;
            }
            set {
                this.batchIDField = value;
                this.RaisePropertyChanged("batchID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string expertiseID {
            get {
                return this.expertiseIDField;
            }
            set {
                this.expertiseIDField = value;
                this.RaisePropertyChanged("expertiseID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("disease", typeof(AnimalDisease), Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("indicator", typeof(Indicator), Order=2)]
        public GenericVersioningEntity Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
                this.RaisePropertyChanged("Item1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ResearchMethod method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
                this.RaisePropertyChanged("method");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ResearchResult result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                this.RaisePropertyChanged("result");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resultSpecified {
            get {
                return this.resultFieldSpecified;
            }
            set {
                this.resultFieldSpecified = value;
                this.RaisePropertyChanged("resultSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string conclusion {
            get {
                return this.conclusionField;
            }
            set {
                this.conclusionField = value;
                this.RaisePropertyChanged("conclusion");
            }
        }
    }
}
