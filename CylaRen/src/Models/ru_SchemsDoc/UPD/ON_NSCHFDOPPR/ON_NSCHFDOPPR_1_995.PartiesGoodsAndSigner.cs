using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;

namespace CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum ФайлВерсФорм {
        
        [XmlEnumAttribute("5.03")]
        Item503,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum ФайлДокументКНД {
        
        [XmlEnumAttribute("1115131")]
        Item1115131,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum ФайлДокументФункция {
        
        СЧФ,
        
        СЧФДОП,
        
        ДОП,
        
        СвЗК,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументСвСчФактГрузОт : INotifyPropertyChanged {
        
        private object itemField;
        
        [XmlElementAttribute("ГрузОтпр", typeof(УчастникТип))]
        [XmlElementAttribute("ОнЖе", typeof(ФайлДокументСвСчФактГрузОтОнЖе))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum ФайлДокументСвСчФактГрузОтОнЖе {
        
        [XmlEnumAttribute("он же")]
        онже,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументСвСчФактСвПРД : INotifyPropertyChanged {
        
        private string номерПРДField;
        
        private string датаПРДField;
        
        [XmlAttributeAttribute()]
        public string НомерПРД {
            get {
                return this.номерПРДField;
            }
            set {
                this.номерПРДField = value;
                this.RaisePropertyChanged("НомерПРД");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ДатаПРД {
            get {
                return this.датаПРДField;
            }
            set {
                this.датаПРДField = value;
                this.RaisePropertyChanged("ДатаПРД");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументСвСчФактДенИзм : INotifyPropertyChanged {
        
        private string кодОКВField;
        
        private string наимОКВField;
        
        [XmlAttributeAttribute()]
        public string КодОКВ {
            get {
                return this.кодОКВField;
            }
            set {
                this.кодОКВField = value;
                this.RaisePropertyChanged("КодОКВ");
            }
        }
        
        [XmlAttributeAttribute()]
        public string НаимОКВ {
            get {
                return this.наимОКВField;
            }
            set {
                this.наимОКВField = value;
                this.RaisePropertyChanged("НаимОКВ");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументСвСчФактДопСвФХЖ1 : INotifyPropertyChanged {
        
        private string идГосКонField;
        
        [XmlAttributeAttribute()]
        public string ИдГосКон {
            get {
                return this.идГосКонField;
            }
            set {
                this.идГосКонField = value;
                this.RaisePropertyChanged("ИдГосКон");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументСвСчФактИнфПолФХЖ1 : INotifyPropertyChanged {
        
        private ТекстИнфТип[] текстИнфField;
        
        [XmlElementAttribute("ТекстИнф")]
        public ТекстИнфТип[] ТекстИнф {
            get {
                return this.текстИнфField;
            }
            set {
                this.текстИнфField = value;
                this.RaisePropertyChanged("ТекстИнф");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class УчастникТип : INotifyPropertyChanged {
        
        private УчастникТипИдСв идСвField;
        
        private АдресТип адресField;
        
        public УчастникТипИдСв ИдСв {
            get {
                return this.идСвField;
            }
            set {
                this.идСвField = value;
                this.RaisePropertyChanged("ИдСв");
            }
        }
        
        public АдресТип Адрес {
            get {
                return this.адресField;
            }
            set {
                this.адресField = value;
                this.RaisePropertyChanged("Адрес");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class УчастникТипИдСв : INotifyPropertyChanged {
        
        private object itemField;
        
        [XmlElementAttribute("СвИП", typeof(УчастникТипИдСвСвИП))]
        [XmlElementAttribute("СвИнНеУч", typeof(СвИнНеУчТип))]
        [XmlElementAttribute("СвЮЛУч", typeof(УчастникТипИдСвСвЮЛУч))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class УчастникТипИдСвСвИП : INotifyPropertyChanged {
        
        private ФИОТип фИОField;
        
        private string иННФЛField;
        
        public ФИОТип ФИО {
            get {
                return this.фИОField;
            }
            set {
                this.фИОField = value;
                this.RaisePropertyChanged("ФИО");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ИННФЛ {
            get {
                return this.иННФЛField;
            }
            set {
                this.иННФЛField = value;
                this.RaisePropertyChanged("ИННФЛ");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class УчастникТипИдСвСвЮЛУч : INotifyPropertyChanged {
        
        private string наимОргField;
        
        private string иННЮЛField;
        
        private string кППField;
        
        [XmlAttributeAttribute()]
        public string НаимОрг {
            get {
                return this.наимОргField;
            }
            set {
                this.наимОргField = value;
                this.RaisePropertyChanged("НаимОрг");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ИННЮЛ {
            get {
                return this.иННЮЛField;
            }
            set {
                this.иННЮЛField = value;
                this.RaisePropertyChanged("ИННЮЛ");
            }
        }
        
        [XmlAttributeAttribute()]
        public string КПП {
            get {
                return this.кППField;
            }
            set {
                this.кППField = value;
                this.RaisePropertyChanged("КПП");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ФИОТип : INotifyPropertyChanged {
        
        private string фамилияField;
        
        private string имяField;
        
        private string отчествоField;
        
        [XmlAttributeAttribute()]
        public string Фамилия {
            get {
                return this.фамилияField;
            }
            set {
                this.фамилияField = value;
                this.RaisePropertyChanged("Фамилия");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Имя {
            get {
                return this.имяField;
            }
            set {
                this.имяField = value;
                this.RaisePropertyChanged("Имя");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Отчество {
            get {
                return this.отчествоField;
            }
            set {
                this.отчествоField = value;
                this.RaisePropertyChanged("Отчество");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class АдресТип : INotifyPropertyChanged {
        
        private object itemField;
        
        [XmlElementAttribute("АдрИнф", typeof(АдрИнфТип))]
        [XmlElementAttribute("АдрРФ", typeof(АдрРФТип))]
        [XmlElementAttribute("КодГАР", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class АдрРФТип : INotifyPropertyChanged {
        
        private string индексField;
        
        private string кодРегионField;
        
        private string районField;
        
        private string городField;
        
        private string населПунктField;
        
        private string улицаField;
        
        private string домField;
        
        private string корпусField;
        
        private string квартField;
        
        [XmlAttributeAttribute()]
        public string Индекс {
            get {
                return this.индексField;
            }
            set {
                this.индексField = value;
                this.RaisePropertyChanged("Индекс");
            }
        }
        
        [XmlAttributeAttribute()]
        public string КодРегион {
            get {
                return this.кодРегионField;
            }
            set {
                this.кодРегионField = value;
                this.RaisePropertyChanged("КодРегион");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Район {
            get {
                return this.районField;
            }
            set {
                this.районField = value;
                this.RaisePropertyChanged("Район");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Город {
            get {
                return this.городField;
            }
            set {
                this.городField = value;
                this.RaisePropertyChanged("Город");
            }
        }
        
        [XmlAttributeAttribute()]
        public string НаселПункт {
            get {
                return this.населПунктField;
            }
            set {
                this.населПунктField = value;
                this.RaisePropertyChanged("НаселПункт");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Улица {
            get {
                return this.улицаField;
            }
            set {
                this.улицаField = value;
                this.RaisePropertyChanged("Улица");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Дом {
            get {
                return this.домField;
            }
            set {
                this.домField = value;
                this.RaisePropertyChanged("Дом");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Корпус {
            get {
                return this.корпусField;
            }
            set {
                this.корпусField = value;
                this.RaisePropertyChanged("Корпус");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Кварт {
            get {
                return this.квартField;
            }
            set {
                this.квартField = value;
                this.RaisePropertyChanged("Кварт");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum СвИнНеУчТипИдСтат {
        
        ИО,
        
        ИГ,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументТаблСчФакт : INotifyPropertyChanged {
        
        private ФайлДокументТаблСчФактСведТов[] сведТовField;
        
        private ФайлДокументТаблСчФактВсегоОпл всегоОплField;
        
        [XmlElementAttribute("СведТов")]
        public ФайлДокументТаблСчФактСведТов[] СведТов {
            get {
                return this.сведТовField;
            }
            set {
                this.сведТовField = value;
                this.RaisePropertyChanged("СведТов");
            }
        }
        
        public ФайлДокументТаблСчФактВсегоОпл ВсегоОпл {
            get {
                return this.всегоОплField;
            }
            set {
                this.всегоОплField = value;
                this.RaisePropertyChanged("ВсегоОпл");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументТаблСчФактСведТов : INotifyPropertyChanged {
        
        private СумАкцизТип акцизField;
        
        private СумНДСТип сумНалField;
        
        private ФайлДокументТаблСчФактСведТовДопСведТов допСведТовField;
        
        private ТекстИнфТип[] инфПолФХЖ2Field;
        
        private string номСтрField;
        
        private string наимТовField;
        
        private string оКЕИ_ТовField;
        
        private string наимЕдИзмField;
        
        private decimal колТовField;
        
        private bool колТовSpecifiedField;
        
        private decimal ценаТовField;
        
        private bool ценаТовSpecifiedField;
        
        private decimal стТовБезНДСField;
        
        private bool стТовБезНДСSpecifiedField;
        
        private ФайлДокументТаблСчФактСведТовНалСт налСтField;
        
        private decimal стТовУчНалField;
        
        private bool стТовУчНалSpecifiedField;
        
        public СумАкцизТип Акциз {
            get {
                return this.акцизField;
            }
            set {
                this.акцизField = value;
                this.RaisePropertyChanged("Акциз");
            }
        }
        
        public СумНДСТип СумНал {
            get {
                return this.сумНалField;
            }
            set {
                this.сумНалField = value;
                this.RaisePropertyChanged("СумНал");
            }
        }
        
        public ФайлДокументТаблСчФактСведТовДопСведТов ДопСведТов {
            get {
                return this.допСведТовField;
            }
            set {
                this.допСведТовField = value;
                this.RaisePropertyChanged("ДопСведТов");
            }
        }
        
        [XmlElementAttribute("ИнфПолФХЖ2")]
        public ТекстИнфТип[] ИнфПолФХЖ2 {
            get {
                return this.инфПолФХЖ2Field;
            }
            set {
                this.инфПолФХЖ2Field = value;
                this.RaisePropertyChanged("ИнфПолФХЖ2");
            }
        }
        
        [XmlAttributeAttribute(DataType="integer")]
        public string НомСтр {
            get {
                return this.номСтрField;
            }
            set {
                this.номСтрField = value;
                this.RaisePropertyChanged("НомСтр");
            }
        }
        
        [XmlAttributeAttribute()]
        public string НаимТов {
            get {
                return this.наимТовField;
            }
            set {
                this.наимТовField = value;
                this.RaisePropertyChanged("НаимТов");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ОКЕИ_Тов {
            get {
                return this.оКЕИ_ТовField;
            }
            set {
                this.оКЕИ_ТовField = value;
                this.RaisePropertyChanged("ОКЕИ_Тов");
            }
        }
        
        [XmlAttributeAttribute()]
        public string НаимЕдИзм {
            get {
                return this.наимЕдИзмField;
            }
            set {
                this.наимЕдИзмField = value;
                this.RaisePropertyChanged("НаимЕдИзм");
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal КолТов {
            get {
                return this.колТовField;
            }
            set {
                this.колТовField = value;
                this.RaisePropertyChanged("КолТов");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool КолТовSpecified {
            get {
                return this.колТовSpecifiedField;
            }
            set {
                this.колТовSpecifiedField = value;
                this.RaisePropertyChanged("КолТовSpecified");
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal ЦенаТов {
            get {
                return this.ценаТовField;
            }
            set {
                this.ценаТовField = value;
                this.RaisePropertyChanged("ЦенаТов");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ЦенаТовSpecified {
            get {
                return this.ценаТовSpecifiedField;
            }
            set {
                this.ценаТовSpecifiedField = value;
                this.RaisePropertyChanged("ЦенаТовSpecified");
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal СтТовБезНДС {
            get {
                return this.стТовБезНДСField;
            }
            set {
                this.стТовБезНДСField = value;
                this.RaisePropertyChanged("СтТовБезНДС");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool СтТовБезНДСSpecified {
            get {
                return this.стТовБезНДСSpecifiedField;
            }
            set {
                this.стТовБезНДСSpecifiedField = value;
                this.RaisePropertyChanged("СтТовБезНДСSpecified");
            }
        }
        
        [XmlAttributeAttribute()]
        public ФайлДокументТаблСчФактСведТовНалСт НалСт {
            get {
                return this.налСтField;
            }
            set {
                this.налСтField = value;
                this.RaisePropertyChanged("НалСт");
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal СтТовУчНал {
            get {
                return this.стТовУчНалField;
            }
            set {
                this.стТовУчНалField = value;
                this.RaisePropertyChanged("СтТовУчНал");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool СтТовУчНалSpecified {
            get {
                return this.стТовУчНалSpecifiedField;
            }
            set {
                this.стТовУчНалSpecifiedField = value;
                this.RaisePropertyChanged("СтТовУчНалSpecified");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum ФайлДокументТаблСчФактСведТовНалСт {
        
        [XmlEnumAttribute("0%")]
        Item0,
        
        [XmlEnumAttribute("5%")]
        Item5,
        
        [XmlEnumAttribute("7%")]
        Item7,
        
        [XmlEnumAttribute("10%")]
        Item10,
        
        [XmlEnumAttribute("20%")]
        Item20,
        
        [XmlEnumAttribute("22%")]
        Item22,
        
        [XmlEnumAttribute("5/105")]
        Item5105,
        
        [XmlEnumAttribute("7/107")]
        Item7107,
        
        [XmlEnumAttribute("10/110")]
        Item10110,
        
        [XmlEnumAttribute("20/120")]
        Item20120,
        
        [XmlEnumAttribute("22/122")]
        Item22122,
        
        [XmlEnumAttribute("без НДС")]
        безНДС,
        
        [XmlEnumAttribute("НДС исчисляется налоговым агентом")]
        НДСисчисляетсяналоговымагентом,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументТаблСчФактСведТовДопСведТов : INotifyPropertyChanged {
        
        private ФайлДокументТаблСчФактСведТовДопСведТовНомСредИдентТов[] номСредИдентТовField;
        
        private string кодТовField;
        
        private string гТИНField;
        
        private string наимЕдИзмField;
        
        [XmlElementAttribute("НомСредИдентТов")]
        public ФайлДокументТаблСчФактСведТовДопСведТовНомСредИдентТов[] НомСредИдентТов {
            get {
                return this.номСредИдентТовField;
            }
            set {
                this.номСредИдентТовField = value;
                this.RaisePropertyChanged("НомСредИдентТов");
            }
        }
        
        [XmlAttributeAttribute()]
        public string КодТов {
            get {
                return this.кодТовField;
            }
            set {
                this.кодТовField = value;
                this.RaisePropertyChanged("КодТов");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ГТИН {
            get {
                return this.гТИНField;
            }
            set {
                this.гТИНField = value;
                this.RaisePropertyChanged("ГТИН");
            }
        }
        
        [XmlAttributeAttribute()]
        public string НаимЕдИзм {
            get {
                return this.наимЕдИзмField;
            }
            set {
                this.наимЕдИзмField = value;
                this.RaisePropertyChanged("НаимЕдИзм");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументТаблСчФактСведТовДопСведТовНомСредИдентТов : INotifyPropertyChanged {
        
        private string[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        private string идентТрансУпакField;
        
        [XmlElementAttribute("КИЗ", typeof(string))]
        [XmlElementAttribute("НомУпак", typeof(string))]
        [XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
        
        [XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
                this.RaisePropertyChanged("ItemsElementName");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ИдентТрансУпак {
            get {
                return this.идентТрансУпакField;
            }
            set {
                this.идентТрансУпакField = value;
                this.RaisePropertyChanged("ИдентТрансУпак");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(IncludeInSchema = false)]
    public enum ItemsChoiceType {
        
        КИЗ,
        
        НомУпак,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументТаблСчФактВсегоОпл : INotifyPropertyChanged {
        
        private СумНДСТип сумНалВсегоField;
        
        private decimal стТовБезНДСВсегоField;
        
        private bool стТовБезНДСВсегоSpecifiedField;
        
        private decimal стТовУчНалВсегоField;
        
        private bool стТовУчНалВсегоSpecifiedField;
        
        public СумНДСТип СумНалВсего {
            get {
                return this.сумНалВсегоField;
            }
            set {
                this.сумНалВсегоField = value;
                this.RaisePropertyChanged("СумНалВсего");
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal СтТовБезНДСВсего {
            get {
                return this.стТовБезНДСВсегоField;
            }
            set {
                this.стТовБезНДСВсегоField = value;
                this.RaisePropertyChanged("СтТовБезНДСВсего");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool СтТовБезНДСВсегоSpecified {
            get {
                return this.стТовБезНДСВсегоSpecifiedField;
            }
            set {
                this.стТовБезНДСВсегоSpecifiedField = value;
                this.RaisePropertyChanged("СтТовБезНДСВсегоSpecified");
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal СтТовУчНалВсего {
            get {
                return this.стТовУчНалВсегоField;
            }
            set {
                this.стТовУчНалВсегоField = value;
                this.RaisePropertyChanged("СтТовУчНалВсего");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool СтТовУчНалВсегоSpecified {
            get {
                return this.стТовУчНалВсегоSpecifiedField;
            }
            set {
                this.стТовУчНалВсегоSpecifiedField = value;
                this.RaisePropertyChanged("СтТовУчНалВсегоSpecified");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum СумАкцизТипБезАкциз {
        
        [XmlEnumAttribute("без акциза")]
        безакциза,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum СумНДСТипБезНДС {
        
        [XmlEnumAttribute("без НДС")]
        безНДС,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(IncludeInSchema = false)]
    public enum ItemChoiceType {
        
        ДаннИно,
        
        ИННФЛ,
        
        ИННЮЛ,
        
        НаимОИВ,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументСвПродПер : INotifyPropertyChanged {
        
        private ФайлДокументСвПродПерСвПер свПерField;
        
        public ФайлДокументСвПродПерСвПер СвПер {
            get {
                return this.свПерField;
            }
            set {
                this.свПерField = value;
                this.RaisePropertyChanged("СвПер");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументСвПродПерСвПер : INotifyPropertyChanged {
        
        private object[] itemsField;
        
        private ФайлДокументСвПродПерСвПерСвЛицПер свЛицПерField;
        
        private string содОперField;
        
        private string видОперField;
        
        private string датаПерField;
        
        [XmlElementAttribute("БезДокОснПер", typeof(ФайлДокументСвПродПерСвПерБезДокОснПер))]
        [XmlElementAttribute("ОснПер", typeof(РеквДокТип))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
        
        public ФайлДокументСвПродПерСвПерСвЛицПер СвЛицПер {
            get {
                return this.свЛицПерField;
            }
            set {
                this.свЛицПерField = value;
                this.RaisePropertyChanged("СвЛицПер");
            }
        }
        
        [XmlAttributeAttribute()]
        public string СодОпер {
            get {
                return this.содОперField;
            }
            set {
                this.содОперField = value;
                this.RaisePropertyChanged("СодОпер");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ВидОпер {
            get {
                return this.видОперField;
            }
            set {
                this.видОперField = value;
                this.RaisePropertyChanged("ВидОпер");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ДатаПер {
            get {
                return this.датаПерField;
            }
            set {
                this.датаПерField = value;
                this.RaisePropertyChanged("ДатаПер");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum ФайлДокументСвПродПерСвПерБезДокОснПер {
        
        [XmlEnumAttribute("1")]
        Item1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументСвПродПерСвПерСвЛицПер : INotifyPropertyChanged {
        
        private object itemField;
        
        [XmlElementAttribute("ИнЛицо", typeof(ФайлДокументСвПродПерСвПерСвЛицПерИнЛицо))]
        [XmlElementAttribute("РабОргПрод", typeof(ФайлДокументСвПродПерСвПерСвЛицПерРабОргПрод))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументСвПродПерСвПерСвЛицПерРабОргПрод : INotifyPropertyChanged {
        
        private ФИОТип фИОField;
        
        private string должностьField;
        
        public ФИОТип ФИО {
            get {
                return this.фИОField;
            }
            set {
                this.фИОField = value;
                this.RaisePropertyChanged("ФИО");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Должность {
            get {
                return this.должностьField;
            }
            set {
                this.должностьField = value;
                this.RaisePropertyChanged("Должность");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументСвПродПерСвПерСвЛицПерИнЛицо : INotifyPropertyChanged {
        
        private object itemField;
        
        [XmlElementAttribute("ПредОргПер", typeof(ФайлДокументСвПродПерСвПерСвЛицПерИнЛицоПредОргПер))]
        [XmlElementAttribute("ФЛПер", typeof(ФайлДокументСвПродПерСвПерСвЛицПерИнЛицоФЛПер))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументСвПродПерСвПерСвЛицПерИнЛицоПредОргПер : INotifyPropertyChanged {
        
        private ФИОТип фИОField;
        
        private string должностьField;
        
        public ФИОТип ФИО {
            get {
                return this.фИОField;
            }
            set {
                this.фИОField = value;
                this.RaisePropertyChanged("ФИО");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Должность {
            get {
                return this.должностьField;
            }
            set {
                this.должностьField = value;
                this.RaisePropertyChanged("Должность");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументСвПродПерСвПерСвЛицПерИнЛицоФЛПер : INotifyPropertyChanged {
        
        private ФИОТип фИОField;
        
        public ФИОТип ФИО {
            get {
                return this.фИОField;
            }
            set {
                this.фИОField = value;
                this.RaisePropertyChanged("ФИО");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ФайлДокументПодписант : INotifyPropertyChanged {
        
        private ФИОТип фИОField;
        
        private string должнField;
        
        private ФайлДокументПодписантТипПодпис типПодписField;
        
        private ФайлДокументПодписантСпосПодтПолном спосПодтПолномField;
        
        public ФИОТип ФИО {
            get {
                return this.фИОField;
            }
            set {
                this.фИОField = value;
                this.RaisePropertyChanged("ФИО");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Должн {
            get {
                return this.должнField;
            }
            set {
                this.должнField = value;
                this.RaisePropertyChanged("Должн");
            }
        }
        
        [XmlAttributeAttribute()]
        public ФайлДокументПодписантТипПодпис ТипПодпис {
            get {
                return this.типПодписField;
            }
            set {
                this.типПодписField = value;
                this.RaisePropertyChanged("ТипПодпис");
            }
        }
        
        [XmlAttributeAttribute()]
        public ФайлДокументПодписантСпосПодтПолном СпосПодтПолном {
            get {
                return this.спосПодтПолномField;
            }
            set {
                this.спосПодтПолномField = value;
                this.RaisePropertyChanged("СпосПодтПолном");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum ФайлДокументПодписантТипПодпис {
        
        [XmlEnumAttribute("1")]
        Item1,
        
        [XmlEnumAttribute("2")]
        Item2,
        
        [XmlEnumAttribute("3")]
        Item3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum ФайлДокументПодписантСпосПодтПолном {
        
        [XmlEnumAttribute("1")]
        Item1,
        
        [XmlEnumAttribute("2")]
        Item2,
        
        [XmlEnumAttribute("3")]
        Item3,
        
        [XmlEnumAttribute("4")]
        Item4,
        
        [XmlEnumAttribute("5")]
        Item5,
        
        [XmlEnumAttribute("6")]
        Item6,
    }
}
