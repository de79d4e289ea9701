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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Waybill))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiscrepancyReport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferencedDocument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VetDocument))]
    [XmlTypeAttribute(Namespace = "http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public class Document : GenericEntity
    {

        private string nameField;

        private string formField;

        private string issueSeriesField;

        private string issueNumberField;

        private System.DateTime issueDateField;

        private bool issueDateFieldSpecified;

        private DocumentType typeField;

        private bool typeFieldSpecified;

        private Organization issuerField;

        private string forField;

        private string qualifierField;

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

        [XmlElementAttribute(Order = 1)]
        public string form
        {
            get
            {
                return this.formField;
            }
            set
            {
                this.formField = value;
                this.RaisePropertyChanged("form");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public string issueSeries
        {
            get
            {
                return this.issueSeriesField;
            }
            set
            {
                this.issueSeriesField = value;
                this.RaisePropertyChanged("issueSeries");
            }
        }

        [XmlElementAttribute(Order = 3)]
        public string issueNumber
        {
            get
            {
                return this.issueNumberField;
            }
            set
            {
                this.issueNumberField = value;
                this.RaisePropertyChanged("issueNumber");
            }
        }

        [XmlElementAttribute(DataType = "date", Order = 4)]
        public System.DateTime issueDate
        {
            get
            {
                return this.issueDateField;
            }
            set
            {
                this.issueDateField = value;
                this.RaisePropertyChanged("issueDate");
            }
        }

        [XmlIgnoreAttribute()]
        public bool issueDateSpecified
        {
            get
            {
                return this.issueDateFieldSpecified;
            }
            set
            {
                this.issueDateFieldSpecified = value;
                this.RaisePropertyChanged("issueDateSpecified");
            }
        }

        [XmlElementAttribute(Order = 5)]
        public DocumentType type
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

        [XmlIgnoreAttribute()]
        public bool typeSpecified
        {
            get
            {
                return this.typeFieldSpecified;
            }
            set
            {
                this.typeFieldSpecified = value;
                this.RaisePropertyChanged("typeSpecified");
            }
        }

        [XmlElementAttribute(Order = 6)]
        public Organization issuer
        {
            get
            {
                return this.issuerField;
            }
            set
            {
                this.issuerField = value;
                this.RaisePropertyChanged("issuer");
            }
        }

        [XmlAttributeAttribute(DataType = "IDREF")]
        public string @for
        {
            get
            {
                return this.forField;
            }
            set
            {
                this.forField = value;
                this.RaisePropertyChanged("for");
            }
        }

        [XmlAttributeAttribute(DataType = "token")]
        public string qualifier
        {
            get
            {
                return this.qualifierField;
            }
            set
            {
                this.qualifierField = value;
                this.RaisePropertyChanged("qualifier");
            }
        }
    }
}
