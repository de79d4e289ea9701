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
    public class SubProduct : GenericVersioningEntity
    {

        private string nameField;

        private string codeField;

        private string englishNameField;

        private string productGuidField;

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
        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
                this.RaisePropertyChanged("code");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public string englishName
        {
            get
            {
                return this.englishNameField;
            }
            set
            {
                this.englishNameField = value;
                this.RaisePropertyChanged("englishName");
            }
        }

        [XmlElementAttribute(Order = 3)]
        public string productGuid
        {
            get
            {
                return this.productGuidField;
            }
            set
            {
                this.productGuidField = value;
                this.RaisePropertyChanged("productGuid");
            }
        }
    }
}
