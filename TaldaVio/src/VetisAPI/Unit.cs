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
    public class Unit : GenericVersioningEntity
    {

        private string nameField;

        private string fullNameField;

        private string commonUnitGuidField;

        private string factorField;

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
        public string fullName
        {
            get
            {
                return this.fullNameField;
            }
            set
            {
                this.fullNameField = value;
                this.RaisePropertyChanged("fullName");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public string commonUnitGuid
        {
            get
            {
                return this.commonUnitGuidField;
            }
            set
            {
                this.commonUnitGuidField = value;
                this.RaisePropertyChanged("commonUnitGuid");
            }
        }

        [XmlElementAttribute(DataType = "integer", Order = 3)]
        public string factor
        {
            get
            {
                return this.factorField;
            }
            set
            {
                this.factorField = value;
                this.RaisePropertyChanged("factor");
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute]
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public class ResearchMethod : GenericVersioningEntity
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
