using Microsoft.EntityFrameworkCore;
using ZalmeTro.Models;

namespace ZalmeTro;

/// <summary>
/// Настройки uWaiter и гостевого меню из таблицы <c>Configuration</c> (общие ключи, <c>UserID = 0</c>),
/// читаются при старте сервиса.
/// </summary>
public sealed class ServiceRuntimeSettings
{
    public static ServiceRuntimeSettings Current { get; set; } = new();

    /// <summary>Файл страницы гостевого меню в wwwroot.</summary>
    public string GuestMenuPage { get; set; } = "guestmenu.html";

    /// <summary>Объект (цены) гостевого меню.</summary>
    public int ObjectGuestMenu { get; set; }

    /// <summary>ID меню гостевого меню через запятую (пусто — все).</summary>
    public string MenuGuestMenu { get; set; } = string.Empty;

    /// <summary>ID меню официанта через запятую (пусто — все).</summary>
    public string MenuUWaiter { get; set; } = string.Empty;

    public static ServiceRuntimeSettings Load(DatabaseContext db)
    {
        var settings = new ServiceRuntimeSettings();
        var names = new[] { "GuestMenuPage", "ObjectGuestMenu", "MenuGuestMenu", "MenuUWaiter" };
        var rows = db.Configuration.AsNoTracking()
            .Where(c => c.UserID == 0 && names.Contains(c.KeyName))
            .ToList();

        foreach (var row in rows)
        {
            switch (row.KeyName)
            {
                case "GuestMenuPage":
                    if (!string.IsNullOrWhiteSpace(row.KeyValue))
                        settings.GuestMenuPage = row.KeyValue.Trim();
                    break;
                case "ObjectGuestMenu":
                    int.TryParse(row.KeyValue, out int objectId);
                    settings.ObjectGuestMenu = objectId;
                    break;
                case "MenuGuestMenu":
                    settings.MenuGuestMenu = row.KeyValue ?? string.Empty;
                    break;
                case "MenuUWaiter":
                    settings.MenuUWaiter = row.KeyValue ?? string.Empty;
                    break;
            }
        }

        return settings;
    }
}

/// <summary>Выбор файла страницы гостевого меню.</summary>
public static class GuestMenuPageResolver
{
    private const string DefaultPage = "guestmenu.html";

    /// <summary>Имя файла из настройки, если он есть в wwwroot, иначе <c>guestmenu.html</c>.</summary>
    public static string Resolve(string? webRootPath, string? page)
    {
        string name = string.IsNullOrWhiteSpace(page) ? DefaultPage : Path.GetFileName(page.Trim());
        if (string.IsNullOrEmpty(webRootPath) || !File.Exists(Path.Combine(webRootPath, name)))
            return DefaultPage;
        return name;
    }
}

/// <summary>Разбор списка ID меню из настройки.</summary>
public static class MenuIdFilter
{
    /// <summary>
    /// «1,2,3» → {1, 2, 3}; пустая строка (или без чисел) — <c>null</c>: фильтра нет.
    /// </summary>
    public static HashSet<int>? Parse(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
            return null;

        var ids = new HashSet<int>();
        foreach (string part in value.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
            if (int.TryParse(part.Trim(), out int id) && id > 0)
                ids.Add(id);
        }

        return ids.Count == 0 ? null : ids;
    }
}
