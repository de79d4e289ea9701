using System;
using System.ComponentModel;
using LormeVan.BusinesLogic;

namespace CylaRen
{
    /// <summary>
    /// Перечисления модуля ЭДО
    /// </summary>
    public static class EnumsEDO
    {
        /// <summary>
        /// Номера провайдеров ЭДО для сравнения с настройкой EDOProvider (значения EEdoProvider)
        /// </summary>
        public static class EDOProvider
        {
            public const int Ctt = (int)EEdoProvider.CTT_By;
            public const int Bidmart = (int)EEdoProvider.Bidmart_By;
        }

        /// <summary>
        /// Статус входящего документа в базе (edodocs.statusint)
        /// </summary>
        public enum StatusBaseDoc
        {
            [Description("Новый")]
            None = 0,
            [Description("Принят")]
            DocumentAgreement = 1,
            [Description("Отклонён")]
            DocumentDenied = 2,
            [Description("Принят, на подписании")]
            SigningAgreement = 3,
            [Description("Принят и подписан")]
            SigningApproved = 4,
            [Description("Отклонён, на подписании")]
            SigningCancelled = 5,
            [Description("Отклонён и подписан")]
            SigningDenied = 6
        }

        /// <summary>
        /// Текст атрибута Description значения; без атрибута — имя значения
        /// </summary>
        public static string GetDescription(Enum value) => value.GetDescription();
    }

    /// <summary>
    /// Провайдер ЭДО (значения EEdoProvider)
    /// </summary>
    public enum EnumEdo
    {
        CA = EEdoProvider.БезПровайдера,
        Platforma = EEdoProvider.Платформа,
        Ctt = EEdoProvider.CTT_By,
        Potok = EEdoProvider.Поток,
        Bidmart = EEdoProvider.Bidmart_By,
        EdoLite = EEdoProvider.ЭДОЛайт
    }

    /// <summary>
    /// Провайдер ЭДО (значения EEdoProvider)
    /// </summary>
    public enum EDOProviders
    {
        None = EEdoProvider.БезПровайдера,
        Platforma = EEdoProvider.Платформа,
        MinotecCtt = EEdoProvider.CTT_By,
        Potok = EEdoProvider.Поток,
        Bidmart = EEdoProvider.Bidmart_By,
        EdoLite = EEdoProvider.ЭДОЛайт
    }

    /// <summary>
    /// Провайдер ЭДО (значения EEdoProvider)
    /// </summary>
    public enum Providers
    {
        Platforma = EEdoProvider.Платформа,
        Platus = EEdoProvider.CTT_By,
        Potok = EEdoProvider.Поток,
        СБИС = EEdoProvider.Bidmart_By,
        EdoLite = EEdoProvider.ЭДОЛайт
    }

    /// <summary>
    /// Граница статусов входящего документа: до SENT (включительно) документ ещё не ушёл на подписание
    /// </summary>
    public enum EnumStatusDoc
    {
        NOTSEND = EnumsEDO.StatusBaseDoc.None,
        SENT = EnumsEDO.StatusBaseDoc.DocumentDenied
    }

    /// <summary>
    /// Статус исходящего документа (edofiles.status)
    /// </summary>
    public enum StatusOutDoc
    {
        Удален = -1,
        Создан = 1,
        Отправлен = 2
    }
}
