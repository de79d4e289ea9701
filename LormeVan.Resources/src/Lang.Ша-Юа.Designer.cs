namespace LormeVan.Resources {
    public partial class Lang {
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаблон не выбран.
        /// </summary>
        public static string ШаблонНеВыбран {
            get {
                return ResourceManager.GetString("ШаблонНеВыбран", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаблон с указанным именем уже существует.
        /// </summary>
        public static string ШаблонСУказаннымИменемУжеСуществует {
            get {
                return ResourceManager.GetString("ШаблонСУказаннымИменемУжеСуществует", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По ширине таблицы.
        /// </summary>
        public static string ШиринаКакВТаблице {
            get {
                return ResourceManager.GetString("ШиринаКакВТаблице", resourceCulture);
            }
        }
        
        public static string ШиринаПечатаемойОбластиВМм {
            get {
                return ResourceManager.GetString("ШиринаПечатаемойОбластиВМм", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шрифт.
        /// </summary>
        public static string Шрифт {
            get {
                return ResourceManager.GetString("Шрифт", resourceCulture);
            }
        }
 
        public static string ШрифтКнопкиТовара {
            get {
                return ResourceManager.GetString("ШрифтКнопкиТовара", resourceCulture);
            }
        }
 
        /// <summary>
        ///   Ищет локализованную строку, похожую на шт.
        /// </summary>
        public static string Шт {
            get {
                return ResourceManager.GetString("Шт", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество.
        /// </summary>
        public static string ШтрихкодКоличество {
            get {
                return ResourceManager.GetString("ШтрихкодКоличество", resourceCulture);
            }
        }
 
        /// <summary>
        ///   Ищет локализованную строку, похожую на Штрихкоды.
        /// </summary>
        public static string Штрихкоды {
            get {
                return ResourceManager.GetString("Штрихкоды", resourceCulture);
            }
        }
 
        /// <summary>
        ///   Ищет локализованную строку, похожую на Штрихкод является обязательным полем и не может быть пустым.
        /// </summary>
        public static string ШтрихкодЯвляетсяОбязательнымПолемИНеМожетБытьПустым {
            get {
                return ResourceManager.GetString("ШтрихкодЯвляетсяОбязательнымПолемИНеМожетБытьПустым", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ЭДО.
        /// </summary>
        public static string ЭДО {
            get {
                return ResourceManager.GetString("ЭДО", resourceCulture);
            }
        }
 
        /// <summary>
        ///   Ищет локализованную строку, похожую на Экспорт.
        /// </summary>
        public static string Экспорт {
            get {
                return ResourceManager.GetString("Экспорт", resourceCulture);
            }
        }
 
        /// <summary>
        ///   Ищет локализованную строку, похожую на Экспорт товаров.
        /// </summary>
        public static string ЭкспортТоваров {
            get {
                return ResourceManager.GetString("ЭкспортТоваров", resourceCulture);
            }
        }
 
        /// <summary>
        ///   Ищет локализованную строку, похожую на Электронный чек.
        /// </summary>
        public static string ЭлектронныйЧек {
            get {
                return ResourceManager.GetString("ЭлектронныйЧек", resourceCulture);
            }
        }
 
        /// <summary>
        ///   Ищет локализованную строку, похожую на Эмулятор ФР.
        /// </summary>
        public static string ЭмуляторФР {
            get {
                return ResourceManager.GetString("ЭмуляторФР", resourceCulture);
            }
        }
 
        /// <summary>
        ///   Ищет локализованную строку, похожую на Этикетка.
        /// </summary>
        public static string Этикетка {
            get {
                return ResourceManager.GetString("Этикетка", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Этикетки.
        /// </summary>
        public static string Этикетки {
            get {
                return ResourceManager.GetString("Этикетки", resourceCulture);
            }
        }
 
        /// <summary>
        ///   Ищет локализованную строку, похожую на Этикеток.
        /// </summary>
        public static string Этикеток {
            get {
                return ResourceManager.GetString("Этикеток", resourceCulture);
            }
        }
 
        public static string ЭтоПоследнееПредупреждениеВыполнитьЗакрытиеПериода {
            get {
                return ResourceManager.GetString("ЭтоПоследнееПредупреждениеВыполнитьЗакрытиеПериода", resourceCulture);
            }
        }
 
        /// <summary>
        ///   Ищет локализованную строку, похожую на юань.
        /// </summary>
        public static string Юань {
            get {
                return ResourceManager.GetString("Юань", resourceCulture);
            }
        }
    }
}
