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
    public class PackingType : GenericVersioningEntity
    {

        private VetisDictionaryAPI.PackingCodeType globalIDField;

        private bool globalIDFieldSpecified;

        private string nameField;

        [XmlElementAttribute(Order = 0)]
        public VetisDictionaryAPI.PackingCodeType globalID
        {
            get
            {
                return this.globalIDField;
            }
            set
            {
                this.globalIDField = value;
                this.RaisePropertyChanged("globalID");
            }
        }

        [XmlIgnoreAttribute()]
        public bool globalIDSpecified
        {
            get
            {
                return this.globalIDFieldSpecified;
            }
            set
            {
                this.globalIDFieldSpecified = value;
                this.RaisePropertyChanged("globalIDSpecified");
            }
        }

        [XmlElementAttribute(Order = 1)]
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
