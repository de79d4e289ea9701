namespace CylaRen.Models.ru_SchemsDoc.UKD.KORSCHFDOPPR   
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class СтоимТип
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal СтоимДоИзм;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal СтоимПослеИзм;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal СтоимУвел;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool СтоимУвелSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal СтоимУм;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool СтоимУмSpecified;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ТекстИнфТип
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Идентиф;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Значен;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class КонтактТип
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Тлф;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ЭлПочта;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class АдрИнфТип
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string КодСтр;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string АдрТекст;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class АдрРФТип
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Индекс;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string КодРегион;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Район;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Город;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НаселПункт;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Улица;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Дом;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Корпус;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Кварт;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class АдресТип
    {
        
        [System.Xml.Serialization.XmlElementAttribute("АдрИнф", typeof(АдрИнфТип))]
        [System.Xml.Serialization.XmlElementAttribute("АдрРФ", typeof(АдрРФТип))]
        [System.Xml.Serialization.XmlElementAttribute("КодГАР", typeof(string))]
        public object Item;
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
    public partial class СвПродПокТип
    {
        
        public СвПродПокТипИдСв ИдСв;
        
        public АдресТип Адрес;
        
        public КонтактТип Контакт;
        
        public СвПродПокТипБанкРекв БанкРекв;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ОКПО;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string СтруктПодр;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИнфДляУчаст;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class СвПродПокТипИдСв
    {
        
        [System.Xml.Serialization.XmlElementAttribute("СвИП", typeof(СвИПТип))]
        [System.Xml.Serialization.XmlElementAttribute("СвИнНеУч", typeof(СвПродПокТипИдСвСвИнНеУч))]
        [System.Xml.Serialization.XmlElementAttribute("СвЮЛУч", typeof(СвПродПокТипИдСвСвЮЛУч))]
        public object Item;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class СвПродПокТипИдСвСвЮЛУч
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НаимОрг;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИННЮЛ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string КПП;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class СвПродПокТипБанкРеквСвБанк
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НаимБанк;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string БИК;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string КорСчет;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлДокумент
    {
        
        public ФайлДокументСвКСчФ СвКСчФ;
        
        public ФайлДокументТаблКСчФ ТаблКСчФ;
        
        public ФайлДокументСодФХЖ3 СодФХЖ3;
        
        [System.Xml.Serialization.XmlElementAttribute("Подписант")]
        public ФайлДокументПодписант[] Подписант;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ФайлДокументКНД КНД;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ФайлДокументФункция Функция;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ПоФактХЖ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НаимДокОпр;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ДатаИнфПр;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ВремИнфПр;
        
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
    public partial class ФайлДокументСвКСчФ
    {
        
        [System.Xml.Serialization.XmlElementAttribute("СчФ")]
        public ФайлДокументСвКСчФСчФ[] СчФ;
        
        public ФайлДокументСвКСчФИспрКСчФ ИспрКСчФ;
        
        public СвПродПокТип СвПрод;
        
        public СвПродПокТип СвПокуп;
        
        public ФайлДокументСвКСчФДопСвФХЖ1 ДопСвФХЖ1;
        
        public ФайлДокументСвКСчФИнфПолФХЖ1 ИнфПолФХЖ1;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НомерКСчФ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ДатаКСчФ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string КодОКВ;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлДокументСвКСчФСчФ
    {
        
        [System.Xml.Serialization.XmlElementAttribute("ИспрСчФ")]
        public ФайлДокументСвКСчФСчФИспрСчФ[] ИспрСчФ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НомерСчФ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ДатаСчФ;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлДокументСвКСчФСчФИспрСчФ
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string НомИспрСчФ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ДатаИспрСчФ;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлДокументСвКСчФИспрКСчФ
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string НомИспрКСчФ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ДатаИспрКСчФ;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлДокументСвКСчФДопСвФХЖ1
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИдГосКон;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НаимОКВ;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal КурсВал;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool КурсВалSpecified;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлДокументСвКСчФИнфПолФХЖ1
    {
        
        [System.Xml.Serialization.XmlElementAttribute("ТекстИнф")]
        public ТекстИнфТип[] ТекстИнф;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИдФайлИнфПол;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлДокументТаблКСчФСведТов
    {
        
        public СтоимТип СтТовБезНДС;
        
        public СумАкцизТип АкцизДо;
        
        public СумАкцизТип АкцизПосле;
        
        public РазнСумНалТип АкцизРазн;
        
        public СумНДСТип СумНалДо;
        
        public СумНДСТип СумНалПосле;
        
        public РазнСумНалТип СумНалРазн;
        
        public СтоимТип СтТовУчНал;
        
        [System.Xml.Serialization.XmlElementAttribute("ИнфПолФХЖ2")]
        public ФайлДокументТаблКСчФСведТовИнфПолФХЖ2[] ИнфПолФХЖ2;
        
        public ФайлДокументТаблКСчФСведТовДопСведТов ДопСведТов;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string НомСтр;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НаимТов;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ОКЕИ_ТовДо;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ОКЕИ_ТовПосле;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal КолТовДо;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool КолТовДоSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal КолТовПосле;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool КолТовПослеSpecified;        

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ЦенаТовДо;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ЦенаТовДоSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ЦенаТовПосле;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ЦенаТовПослеSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ФайлДокументТаблКСчФСведТовНалСтДо НалСтДо;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ФайлДокументТаблКСчФСведТовНалСтПосле НалСтПосле;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлДокументСодФХЖ3
    {
        
        [System.Xml.Serialization.XmlElementAttribute("ОснКор")]
        public ФайлДокументСодФХЖ3ОснКор[] ОснКор;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ИныеСвИзмСтоим;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ПередатДокум;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string СодОпер;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ДатаНапр;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлДокументСодФХЖ3ОснКор
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НаимОсн;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string НомОсн;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ДатаОсн;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ДопСвОсн;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлДокументПодписант
    {
        
        [System.Xml.Serialization.XmlElementAttribute("ИП", typeof(СвИПТип))]
        [System.Xml.Serialization.XmlElementAttribute("ФЛ", typeof(ФайлДокументПодписантФЛ))]
        [System.Xml.Serialization.XmlElementAttribute("ЮЛ", typeof(ФайлДокументПодписантЮЛ))]
        public object Item;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ФайлДокументПодписантОблПолн ОблПолн;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ФайлДокументПодписантСтатус Статус;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ОснПолн;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ОснПолнОрг;
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ФайлДокументПодписантФЛ
    {
        
        public ФИОТип ФИО;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ГосРегИППодп;
        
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
    public partial class ФайлДокументПодписантЮЛ
    {
        
        public ФИОТип ФИО;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ГосРегИППодп;
        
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
