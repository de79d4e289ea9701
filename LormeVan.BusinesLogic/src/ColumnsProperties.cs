/*
 * Describes one report column's display settings as JSON data and turns stored codes into readable
 * text. Newtonsoft attributes decide what is written: most properties skip their default value,
 * and the computed TextFormat, TextAlignment and HeaderTextValue are never written. The header
 * sits in the private headerText, which may hold a plain string or a per-language object.
 * HeaderTextValue reads it through Methosds.GetValue, which parses an object into RepLanguage, and
 * RepLanguage picks the text for CurrentSettings_v2.Language.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace LormeVan.BusinesLogic
{
    #region Showing class for RepListDesigner

    public class ColumnsProperties
    {
        public string Name { get; set; }
        /// <summary>
        /// Typed object so the JSON can hold either a plain string or a language object, which
        /// Newtonsoft reads back as a JObject. JsonProperty is what makes this private member
        /// serialized, and the empty-string DefaultValue keeps an empty header out of written JSON.
        /// </summary>
        [JsonProperty("HeaderText", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        private object headerText { get; set; }


        [JsonProperty("IsHide", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsHide { get; set; }

        /// <summary>
        /// Only default handling is set here, so false is left out on write and a missing key keeps
        /// the false initializer.
        /// </summary>
        [JsonProperty("IsTotal", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsTotal { get; set; } = false;

        [JsonProperty("Format", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string Format { get; set; }

        [JsonIgnore]
        public string TextFormat
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Format)) return string.Empty;

                // The checks run in order and Contains is case-sensitive, so a format holding both
                // N and C is labelled numeric, while n2 falls through unchanged; N2 gives the
                // numeric label with 2.
                if (Format.Contains("N"))
                    return "Числовой, " + Format.Replace("N", "") + " знаков";
                else if (Format.Contains("C"))
                    return "Денежный, " + Format.Replace("C", "") + " знаков";
                else
                    switch (Format)
                    {
                        // Each single-letter standard date/time format returns the current time
                        // formatted with it, so the label shows a sample rather than the code; any
                        // other format string is returned as it is.
                        case "D":
                            return DateTime.Now.ToString(Format);
                        case "F":
                            return DateTime.Now.ToString(Format);
                        case "G":
                            return DateTime.Now.ToString(Format);
                        case "T":
                            return DateTime.Now.ToString(Format);
                        case "d":
                            return DateTime.Now.ToString(Format);
                        case "f":
                            return DateTime.Now.ToString(Format);
                        case "g":
                            return DateTime.Now.ToString(Format);
                        case "t":
                            return DateTime.Now.ToString(Format);
                        default:
                            return Format;
                    }
            }
        }
        [JsonProperty("Alignment", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Alignment { get; set; }

        [JsonIgnore]
        public string TextAlignment
        {
            get
            {
                // Maps the three stored codes to left, center and right labels; 0 and any other
                // value give an empty string.
                switch (Alignment)
                {
                    case 16:
                        return "По левому краю";
                    case 32:
                        return "По центру";
                    case 64:
                        return "По правому краю";
                    default:
                        return string.Empty;
                }
            }
        }

        #region Font
        [JsonProperty("FontColor", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int FontColor { get; set; }

        [JsonProperty("BackColor", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int BackColor { get; set; }

        [JsonProperty("IsBold", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsBold { get; set; }

        [JsonProperty("IsItalic", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsItalic { get; set; }

        [JsonProperty("IsUnderLine", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsUnderLine { get; set; }

        [JsonProperty("IsStrikeOut", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)] 
        public bool IsStrikeOut { get; set; }

        /// <summary>
        /// The DefaultValue of 8 matches the initializer, so a size of 8 is omitted on write and
        /// comes back from the initializer when the key is missing.
        /// </summary>
        [JsonProperty("FontSize", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue(typeof(decimal), "8")]
        public decimal FontSize { get; set; } = 8;
        #endregion
        
        [JsonIgnore]
        public string HeaderTextValue
        {
            get
            {
                if (headerText == null || string.IsNullOrWhiteSpace(headerText.ToString()))
                {
                    return Name;
                }
                else
                {
                    // A header set through this property is stored as a string and comes back
                    // unchanged; only a header read from JSON as an object goes through
                    // RepLanguage.
                    return Methosds.GetValue(headerText);
                }
            }
            set
            {
                // Blank input stores the current Name, so the header is a copy of the name at this
                // moment and does not follow later changes to Name.
                if (string.IsNullOrWhiteSpace(value))
                {
                    value = Name;
                }

                headerText = value;
            }
        }
    }

    /// <summary>
    /// RU starts as NotTranslated, so an object lacking RU shows that text; the other languages
    /// start empty and fall back to RU.
    /// </summary>
    public class RepLanguage
    {
        public string RU { get; set; } = "NotTranslated";
        public string EN { get; set; } = string.Empty;
        public string BG { get; set; } = string.Empty;
        public string GE { get; set; } = string.Empty;

        public override string ToString()
        {
            // Code 0 gives RU, 1 BG, 2 EN and 3 GE; a blank chosen text or any other code gives
            // RU. For example, code 1 with BG empty returns RU.
            switch (CurrentSettings_v2.Language)
            {
                case 2:
                    if (!string.IsNullOrWhiteSpace(EN))
                    {
                        return EN;
                    }
                    else
                    {
                        return RU;
                    }
                case 0:
                    return RU;
                case 1:
                    if (!string.IsNullOrWhiteSpace(BG))
                    {
                        return BG;
                    }
                    else
                    {
                        return RU;
                    }
                case 3:
                    if (!string.IsNullOrWhiteSpace(GE))
                    {
                        return GE;
                    }
                    else
                    {
                        return RU;
                    }
                default:
                    return RU;
            }
        }
    }

    public static class Methosds
    {
        /// <summary>
        /// A string is returned as it stands, even if it holds JSON text. Any other value is turned
        /// into text and parsed as RepLanguage, so a JObject {"EN":"Total"} gives Total under code
        /// 2 and NotTranslated under code 0.
        /// </summary>
        public static string GetValue(this object tmpValue)
        {
            if (tmpValue == null)
            {
                return string.Empty;
            }
            else
            {
                if (tmpValue.GetType() == typeof(string))
                {
                    return tmpValue.ToString();
                }
                else
                {
                    RepLanguage repLanguage = JsonConvert.DeserializeObject<RepLanguage>(tmpValue.ToString());

                    if (repLanguage != null)
                    {
                        return repLanguage.ToString();
                    }
                    else
                    {
                        return tmpValue.ToString();
                    }
                }
            }
        }
    }

    #endregion
}
