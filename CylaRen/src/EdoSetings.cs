/*
 * Holds a set of settings codes (two goods groups, a marking type, a tax system and a VAT group),
 * each seeded from CurrentSettings_v2 when the object is created. The read-only _S properties turn
 * these codes into display text. Group_S, GroupNoMark_S and VAT_S look the name up by ID in
 * TeltaRexData lists. TypeMark_S and SNO_S map codes through fixed switch tables.
 */
using System.Linq;
using LormeVan.BusinesLogic;

namespace CylaRen
{
    public class EdoSetings
    {
        public int Group { get; set; } = CurrentSettings_v2.EDOMarkGoodGroup;
        /// <summary>
        /// If no group has this ID, the null-conditional makes the result null rather than
        /// throwing.
        /// </summary>
        public string Group_S { get => TeltaRexData.GoodsGroups.FirstOrDefault(f => f.ID == Group)?.Name; }
        public int GroupNoMark { get; set; } = CurrentSettings_v2.EDOGoodGroup;
        public string GroupNoMark_S { get => TeltaRexData.GoodsGroups.FirstOrDefault(f => f.ID == GroupNoMark)?.Name; }
        public int TypeMark { get; set; } = CurrentSettings_v2.EDOMarkProductionType;
        public bool isGoodTypeMarking { get; set; } = true;
        public string TypeMark_Name { get; set; }
        public string TypeMark_S
        {
            get
            {
                // Reading this property can change state: any code not listed, for example 7,
                // falls to the default branch.
                switch (this.TypeMark)
                {
                    case 5:
                        return $"Табак ({this.TypeMark_Name})";
                    case 0:
                        return $"Не используется  ({this.TypeMark_Name})";
                    case 1520:
                        return $"Обувь  ({this.TypeMark_Name})";
                    case 111:
                        return $"Пиво  ({this.TypeMark_Name})";
                    case 112:
                        return $"Разливное пиво  ({this.TypeMark_Name})";
                    case 3:
                        return $"Общий  ({this.TypeMark_Name})";
                    default:
                        // The default branch resets TypeMark to 0, so after one read the object
                        // holds the "not used" code.
                        this.TypeMark = 0;
                        return $"Не используется  ({this.TypeMark_Name})";
                }
            }
        }

        public int SNO { get; set; } = CurrentSettings_v2.EDOTaxSystem;
        public string SNO_S
        {
            get
            {
                // Any value outside 1–6, including 0, gets the same text as 6.
                switch (this.SNO)
                {
                    case 1:
                        return "ОСН";
                    case 2:
                        return "УСН доход";
                    case 3:
                        return "УСН доход-расход";
                    case 4:
                        return "ЕНВД";
                    case 5:
                        return "ЕСН";
                    case 6:
                        return "Патент";
                    default:
                        return "Патент";
                }
            }
        }


        public int VAT { get; set; } = CurrentSettings_v2.EDOVatGroup;
        public string VAT_S
        {
            get
            {
                // Unlike Group_S, a missing ID gives an empty string, not null.
                if (TeltaRexData.VATs.FirstOrDefault(f => f.ID == this.VAT) is VAT vAT)
                    return vAT.DisplayName;
                return string.Empty;
            }
        }

    }
}
