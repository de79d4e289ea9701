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
    public class VeterinaryAuthentication : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Purpose purposeField;
        
        private bool cargoInspectedField;
        
        private bool cargoInspectedFieldSpecified;
        
        private ResearchResult cargoExpertizedField;
        
        private bool cargoExpertizedFieldSpecified;
        
        private string locationProsperityField;
        
        private AnimalSpentPeriod animalSpentPeriodField;
        
        private bool animalSpentPeriodFieldSpecified;
        
        private string monthsSpentField;
        
        private LaboratoryResearchEvent[] laboratoryResearchField;
        
        private QuarantineEvent quarantineField;
        
        private AnimalMedicationEvent[] immunizationField;
        
        private VeterinaryEvent[] veterinaryEventField;
        
        private RegionalizationClause[] r13nClauseField;
        
        private string specialMarksField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Purpose purpose {
            get {
                return this.purposeField;
            }
            set {
                this.purposeField = value;
                this.RaisePropertyChanged("purpose");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool cargoInspected {
            get {
                return this.cargoInspectedField;
            }
            set {
                this.cargoInspectedField = value;
                this.RaisePropertyChanged("cargoInspected");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cargoInspectedSpecified {
            get {
                return this.cargoInspectedFieldSpecified;
            }
            set {
                this.cargoInspectedFieldSpecified = value;
                this.RaisePropertyChanged("cargoInspectedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ResearchResult cargoExpertized {
            get {
                return this.cargoExpertizedField;
            }
            set {
                this.cargoExpertizedField = value;
                this.RaisePropertyChanged("cargoExpertized");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cargoExpertizedSpecified {
            get {
                return this.cargoExpertizedFieldSpecified;
            }
            set {
                this.cargoExpertizedFieldSpecified = value;
                this.RaisePropertyChanged("cargoExpertizedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string locationProsperity {
            get {
                return this.locationProsperityField;
            }
            set {
                this.locationProsperityField = value;
                this.RaisePropertyChanged("locationProsperity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AnimalSpentPeriod animalSpentPeriod {
            get {
                return this.animalSpentPeriodField;
            }
            set {
                this.animalSpentPeriodField = value;
                this.RaisePropertyChanged("animalSpentPeriod");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool animalSpentPeriodSpecified {
            get {
                return this.animalSpentPeriodFieldSpecified;
            }
            set {
                this.animalSpentPeriodFieldSpecified = value;
                this.RaisePropertyChanged("animalSpentPeriodSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string monthsSpent {
            get {
                return this.monthsSpentField;
            }
            set {
                this.monthsSpentField = value;
                this.RaisePropertyChanged("monthsSpent");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("laboratoryResearch", Order=6)]
        public LaboratoryResearchEvent[] laboratoryResearch {
            get {
                return this.laboratoryResearchField;
            }
            set {
                this.laboratoryResearchField = value;
                this.RaisePropertyChanged("laboratoryResearch");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public QuarantineEvent quarantine {
            get {
                return this.quarantineField;
            }
            set {
                this.quarantineField = value;
                this.RaisePropertyChanged("quarantine");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("immunization", Order=8)]
        public AnimalMedicationEvent[] immunization {
            get {
                return this.immunizationField;
            }
            set {
                this.immunizationField = value;
                this.RaisePropertyChanged("immunization");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("veterinaryEvent", Order=9)]
        public VeterinaryEvent[] veterinaryEvent {
            get {
                return this.veterinaryEventField;
            }
            set {
                this.veterinaryEventField = value;
                this.RaisePropertyChanged("veterinaryEvent");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("r13nClause", Order=10)]
        public RegionalizationClause[] r13nClause {
            get {
                return this.r13nClauseField;
            }
            set {
                this.r13nClauseField = value;
                this.RaisePropertyChanged("r13nClause");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string specialMarks {
            get {
                return this.specialMarksField;
            }
            set {
                this.specialMarksField = value;
                this.RaisePropertyChanged("specialMarks");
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
