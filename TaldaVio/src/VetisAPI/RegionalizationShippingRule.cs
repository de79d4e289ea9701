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
    public class RegionalizationShippingRule : GenericVersioningEntity
    {

        private string referenceNumberField;

        private RegionalizationStatus fromR13nStatusField;

        private RegionalizationStatus toR13nStatusField;

        private SubProduct[] cargoTypeField;

        private RegionalizationDecision decisionField;

        private bool decisionFieldSpecified;

        private RegionalizationRequirement[] requirementField;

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
        public RegionalizationStatus fromR13nStatus
        {
            get
            {
                return this.fromR13nStatusField;
            }
            set
            {
                this.fromR13nStatusField = value;
                this.RaisePropertyChanged("fromR13nStatus");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public RegionalizationStatus toR13nStatus
        {
            get
            {
                return this.toR13nStatusField;
            }
            set
            {
                this.toR13nStatusField = value;
                this.RaisePropertyChanged("toR13nStatus");
            }
        }

        [XmlElementAttribute("cargoType", Order = 3)]
        public SubProduct[] cargoType
        {
            get
            {
                return this.cargoTypeField;
            }
            set
            {
                this.cargoTypeField = value;
                this.RaisePropertyChanged("cargoType");
            }
        }

        [XmlElementAttribute(Order = 4)]
        public RegionalizationDecision decision
        {
            get
            {
                return this.decisionField;
            }
            set
            {
                this.decisionField = value;
                this.RaisePropertyChanged("decision");
            }
        }

        [XmlIgnoreAttribute()]
        public bool decisionSpecified
        {
            get
            {
                return this.decisionFieldSpecified;
            }
            set
            {
                this.decisionFieldSpecified = value;
                this.RaisePropertyChanged("decisionSpecified");
            }
        }

        [XmlElementAttribute("requirement", Order = 5)]
        public RegionalizationRequirement[] requirement
        {
            get
            {
                return this.requirementField;
            }
            set
            {
                this.requirementField = value;
                this.RaisePropertyChanged("requirement");
            }
        }
    }
}
