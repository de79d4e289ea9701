/*
 * Supplies the fixed set of launch flags shown in the window. Each entry pairs the argument passed
 * on the command line with a user-facing Russian title and description. The window wraps the list
 * in its own collection, and the argument builder emits selected entries in this order.
 */
using System.Collections.Generic;

namespace UnoLauncher
{
    /// <summary>
    /// Список параметров запуска UNO.
    /// Сами команды — только на английском.
    /// </summary>
    public static class LaunchCatalog
    {
        /// <summary>
        /// Creates new instances on every call, all unselected, so no selection state is shared
        /// between callers. Array order is both the display order and the order of arguments on the
        /// command line and in shortcuts. Arguments are emitted unquoted after a slash, so each
        /// must contain no spaces or it would split into separate arguments.
        /// </summary>
        public static IReadOnlyList<LaunchFlag> CreateFlags() =>
            new[]
            {
                new LaunchFlag(
                    "StartRDP",
                    "Режим RDP (отдельные настройки на пользователя)",
                    "Хранит конфигурацию в профиле Windows (%AppData%), а не в общей ProgramData. Нужен, когда несколько пользователей работают с UNO через Remote Desktop и настройки не должны пересекаться."),
                new LaunchFlag(
                    "PriceChecker",
                    "Только прайс-чекер",
                    "Запускает UNO в режиме прайс-чекера: доступен только просмотр товара по штрихкоду или коду. Обычный интерфейс кассы/бэк-офиса не открывается."),
                new LaunchFlag(
                    "DeviceInfo",
                    "Записать данные железа в лог (лицензия)",
                    "При старте пишет в лог информацию об оборудовании, которая используется для лицензионного кода. Не для повседневной работы — включайте только когда нужно снять эти данные."),
                new LaunchFlag(
                    "Curl_HttpDump",
                    "Дамп HTTP-запросов (curl)",
                    "На время этого запуска сохраняет HTTP-запросы и ответы в виде curl-дампа. Удобно для разбора обмена с внешними сервисами. В настройки БД не записывается."),
                new LaunchFlag(
                    "DravobexMode",
                    "Разрешить несколько экземпляров",
                    "Обычный запуск блокирует второй экземпляр UNO. С этим параметром можно открыть программу ещё раз на том же компьютере (отладка, сравнение окон, параллельная работа)."),
                new LaunchFlag(
                    "MDB",
                    "Мастер БД при отсутствии связи",
                    "Если при запуске нет связи с базой данных, всё равно откроет мастер настройки подключения к БД — чтобы можно было поправить сервер/логин без ручного редактирования файлов.")
            };
    }
}
