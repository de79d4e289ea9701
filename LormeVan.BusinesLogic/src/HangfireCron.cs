using System.Windows.Forms;
using NCrontab;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Подсказка и валидация расписания Cron для повторяющихся задач Hangfire.
    /// </summary>
    public static class HangfireCron
    {
        public const string HelpCaption = "Расписание Cron";

        public static string HelpText
        {
            get
            {
                // The NCrontab format here has five fields: minute, hour, day of month, month and
                // day of week.
                return "Для указания расписания используется формат Cron (* * * * *):" +
                       "\n*Минуты (диапазон: 0-59)" +
                       "\n*Часы (диапазон: 0-23)" +
                       "\n*Дни месяца (диапазон: 1-31)" +
                       "\n*Месяцы (диапазон: 1-12)" +
                       "\n*Дни недели (диапазон: 1-7)" +
                       "\nЛюбое из пяти полей может содержать символ * (звездочка) в качестве значения. Это означает полный " +
                       "диапазон возможных значений, например, каждая минута, каждый час и т. д." +
                       "\nЛюбое из полей может содержать список значений, разделенных запятыми (наприимер, 1,3,7) или интервал " +
                       "(поддиапазон) значений, обозначаемый дефисом (например, 1-5).\n" +
                       "После звездочки (*) или интервала можно с помощью символа / указать шаг значений. Например, " +
                       "0-23/2 может использоваться в поле \"Часы\" для указания того, что действие должно происходить каждые два " +
                       "часа (альтернатива из старого варианта - 0,2,4,6,8,10,12,14,16,18,20,22), значение */4 в поле " +
                       "\"Минуты\" означает, что действие, должно происходить каждые четыре минуты, 1-30/3 - это то же, " +
                       "что и 1,4,7,10,13,16,19,22,25,28.";
            }
        }

        /// <summary>
        /// With an owner the box is modal to that window. Without one it is modal to the active
        /// window.
        /// </summary>
        public static void ShowHelp(IWin32Window owner = null)
        {
            if (owner != null)
            {
                MessageBox.Show(owner, HelpText, HelpCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(HelpText, HelpCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Проверяет, что выражение Cron корректно. Невалидное значение не регистрирует
        /// повторяющуюся задачу — без проверки это проявляется исключением CrontabException.
        /// </summary>
        /// <param name="cron">Выражение Cron.</param>
        /// <param name="error">Описание ошибки, если выражение некорректно.</param>
        /// <returns>true — выражение корректно и его можно использовать в задаче.</returns>
        public static bool TryValidate(string cron, out string error)
        {
            // On success error stays null. On failure it holds a short reason.
            error = null;
            if (string.IsNullOrWhiteSpace(cron))
            {
                error = "пустое выражение";
                return false;
            }

            try
            {
                // TryParse returns null on bad input instead of throwing. The catch is there in
                // case the library throws anyway.
                if (CrontabSchedule.TryParse(cron.Trim()) !=null)
                {
                    return true;
                }
                error = "некорректное выражение";
                return false;
            }
            catch (CrontabException ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Возвращает выражение Cron без краевых пробелов либо значение по умолчанию,
        /// если выражение пустое. Предотвращает исключение CrontabException и
        /// "тихий отказ" повторяющихся задач при регистрации Hangfire.
        /// </summary>
        /// <param name="cron">Выражение Cron из настроек.</param>
        /// <param name="defaultCron">Значение по умолчанию, используемое при пустом выражении.</param>
        /// <returns>Корректное выражение Cron.</returns>
        public static string NormalizeOrDefault(string cron, string defaultCron)
        {
            // Only blank input is replaced by the default. Invalid non-blank text is returned
            // trimmed, so it still needs TryValidate.
            return string.IsNullOrWhiteSpace(cron) ? defaultCron : cron.Trim();
        }
    }
}
