namespace CylaRen.Models.ru_SchemsDoc.UKD.KORSCHFDOPPOK {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ФайлИнфПокСодФХЖ4СвСоглас {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string СодОпер;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ДатаСоглас;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ФайлИнфПокСодФХЖ4ИнфПолФХЖ4 {
        
        [System.Xml.Serialization.XmlElementAttribute("ТекстИнф")]
        public ФайлИнфПокСодФХЖ4ИнфПолФХЖ4ТекстИнф[] ТекстИнф;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИдФайлИнфПол;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ФайлИнфПокСодФХЖ4ИнфПолФХЖ4ТекстИнф {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Идентиф;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Значен;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ФайлИнфПокПодписант {
        
        [System.Xml.Serialization.XmlElementAttribute("ИП", typeof(СвИПТип))]
        [System.Xml.Serialization.XmlElementAttribute("ФЛ", typeof(СвФЛТип))]
        [System.Xml.Serialization.XmlElementAttribute("ЮЛ", typeof(ФайлИнфПокПодписантЮЛ))]
        public object Item;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ФайлИнфПокПодписантОблПолн ОблПолн;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ФайлИнфПокПодписантСтатус Статус;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ОснПолн;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ОснПолнОрг;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ФайлИнфПокПодписантЮЛ {
        
        public ФИОТип ФИО;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИННЮЛ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НаимОрг;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Должн;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИныеСвед;
    }
}
