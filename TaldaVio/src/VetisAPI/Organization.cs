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
    public class Organization : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        private string idField;

        private string nameField;

        private Address addressField;

        [XmlElementAttribute(DataType = "token", Order = 0)]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("ID");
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

        [XmlElementAttribute(Order = 2)]
        public Address address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
                this.RaisePropertyChanged("address");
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Area))]
    [XmlTypeAttribute(Namespace = "http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public class Address : object, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        private Country countryField;

        private FederalDistrict federalDistrictField;

        private Region regionField;

        private District districtField;

        private Locality localityField;

        private Locality subLocalityField;

        private Street streetField;

        private string houseField;

        private string buildingField;

        private string roomField;

        private string postIndexField;

        private string postBoxField;

        private string additionalInfoField;

        private string addressViewField;

        private string enAddressViewField;

        [XmlElementAttribute(Order = 0)]
        public Country country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
                this.RaisePropertyChanged("country");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public FederalDistrict federalDistrict
        {
            get
            {
                return this.federalDistrictField;
            }
            set
            {
                this.federalDistrictField = value;
                this.RaisePropertyChanged("federalDistrict");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public Region region
        {
            get
            {
                return this.regionField;
            }
            set
            {
                this.regionField = value;
                this.RaisePropertyChanged("region");
            }
        }

        [XmlElementAttribute(Order = 3)]
        public District district
        {
            get
            {
                return this.districtField;
            }
            set
            {
                this.districtField = value;
                this.RaisePropertyChanged("district");
            }
        }

        [XmlElementAttribute(Order = 4)]
        public Locality locality
        {
            get
            {
                return this.localityField;
            }
            set
            {
                this.localityField = value;
                this.RaisePropertyChanged("locality");
            }
        }

        [XmlElementAttribute(Order = 5)]
        public Locality subLocality
        {
            get
            {
                return this.subLocalityField;
            }
            set
            {
                this.subLocalityField = value;
                this.RaisePropertyChanged("subLocality");
            }
        }

        [XmlElementAttribute(Order = 6)]
        public Street street
        {
            get
            {
                return this.streetField;
            }
            set
            {
                this.streetField = value;
                this.RaisePropertyChanged("street");
            }
        }

        [XmlElementAttribute(Order = 7)]
        public string house
        {
            get
            {
                return this.houseField;
            }
            set
            {
                this.houseField = value;
                this.RaisePropertyChanged("house");
            }
        }

        [XmlElementAttribute(Order = 8)]
        public string building
        {
            get
            {
                return this.buildingField;
            }
            set
            {
                this.buildingField = value;
                this.RaisePropertyChanged("building");
            }
        }

        [XmlElementAttribute(Order = 9)]
        public string room
        {
            get
            {
                return this.roomField;
            }
            set
            {
                this.roomField = value;
                this.RaisePropertyChanged("room");
            }
        }

        [XmlElementAttribute(Order = 10)]
        public string postIndex
        {
            get
            {
                return this.postIndexField;
            }
            set
            {
                this.postIndexField = value;
                this.RaisePropertyChanged("postIndex");
            }
        }

        [XmlElementAttribute(Order = 11)]
        public string postBox
        {
            get
            {
                return this.postBoxField;
            }
            set
            {
                this.postBoxField = value;
                this.RaisePropertyChanged("postBox");
            }
        }

        [XmlElementAttribute(DataType = "token", Order = 12)]
        public string additionalInfo
        {
            get
            {
                return this.additionalInfoField;
            }
            set
            {
                this.additionalInfoField = value;
                this.RaisePropertyChanged("additionalInfo");
            }
        }

        [XmlElementAttribute(DataType = "token", Order = 13)]
        public string addressView
        {
            get
            {
                return this.addressViewField;
            }
            set
            {
                this.addressViewField = value;
                this.RaisePropertyChanged("addressView");
            }
        }

        [XmlElementAttribute(DataType = "token", Order = 14)]
        public string enAddressView
        {
            get
            {
                return this.enAddressViewField;
            }
            set
            {
                this.enAddressViewField = value;
                this.RaisePropertyChanged("enAddressView");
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
    public class Country : GenericVersioningEntity
    {

        private string nameField;

        private string fullNameField;

        private string englishNameField;

        private string codeField;

        private string code3Field;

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

        [XmlElementAttribute(Order = 4)]
        public string code3
        {
            get
            {
                return this.code3Field;
            }
            set
            {
                this.code3Field = value;
                this.RaisePropertyChanged("code3");
            }
        }
    }
}
