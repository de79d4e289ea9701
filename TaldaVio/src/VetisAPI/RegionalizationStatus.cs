using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TaldaVio.VetisAPI
{

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute]
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public class RegionalizationStatus : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        private AnimalDisease relatedDiseaseField;

        private VetisDictionaryAPI.ProsperityType prosperityField;

        private VaccinationType vaccinationField;

        [XmlElementAttribute(Order = 0)]
        public AnimalDisease relatedDisease
        {
            get
            {
                return this.relatedDiseaseField;
            }
            set
            {
                this.relatedDiseaseField = value;
                this.RaisePropertyChanged("relatedDisease");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public VetisDictionaryAPI.ProsperityType prosperity
        {
            get
            {
                return this.prosperityField;
            }
            set
            {
                this.prosperityField = value;
                this.RaisePropertyChanged("prosperity");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public VaccinationType vaccination
        {
            get
            {
                return this.vaccinationField;
            }
            set
            {
                this.vaccinationField = value;
                this.RaisePropertyChanged("vaccination");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute]
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public class AnimalDisease : GenericVersioningEntity
    {

        private string nameField;

        [XmlElementAttribute(Order = 0)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
    }
}
