using System.ComponentModel;

namespace CylaRen
{
    /// <summary>
    /// Статус отчёта о нарушениях в ГИС МТ
    /// </summary>
    public enum Status
    {
        PREPARATION,
        COMPLETED,
        CANCELED,
        ARCHIVE,
        FAILED
    }
}

// Без пространства имён, как WithDravalTurnoverDocument (EdoDocAggregates.cs), который их использует.
/// <summary>
/// Причина вывода из оборота
/// </summary>
public enum EnumDisposalReason
{
    [Description("Истечение срока годности")]
    EXPIRATION,
    [Description("Порча или утрата")]
    DAMAGE_LOSS,
    [Description("Уничтожение")]
    DESTRUCTION,
    [Description("Иная причина")]
    OTHER
}

/// <summary>
/// Вид первичного документа вывода из оборота
/// </summary>
public enum EnumPrimaryDocType
{
    [Description("Без документа")]
    NONE,
    [Description("Акт уничтожения")]
    DESTRUCTION_ACT,
    [Description("Товарная накладная")]
    CONSIGNMENT_NOTE,
    [Description("УПД")]
    UTD,
    [Description("Прочее")]
    OTHER
}
