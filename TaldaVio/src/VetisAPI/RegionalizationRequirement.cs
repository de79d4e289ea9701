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
    public class RegionalizationRequirement : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        private AnimalDisease relatedDiseaseField;

        private RegionalizationDecision typeField;

        private RegionalizationCondition[][] conditionGroupField;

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
        public RegionalizationDecision type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }

        [XmlArrayAttribute(Order = 2)]
        [XmlArrayItemAttribute("condition", typeof(RegionalizationCondition[]), IsNullable = false)]
        public RegionalizationCondition[][] conditionGroup
        {
            get
            {
                return this.conditionGroupField;
            }
            set
            {
                this.conditionGroupField = value;
                this.RaisePropertyChanged("conditionGroup");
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
}
