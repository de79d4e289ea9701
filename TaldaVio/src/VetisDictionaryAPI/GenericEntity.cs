namespace TaldaVio.VetisDictionaryAPI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericVersioningEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Indicator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResearchMethod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegionalizationShippingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegionalizationRegionStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnimalDisease))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegionalizationCondition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubProduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Product))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Enterprise))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressObjectView))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Street))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Locality))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(District))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Region))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FederalDistrict))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Country))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PackingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Unit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Purpose))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncorporationForm))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnterpriseActivity))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/base")]
    public class GenericEntity : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string uuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
                this.RaisePropertyChanged("uuid");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
