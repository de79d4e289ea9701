using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Linq;

namespace CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR
{
    public static class Methods
    {
        public static string GetXmlEnumAttributeValueFromEnum<TEnum>(TEnum value)
            where TEnum : struct, IConvertible
        {
            var type = typeof(TEnum);
            if (!type.IsEnum) return null;
            var memInfo = type
                .GetMember(value.ToString())
                .FirstOrDefault();

            if (memInfo == null) return null;

            var attribute = memInfo
                .GetCustomAttributes(false)
                .OfType<XmlEnumAttribute>()
                .FirstOrDefault();

            return attribute?.Name;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Файл : INotifyPropertyChanged {
        
        private ФайлДокумент документField;
        
        private string идФайлField;
        
        private ФайлВерсФорм версФормField;
        
        private string версПрогField;
        
        public ФайлДокумент Документ {
            get {
                return this.документField;
            }
            set {
                this.документField = value;
                this.RaisePropertyChanged("Документ");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ИдФайл {
            get {
                return this.идФайлField;
            }
            set {
                this.идФайлField = value;
                this.RaisePropertyChanged("ИдФайл");
            }
        }
        
        [XmlAttributeAttribute()]
        public ФайлВерсФорм ВерсФорм {
            get {
                return this.версФормField;
            }
            set {
                this.версФормField = value;
                this.RaisePropertyChanged("ВерсФорм");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ВерсПрог {
            get {
                return this.версПрогField;
            }
            set {
                this.версПрогField = value;
                this.RaisePropertyChanged("ВерсПрог");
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
    public class ФайлДокумент : INotifyPropertyChanged {
        
        private ФайлДокументСвСчФакт свСчФактField;
        
        private ФайлДокументТаблСчФакт таблСчФактField;
        
        private ФайлДокументСвПродПер свПродПерField;
        
        private ФайлДокументПодписант[] подписантField;
        
        private РеквДокТип оснДоверОргСостField;
        
        private ФайлДокументКНД кНДField;
        
        private string уИДField;
        
        private ФайлДокументФункция функцияField;
        
        private string поФактХЖField;
        
        private string наимДокОпрField;
        
        private string датаИнфПрField;
        
        private string времИнфПрField;
        
        private string наимЭконСубСостField;
        
        private string соглСтрДопИнфField;
        
        public ФайлДокументСвСчФакт СвСчФакт {
            get {
                return this.свСчФактField;
            }
            set {
                this.свСчФактField = value;
                this.RaisePropertyChanged("СвСчФакт");
            }
        }
        
        public ФайлДокументТаблСчФакт ТаблСчФакт {
            get {
                return this.таблСчФактField;
            }
            set {
                this.таблСчФактField = value;
                this.RaisePropertyChanged("ТаблСчФакт");
            }
        }
        
        public ФайлДокументСвПродПер СвПродПер {
            get {
                return this.свПродПерField;
            }
            set {
                this.свПродПерField = value;
                this.RaisePropertyChanged("СвПродПер");
            }
        }
        
        [XmlElementAttribute("Подписант")]
        public ФайлДокументПодписант[] Подписант {
            get {
                return this.подписантField;
            }
            set {
                this.подписантField = value;
                this.RaisePropertyChanged("Подписант");
            }
        }
        
        public РеквДокТип ОснДоверОргСост {
            get {
                return this.оснДоверОргСостField;
            }
            set {
                this.оснДоверОргСостField = value;
                this.RaisePropertyChanged("ОснДоверОргСост");
            }
        }
        
        [XmlAttributeAttribute()]
        public ФайлДокументКНД КНД {
            get {
                return this.кНДField;
            }
            set {
                this.кНДField = value;
                this.RaisePropertyChanged("КНД");
            }
        }
        
        [XmlAttributeAttribute()]
        public string УИД {
            get {
                return this.уИДField;
            }
            set {
                this.уИДField = value;
                this.RaisePropertyChanged("УИД");
            }
        }
        
        [XmlAttributeAttribute()]
        public ФайлДокументФункция Функция {
            get {
                return this.функцияField;
            }
            set {
                this.функцияField = value;
                this.RaisePropertyChanged("Функция");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ПоФактХЖ {
            get {
                return this.поФактХЖField;
            }
            set {
                this.поФактХЖField = value;
                this.RaisePropertyChanged("ПоФактХЖ");
            }
        }
        
        [XmlAttributeAttribute()]
        public string НаимДокОпр {
            get {
                return this.наимДокОпрField;
            }
            set {
                this.наимДокОпрField = value;
                this.RaisePropertyChanged("НаимДокОпр");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ДатаИнфПр {
            get {
                return this.датаИнфПрField;
            }
            set {
                this.датаИнфПрField = value;
                this.RaisePropertyChanged("ДатаИнфПр");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ВремИнфПр {
            get {
                return this.времИнфПрField;
            }
            set {
                this.времИнфПрField = value;
                this.RaisePropertyChanged("ВремИнфПр");
            }
        }
        
        [XmlAttributeAttribute()]
        public string НаимЭконСубСост {
            get {
                return this.наимЭконСубСостField;
            }
            set {
                this.наимЭконСубСостField = value;
                this.RaisePropertyChanged("НаимЭконСубСост");
            }
        }
        
        [XmlAttributeAttribute()]
        public string СоглСтрДопИнф {
            get {
                return this.соглСтрДопИнфField;
            }
            set {
                this.соглСтрДопИнфField = value;
                this.RaisePropertyChanged("СоглСтрДопИнф");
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
    public class ФайлДокументСвСчФакт : INotifyPropertyChanged {
        
        private ФайлДокументСвСчФактИспрДок испрДокField;
        
        private УчастникТип[] свПродField;
        
        private ФайлДокументСвСчФактГрузОт[] грузОтField;
        
        private УчастникТип[] грузПолучField;
        
        private ФайлДокументСвСчФактСвПРД[] свПРДField;
        
        private РеквДокТип[] докПодтвОтгрНомField;
        
        private УчастникТип[] свПокупField;
        
        private ФайлДокументСвСчФактДенИзм денИзмField;
        
        private ФайлДокументСвСчФактДопСвФХЖ1 допСвФХЖ1Field;
        
        private ФайлДокументСвСчФактИнфПолФХЖ1 инфПолФХЖ1Field;
        
        private string номерДокField;
        
        private string номерСчфField;
        
        private string датаДокField;
        
        private string имяФайлИспрПродField;
        
        private string имяФайлИспрПокField;
        
        public ФайлДокументСвСчФактИспрДок ИспрДок {
            get {
                return this.испрДокField;
            }
            set {
                this.испрДокField = value;
                this.RaisePropertyChanged("ИспрДок");
            }
        }
        
        [XmlElementAttribute("СвПрод")]
        public УчастникТип[] СвПрод {
            get {
                return this.свПродField;
            }
            set {
                this.свПродField = value;
                this.RaisePropertyChanged("СвПрод");
            }
        }
        
        [XmlElementAttribute("ГрузОт")]
        public ФайлДокументСвСчФактГрузОт[] ГрузОт {
            get {
                return this.грузОтField;
            }
            set {
                this.грузОтField = value;
                this.RaisePropertyChanged("ГрузОт");
            }
        }
        
        [XmlElementAttribute("ГрузПолуч")]
        public УчастникТип[] ГрузПолуч {
            get {
                return this.грузПолучField;
            }
            set {
                this.грузПолучField = value;
                this.RaisePropertyChanged("ГрузПолуч");
            }
        }
        
        [XmlElementAttribute("СвПРД")]
        public ФайлДокументСвСчФактСвПРД[] СвПРД {
            get {
                return this.свПРДField;
            }
            set {
                this.свПРДField = value;
                this.RaisePropertyChanged("СвПРД");
            }
        }
        
        [XmlElementAttribute("ДокПодтвОтгрНом")]
        public РеквДокТип[] ДокПодтвОтгрНом {
            get {
                return this.докПодтвОтгрНомField;
            }
            set {
                this.докПодтвОтгрНомField = value;
                this.RaisePropertyChanged("ДокПодтвОтгрНом");
            }
        }
        
        [XmlElementAttribute("СвПокуп")]
        public УчастникТип[] СвПокуп {
            get {
                return this.свПокупField;
            }
            set {
                this.свПокупField = value;
                this.RaisePropertyChanged("СвПокуп");
            }
        }
        
        public ФайлДокументСвСчФактДенИзм ДенИзм {
            get {
                return this.денИзмField;
            }
            set {
                this.денИзмField = value;
                this.RaisePropertyChanged("ДенИзм");
            }
        }
        
        public ФайлДокументСвСчФактДопСвФХЖ1 ДопСвФХЖ1 {
            get {
                return this.допСвФХЖ1Field;
            }
            set {
                this.допСвФХЖ1Field = value;
                this.RaisePropertyChanged("ДопСвФХЖ1");
            }
        }
        
        public ФайлДокументСвСчФактИнфПолФХЖ1 ИнфПолФХЖ1 {
            get {
                return this.инфПолФХЖ1Field;
            }
            set {
                this.инфПолФХЖ1Field = value;
                this.RaisePropertyChanged("ИнфПолФХЖ1");
            }
        }
        
        [XmlAttributeAttribute()]
        public string НомерДок {
            get {
                return this.номерДокField;
            }
            set {
                this.номерДокField = value;
                this.RaisePropertyChanged("НомерДок");
            }
        }
        
        [XmlAttributeAttribute()]
        public string НомерСчФ {
            get {
                return this.номерСчфField;
            }
            set {
                this.номерСчфField = value;
                this.RaisePropertyChanged("НомерСчФ");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ДатаДок {
            get {
                return this.датаДокField;
            }
            set {
                this.датаДокField = value;
                this.RaisePropertyChanged("ДатаДок");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ИмяФайлИспрПрод {
            get {
                return this.имяФайлИспрПродField;
            }
            set {
                this.имяФайлИспрПродField = value;
                this.RaisePropertyChanged("ИмяФайлИспрПрод");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ИмяФайлИспрПок {
            get {
                return this.имяФайлИспрПокField;
            }
            set {
                this.имяФайлИспрПокField = value;
                this.RaisePropertyChanged("ИмяФайлИспрПок");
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
    public class ФайлДокументСвСчФактИспрДок : INotifyPropertyChanged {
        
        private string номИспрField;
        
        private string датаИспрField;
        
        [XmlAttributeAttribute(DataType="integer")]
        public string НомИспр {
            get {
                return this.номИспрField;
            }
            set {
                this.номИспрField = value;
                this.RaisePropertyChanged("НомИспр");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ДатаИспр {
            get {
                return this.датаИспрField;
            }
            set {
                this.датаИспрField = value;
                this.RaisePropertyChanged("ДатаИспр");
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
    public class СумАкцизТип : INotifyPropertyChanged {
        
        private object itemField;
        
        [XmlElementAttribute("БезАкциз", typeof(СумАкцизТипБезАкциз))]
        [XmlElementAttribute("СумАкциз", typeof(decimal))]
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
    public class СумНДСТип : INotifyPropertyChanged {
        
        private object itemField;
        
        [XmlElementAttribute("БезНДС", typeof(СумНДСТипБезНДС))]
        [XmlElementAttribute("СумНал", typeof(decimal))]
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
    public class ТекстИнфТип : INotifyPropertyChanged {
        
        private string идентифField;
        
        private string значенField;
        
        [XmlAttributeAttribute()]
        public string Идентиф {
            get {
                return this.идентифField;
            }
            set {
                this.идентифField = value;
                this.RaisePropertyChanged("Идентиф");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Значен {
            get {
                return this.значенField;
            }
            set {
                this.значенField = value;
                this.RaisePropertyChanged("Значен");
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
    public class ИдРекСостТип : INotifyPropertyChanged {
        
        private object itemField;
        
        private ItemChoiceType itemElementNameField;
        
        [XmlElementAttribute("ДаннИно", typeof(СвИнНеУчТип))]
        [XmlElementAttribute("ИННФЛ", typeof(string))]
        [XmlElementAttribute("ИННЮЛ", typeof(string))]
        [XmlElementAttribute("НаимОИВ", typeof(string))]
        [XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
                this.RaisePropertyChanged("ItemElementName");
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
    public class СвИнНеУчТип : INotifyPropertyChanged {
        
        private СвИнНеУчТипИдСтат идСтатField;
        
        private string кодСтрField;
        
        private string наимСтранField;
        
        private string наимField;
        
        private string идентифField;
        
        private string иныеСведField;
        
        [XmlAttributeAttribute()]
        public СвИнНеУчТипИдСтат ИдСтат {
            get {
                return this.идСтатField;
            }
            set {
                this.идСтатField = value;
                this.RaisePropertyChanged("ИдСтат");
            }
        }
        
        [XmlAttributeAttribute()]
        public string КодСтр {
            get {
                return this.кодСтрField;
            }
            set {
                this.кодСтрField = value;
                this.RaisePropertyChanged("КодСтр");
            }
        }
        
        [XmlAttributeAttribute()]
        public string НаимСтран {
            get {
                return this.наимСтранField;
            }
            set {
                this.наимСтранField = value;
                this.RaisePropertyChanged("НаимСтран");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Наим {
            get {
                return this.наимField;
            }
            set {
                this.наимField = value;
                this.RaisePropertyChanged("Наим");
            }
        }
        
        [XmlAttributeAttribute()]
        public string Идентиф {
            get {
                return this.идентифField;
            }
            set {
                this.идентифField = value;
                this.RaisePropertyChanged("Идентиф");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ИныеСвед {
            get {
                return this.иныеСведField;
            }
            set {
                this.иныеСведField = value;
                this.RaisePropertyChanged("ИныеСвед");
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
    public class РеквДокТип : INotifyPropertyChanged {
        
        private ИдРекСостТип[] реквИдРекСостField;
        
        private string реквНаимДокField;
        
        private string реквНомерДокField;
        
        private string реквДатаДокField;
        
        private string реквИдФайлДокField;
        
        private string реквИдДокField;
        
        private string рИдСистХранДField;
        
        private string реквУРЛСистДокField;
        
        private string реквДопСведДокField;
        
        [XmlElementAttribute("РеквИдРекСост")]
        public ИдРекСостТип[] РеквИдРекСост {
            get {
                return this.реквИдРекСостField;
            }
            set {
                this.реквИдРекСостField = value;
                this.RaisePropertyChanged("РеквИдРекСост");
            }
        }
        
        [XmlAttributeAttribute()]
        public string РеквНаимДок {
            get {
                return this.реквНаимДокField;
            }
            set {
                this.реквНаимДокField = value;
                this.RaisePropertyChanged("РеквНаимДок");
            }
        }
        
        [XmlAttributeAttribute()]
        public string РеквНомерДок {
            get {
                return this.реквНомерДокField;
            }
            set {
                this.реквНомерДокField = value;
                this.RaisePropertyChanged("РеквНомерДок");
            }
        }
        
        [XmlAttributeAttribute()]
        public string РеквДатаДок {
            get {
                return this.реквДатаДокField;
            }
            set {
                this.реквДатаДокField = value;
                this.RaisePropertyChanged("РеквДатаДок");
            }
        }
        
        [XmlAttributeAttribute()]
        public string РеквИдФайлДок {
            get {
                return this.реквИдФайлДокField;
            }
            set {
                this.реквИдФайлДокField = value;
                this.RaisePropertyChanged("РеквИдФайлДок");
            }
        }
        
        [XmlAttributeAttribute()]
        public string РеквИдДок {
            get {
                return this.реквИдДокField;
            }
            set {
                this.реквИдДокField = value;
                this.RaisePropertyChanged("РеквИдДок");
            }
        }
        
        [XmlAttributeAttribute()]
        public string РИдСистХранД {
            get {
                return this.рИдСистХранДField;
            }
            set {
                this.рИдСистХранДField = value;
                this.RaisePropertyChanged("РИдСистХранД");
            }
        }
        
        [XmlAttributeAttribute()]
        public string РеквУРЛСистДок {
            get {
                return this.реквУРЛСистДокField;
            }
            set {
                this.реквУРЛСистДокField = value;
                this.RaisePropertyChanged("РеквУРЛСистДок");
            }
        }
        
        [XmlAttributeAttribute()]
        public string РеквДопСведДок {
            get {
                return this.реквДопСведДокField;
            }
            set {
                this.реквДопСведДокField = value;
                this.RaisePropertyChanged("РеквДопСведДок");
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
    public class КонтактТип : INotifyPropertyChanged {
        
        private string[] тлфField;
        
        private string[] элПочтаField;
        
        private string инКонтField;
        
        [XmlElementAttribute("Тлф")]
        public string[] Тлф {
            get {
                return this.тлфField;
            }
            set {
                this.тлфField = value;
                this.RaisePropertyChanged("Тлф");
            }
        }
        
        [XmlElementAttribute("ЭлПочта")]
        public string[] ЭлПочта {
            get {
                return this.элПочтаField;
            }
            set {
                this.элПочтаField = value;
                this.RaisePropertyChanged("ЭлПочта");
            }
        }
        
        [XmlAttributeAttribute()]
        public string ИнКонт {
            get {
                return this.инКонтField;
            }
            set {
                this.инКонтField = value;
                this.RaisePropertyChanged("ИнКонт");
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
    public class АдрИнфТип : INotifyPropertyChanged {
        
        private string кодСтрField;
        
        private string наимСтранField;
        
        private string адрТекстField;
        
        [XmlAttributeAttribute()]
        public string КодСтр {
            get {
                return this.кодСтрField;
            }
            set {
                this.кодСтрField = value;
                this.RaisePropertyChanged("КодСтр");
            }
        }
        
        [XmlAttributeAttribute()]
        public string НаимСтран {
            get {
                return this.наимСтранField;
            }
            set {
                this.наимСтранField = value;
                this.RaisePropertyChanged("НаимСтран");
            }
        }
        
        [XmlAttributeAttribute()]
        public string АдрТекст {
            get {
                return this.адрТекстField;
            }
            set {
                this.адрТекстField = value;
                this.RaisePropertyChanged("АдрТекст");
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
}
