/*
 * Looks up display text by key in a resource file that is loaded once and cached in a static
 * field. The Language setting is read only while that cache is empty.
 */
using System;
using System.Resources;

namespace LormeVan.BusinesLogic
{
    public static class Translate
    {
        static ResXResourceSet resourceManager = null;

        public static String GetString(String name, COUNTRY country = COUNTRY.Россия)
        {
            String str = "NOT TRANSLATED";
            try
            {
                if (resourceManager is null)
                {
                    String filePath = String.Empty;
                    switch (CurrentSettings_v2.Language)
                    {
                        case 0:
                            filePath = System.AppDomain.CurrentDomain.BaseDirectory + "Translate/Russian.resx";
                            break;
                        default:
                            filePath = System.AppDomain.CurrentDomain.BaseDirectory + "Translate/Russian.resx";
                            break;
                    }
                    resourceManager = new ResXResourceSet(filePath);
                }

                if (country == COUNTRY.Беларусь)
                    name = $"{name}_by";

                str = resourceManager.GetString(name);
                // A missing or blank entry returns the key between # marks, for example #Save_by#.
                return String.IsNullOrWhiteSpace(str) ? $"#{name}#" : str;

            }
            catch (Exception ex)
            {
                // If loading or lookup throws, the error is logged as critical and the initial NOT
                // TRANSLATED text is returned.
                AppLogs.MessageLog(ex, "Метод [Translate.GetString]", ELogStatus.Critical);
                return str;
            }
        }
    }
}
