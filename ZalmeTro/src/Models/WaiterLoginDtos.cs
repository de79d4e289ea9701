/*
 * Defines the JSON shapes for waiter login and the periodic licence check. Login sends a password
 * and device id and gets back a licence flag, the user's id, role and name, and two permission
 * flags. A heartbeat sends only the device id and gets back only the licence flag.
 */
namespace ZalmeTro.Models;

/// <summary>
/// Запрос входа официанта.
/// </summary>
public sealed class WaiterLoginRequest
{
    public string Password { get; set; } = string.Empty;

    public string DeviceId { get; set; } = string.Empty;
}

public sealed class WaiterLoginUserDto
{
    public int ID { get; set; }

    public int RoleID { get; set; }

    public string DisplayName { get; set; } = string.Empty;
}

public sealed class WaiterLoginResponse
{
    public bool IsLicensed { get; set; }

    /// <summary>
    /// Created empty by default, so User is never null unless it is set to null explicitly.
    /// </summary>
    public WaiterLoginUserDto User { get; set; } = new();

    public bool CanUseStopList { get; set; }

    public bool ForceOwnOrdersOnly { get; set; }
}

/// <summary>
/// Heartbeat лицензии официанта.
/// </summary>
public sealed class WaiterLicenseHeartbeatRequest
{
    public string DeviceId { get; set; } = string.Empty;
}

public sealed class WaiterLicenseHeartbeatResponse
{
    public bool IsLicensed { get; set; }
}
