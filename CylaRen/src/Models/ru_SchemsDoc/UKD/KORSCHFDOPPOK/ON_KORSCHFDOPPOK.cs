namespace CylaRen.Models.ru_SchemsDoc.UKD.KORSCHFDOPPOK   
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлСвУчДокОборСвОЭДОтпр
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НаимОрг;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИННЮЛ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИдЭДО;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class СвИПТип
    {
        
        public ФИОТип ФИО;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИННФЛ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string СвГосРегИП;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИныеСвед;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ФИОТип
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Фамилия;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Имя;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Отчество;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class СвФЛТип
    {
        
        public ФИОТип ФИО;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИННФЛ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИныеСвед;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлИнфПок
    {
        
        public ФайлИнфПокИдИнфПрод ИдИнфПрод;
        
        public ФайлИнфПокСодФХЖ4 СодФХЖ4;
        
        [System.Xml.Serialization.XmlElementAttribute("Подписант")]
        public ФайлИнфПокПодписант[] Подписант;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ФайлИнфПокКНД КНД;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ДатаИнфПок;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ВремИнфПок;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НаимЭконСубСост;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ОснДоверОргСост;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлИнфПокИдИнфПрод
    {
        
        [System.Xml.Serialization.XmlElementAttribute("ЭП")]
        public string[] ЭП;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИдФайлИнфПр;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ДатаФайлИнфПр;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ВремФайлИнфПр;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлИнфПокСодФХЖ4
    {
        
        public ФайлИнфПокСодФХЖ4СвСоглас СвСоглас;
        
        public ФайлИнфПокСодФХЖ4ИнфПолФХЖ4 ИнфПолФХЖ4;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НаимДокОпрПр;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ФункцияПр;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НомДокИнфПр;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ДатаДокИнфПр;
    }
}
