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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PackingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegionalizationShippingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegionalizationRegionStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Unit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegionalizationCondition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResearchMethod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnimalDisease))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Indicator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Purpose))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enterprise))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressObjectView))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Street))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Locality))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(District))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Region))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FederalDistrict))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Country))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubProduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Product))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StockEntry))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StockEntrySearchPattern))]
    [XmlTypeAttribute(Namespace = "http://api.vetrf.ru/schema/cdm/base")]
    public class GenericVersioningEntity : GenericEntity
    {

        private string guidField;

        private bool activeField;

        private bool activeFieldSpecified;

        private bool lastField;

        private bool lastFieldSpecified;

        private string statusField;

        private System.DateTime createDateField;

        private bool createDateFieldSpecified;

        private System.DateTime updateDateField;

        private bool updateDateFieldSpecified;

        private string previousField;

        private string nextField;

        [XmlElementAttribute(Order = 0)]
        public string guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
                this.RaisePropertyChanged("guid");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public bool active
        {
            get
            {
                return this.activeField;
            }
            set
            {
                this.activeField = value;
                this.RaisePropertyChanged("active");
            }
        }

        [XmlIgnoreAttribute()]
        public bool activeSpecified
        {
            get
            {
                return this.activeFieldSpecified;
            }
            set
            {
                this.activeFieldSpecified = value;
                this.RaisePropertyChanged("activeSpecified");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public bool last
        {
            get
            {
                return this.lastField;
            }
            set
            {
                this.lastField = value;
                this.RaisePropertyChanged("last");
            }
        }

        [XmlIgnoreAttribute()]
        public bool lastSpecified
        {
            get
            {
                return this.lastFieldSpecified;
            }
            set
            {
                this.lastFieldSpecified = value;
                this.RaisePropertyChanged("lastSpecified");
            }
        }

        [XmlElementAttribute(DataType = "integer", Order = 3)]
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }

        [XmlElementAttribute(Order = 4)]
        public System.DateTime createDate
        {
            get
            {
                return this.createDateField;
            }
            set
            {
                this.createDateField = value;
                this.RaisePropertyChanged("createDate");
            }
        }

        [XmlIgnoreAttribute()]
        public bool createDateSpecified
        {
            get
            {
                return this.createDateFieldSpecified;
            }
            set
            {
                this.createDateFieldSpecified = value;
                this.RaisePropertyChanged("createDateSpecified");
            }
        }

        [XmlElementAttribute(Order = 5)]
        public System.DateTime updateDate
        {
            get
            {
                return this.updateDateField;
            }
            set
            {
                this.updateDateField = value;
                this.RaisePropertyChanged("updateDate");
            }
        }

        [XmlIgnoreAttribute()]
        public bool updateDateSpecified
        {
            get
            {
                return this.updateDateFieldSpecified;
            }
            set
            {
                this.updateDateFieldSpecified = value;
                this.RaisePropertyChanged("updateDateSpecified");
            }
        }

        [XmlElementAttribute(Order = 6)]
        public string previous
        {
            get
            {
                return this.previousField;
            }
            set
            {
                this.previousField = value;
                this.RaisePropertyChanged("previous");
            }
        }

        [XmlElementAttribute(Order = 7)]
        public string next
        {
            get
            {
                return this.nextField;
            }
            set
            {
                this.nextField = value;
                this.RaisePropertyChanged("next");
            }
        }
    }
}
