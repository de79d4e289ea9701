namespace TaldaVio.VetisAPI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum ReferenceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum RegionalizationDecision {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/base")]
    public enum RegisterModificationType {
        
        /// <remarks/>
        CREATE,
        
        /// <remarks/>
        FIND_OR_CREATE,
        
        /// <remarks/>
        UPDATE,
        
        /// <remarks/>
        DELETE,
        
        /// <remarks/>
        MERGE,
        
        /// <remarks/>
        ATTACH,
        
        /// <remarks/>
        SPLIT,
        
        /// <remarks/>
        FORK,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum ResearchResult {
        
        /// <remarks/>
        UNKNOWN,
        
        /// <remarks/>
        UNDEFINED,
        
        /// <remarks/>
        POSITIVE,
        
        /// <remarks/>
        NEGATIVE,
        
        /// <remarks/>
        UNFULFILLED,
        
        /// <remarks/>
        VSERAW,
        
        /// <remarks/>
        VSEFULL,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public enum StockEntryBlankFilter {
        
        /// <remarks/>
        ALL,
        
        /// <remarks/>
        BLANK,
        
        /// <remarks/>
        NOT_BLANK,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum TransportType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum TransportationStorageType {
        
        /// <remarks/>
        FROZEN,
        
        /// <remarks/>
        CHILLED,
        
        /// <remarks/>
        COOLED,
        
        /// <remarks/>
        VENTILATED,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum VaccinationType {
        
        /// <remarks/>
        UNDEFINED,
        
        /// <remarks/>
        APPLIED,
        
        /// <remarks/>
        UNVACCINATED,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public enum VetDocumentForm {
        
        /// <remarks/>
        CERTCU1,
        
        /// <remarks/>
        LIC1,
        
        /// <remarks/>
        CERTCU2,
        
        /// <remarks/>
        LIC2,
        
        /// <remarks/>
        CERTCU3,
        
        /// <remarks/>
        LIC3,
        
        /// <remarks/>
        NOTE4,
        
        /// <remarks/>
        CERT5I,
        
        /// <remarks/>
        CERT61,
        
        /// <remarks/>
        CERT62,
        
        /// <remarks/>
        CERT63,
        
        /// <remarks/>
        PRODUCTIVE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public enum VetDocumentStatus {
        
        /// <remarks/>
        CREATED,
        
        /// <remarks/>
        CONFIRMED,
        
        /// <remarks/>
        WITHDRAWN,
        
        /// <remarks/>
        UTILIZED,
        
        /// <remarks/>
        FINALIZED,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public enum VetDocumentType {
        
        /// <remarks/>
        TRANSPORT,
        
        /// <remarks/>
        PRODUCTIVE,
        
        /// <remarks/>
        RETURNABLE,
        
        /// <remarks/>
        INCOMING,
        
        /// <remarks/>
        OUTGOING,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2")]
    public enum VeterinaryEventType {
        
        /// <remarks/>
        UND,
        
        /// <remarks/>
        LBR,
        
        /// <remarks/>
        VSE,
        
        /// <remarks/>
        IMM,
        
        /// <remarks/>
        MED,
        
        /// <remarks/>
        QRT,
    }
}
