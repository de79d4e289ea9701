using ZalmeTro.Models;
using Microsoft.EntityFrameworkCore;

namespace ZalmeTro.Services;

/// <summary>
/// Права вкладок/функций в официанте для пользователя (<c>Users.RoleID = 4</c>):
/// стоп-лист, заказы без фильтра. Ключ только в таблице <c>Configuration</c> — без изменений .ini на POS.
/// </summary>
internal static class WaiterUserPermissions
{
    private const string GoodsStopListKey = "GoodsStopList";
    private const string DisplayOrdersKey = "DisplayOrders";

    /// <summary>Роль официанта (<c>Users.RoleID</c>).</summary>
    private const int OperatorRoleId = 4;

    /// <summary>
    /// Заказы оператора: показывать только свои заказы.
    /// Ключ <c>DisplayOrders</c> у пользователя в таблице <c>Configuration</c>.
    /// Пример INSERT:
    /// <code>
    /// INSERT INTO Configuration (UserID, KeyName, KeyValue, AppName)
    /// VALUES (7, N'DisplayOrders', N'1', N'Waiter');
    /// </code>
    /// </summary>
    public static async Task<bool> ForceOwnOrdersOnlyAsync(DatabaseContext db, UserDict? user)
    {
        // Dereferences user.ID without a null check, so callers must pass a non-null user even
        // though the parameter is nullable.
        var rows = await db.Configuration.AsNoTracking()
            .Where(c => c.UserID == user.ID && c.KeyName == DisplayOrdersKey)
            .ToListAsync();

        // With no DisplayOrders row the user sees all orders; own-orders filtering is opt-in per
        // user.
        if (rows.Count == 0) return false;

        // «Показывать все столы/заказы» — при 0 показывать заказы полностью; фильтр своих — только при 1
        bool result = ParseBool(rows[0].KeyValue, defaultValue: false);
        MultiServiceLog.Info($"WaiterLogin ForceOwnOrdersOnly: userId={user.ID} configId={rows[0].ID} " +
                             $"keyValue='{rows[0].KeyValue}' -> result={result}");
        return result;
    }

    /// <summary>
    /// Стоп-лист:
    /// - если есть строки Configuration с KeyName = GoodsStopList для этого пользователя — используем их (первую строку);
    /// - иначе по умолчанию для официанта (RoleID = 4) стоп-лист запрещён.
    /// </summary>
    public static async Task<bool> CanUseStopListAsync(DatabaseContext db, UserDict? user)
    {
        var rows = await db.Configuration.AsNoTracking()
            .Where(c => c.UserID == user.ID && c.KeyName == GoodsStopListKey)
            .ToListAsync();

        // Role 4 defaults to no stop list; every other role defaults to allowed. A config row
        // overrides this either way.
        bool roleDefault = user.RoleID != OperatorRoleId;

        if (rows.Count == 0)
        {
            MultiServiceLog.Info(
                $"WaiterLogin CanUseStopList: userId={user.ID} roleId={user.RoleID} " +
                $"configRows=0 -> roleDefault={roleDefault}");
            // No row means the role default decides; the log line records which default applied.
            return roleDefault;
        }

        var row = rows[0];
        // Unparseable or blank KeyValue keeps the role default rather than forcing true or false.
        bool result = ParseBool(row.KeyValue, roleDefault);

        MultiServiceLog.Info(
            $"WaiterLogin CanUseStopList: userId={user.ID} roleId={user.RoleID} " +
            $"configId={row.ID} keyValue='{row.KeyValue}' appName='{row.AppName}' " +
            $"rowsCount={rows.Count} roleDefault={roleDefault} -> result={result}");

        // Если вдруг несколько строк — пишем их в лог, но эффект берём от первой
        if (rows.Count > 1)
        {
            // Extra rows are only logged; row order is whatever the query returns, so with
            // duplicates the winning row is not fixed by this code.
            foreach (var extra in rows.Skip(1))
            {
                MultiServiceLog.Info(
                    $"WaiterLogin CanUseStopList extra row: configId={extra.ID} " +
                    $"keyValue='{extra.KeyValue}' appName='{extra.AppName}'");
            }
        }

        return result;
    }

    /// <summary>
    /// Accepts 1/0/true/false case-insensitively after trimming; for example " TRUE " gives true,
    /// "yes" gives defaultValue.
    /// </summary>
    private static bool ParseBool(string? value, bool defaultValue)
    {
        if (string.IsNullOrWhiteSpace(value)) return defaultValue;
        return value.Trim().ToLowerInvariant() switch
        {
            "1" or "true" => true,
            "0" or "false" => false,
            _ => defaultValue
        };
    }
}
