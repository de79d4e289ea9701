namespace TaldaVio.VetisDictionaryAPI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public class BusinessEntity : GenericVersioningEntity {
        
        private BusinessEntityType typeField;

        private bool typeFieldSpecified;

        private string nameField;
        
        private IncorporationForm incorporationFormField;
        
        private string fullNameField;
        
        private string fioField;
        
        private string passportField;
        
        private string innField;
        
        private string kppField;
        
        private string ogrnField;
        
        private Address juridicalAddressField;
        
        private BusinessEntityActivityLocation[] activityLocationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BusinessEntityType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
                this.RaisePropertyChanged("typeSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IncorporationForm incorporationForm {
            get {
                return this.incorporationFormField;
            }
            set {
                this.incorporationFormField = value;
                this.RaisePropertyChanged("incorporationForm");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
                this.RaisePropertyChanged("fullName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string fio {
            get {
                return this.fioField;
            }
            set {
                this.fioField = value;
                this.RaisePropertyChanged("fio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string passport {
            get {
                return this.passportField;
            }
            set {
                this.passportField = value;
                this.RaisePropertyChanged("passport");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string inn {
            get {
                return this.innField;
            }
            set {
                this.innField = value;
                this.RaisePropertyChanged("inn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string kpp {
            get {
                return this.kppField;
            }
            set {
                this.kppField = value;
                this.RaisePropertyChanged("kpp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ogrn {
            get {
                return this.ogrnField;
            }
            set {
                this.ogrnField = value;
                this.RaisePropertyChanged("ogrn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public Address juridicalAddress {
            get {
                return this.juridicalAddressField;
            }
            set {
                this.juridicalAddressField = value;
                this.RaisePropertyChanged("juridicalAddress");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("activityLocation", Order=10)]
        public BusinessEntityActivityLocation[] activityLocation {
            get {
                return this.activityLocationField;
            }
            set {
                this.activityLocationField = value;
                this.RaisePropertyChanged("activityLocation");
            }
        }
    }
}
