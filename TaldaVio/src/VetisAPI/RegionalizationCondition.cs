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
    public class RegionalizationCondition : GenericVersioningEntity
    {

        private string referenceNumberField;

        private string textField;

        private bool strictField;

        private bool strictFieldSpecified;

        private AnimalDisease[] relatedDiseaseField;

        [XmlElementAttribute(DataType = "token", Order = 0)]
        public string referenceNumber
        {
            get
            {
                return this.referenceNumberField;
            }
            set
            {
                this.referenceNumberField = value;
                this.RaisePropertyChanged("referenceNumber");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
                this.RaisePropertyChanged("text");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public bool strict
        {
            get
            {
                return this.strictField;
            }
            set
            {
                this.strictField = value;
                this.RaisePropertyChanged("strict");
            }
        }

        [XmlIgnoreAttribute()]
        public bool strictSpecified
        {
            get
            {
                return this.strictFieldSpecified;
            }
            set
            {
                this.strictFieldSpecified = value;
                this.RaisePropertyChanged("strictSpecified");
            }
        }

        [XmlElementAttribute("relatedDisease", Order = 3)]
        public AnimalDisease[] relatedDisease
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
    }
}
