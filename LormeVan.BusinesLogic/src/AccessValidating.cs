/*
 * Decides whether the active user in CurrentSettings_v2.ActiveUser may perform operation TC on
 * data of kind typeData, and returns true to allow it. Roles are compared by their numeric RoleID,
 * and a smaller RoleID counts as more privileged: a user passes a NeedRoleID check when their
 * RoleID is not greater than it. Each refusal first logs the same insufficient-rights warning
 * through AppLogs.MessageLog, so callers only need to act on false. typeData 1 gets rules per
 * role, and any other typeData is checked by data kind.
 */
using LormeVan.Resources;
using System.Collections.Generic;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// вынесем валидацию сюда что б не дублировать
    /// </summary>
    public static class AccessValidating
    {
        /// <summary>
        /// проверка по PermissionRoleName достаточно ли прав
        /// papam userID не передавайте вовсе если не нужно контролировать чужие объекты, пример: только если typeData == 1, для других значение userID будет проигнорировано
        /// </summary>
        public static bool CheckAccess(int NeedRoleID, int typeData, int TC, int userID = 0)
        {
            // Only this branch reads userID, comparing it with ActiveUser.ID to tell the user's
            // own objects from other users' objects.
            if (typeData == 1)
            {
                switch (CurrentSettings_v2.ActiveUser.RoleID)
                {
                    case (int)ERoleName.Собственник:
                        // In this case RoleID is the owner role's own value, so the owner passes
                        // only when NeedRoleID is not below it. A pass breaks out to the final
                        // return true.
                        if (CurrentSettings_v2.ActiveUser.RoleID > NeedRoleID)
                        { AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Warning, true); return false; }
                        break;
                    case (int)ERoleName.Оператор:
                        switch ((TypesChanges)TC)
                        {
                            case TypesChanges.Создание:
                            case TypesChanges.Копирование:
                            case TypesChanges.Remove:
                                {
                                    AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Warning, true); return false;
                                }
                            case TypesChanges.Select:
                                {
                                    return true;
                                }
                            default:
                                {
                                    // With the default userID of 0, an operator is refused here
                                    // unless ActiveUser.ID is also 0.
                                    if (userID != CurrentSettings_v2.ActiveUser.ID)
                                    { AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Warning, true); return false; }
                                    else return true;
                                }
                        }
                    case (int)ERoleName.Администратор:
                        switch ((TypesChanges)TC)
                        {
                            // если админ - может все создавать или просматривать
                            case TypesChanges.Создание:
                            case TypesChanges.Select:
                                return true;
                            case TypesChanges.Копирование:
                                if (CurrentSettings_v2.ActiveUser.RoleID > NeedRoleID) { AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Warning, true); return false; }
                                else return true;
                            default:
                                // The empty then-branch means allowed: an admin may act when
                                // NeedRoleID is above their RoleID, or when the object is their
                                // own. Anything else is refused.
                                if (CurrentSettings_v2.ActiveUser.RoleID < NeedRoleID || userID == CurrentSettings_v2.ActiveUser.ID)
                                { }
                                else { AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Warning, true); return false; }
                                break;
                        }
                        break;
                }
                // Roles that no case matches end here and are allowed, as do owner and admin
                // checks that passed.
                return true;
            }

            switch (typeData)
            {
                case (int)ETypeData.ФормаДляНальчика:
                case (int)ETypeData.Товара:
                case (int)ETypeData.ПоПравамЦен:
                case (int)ETypeData.БелГИСС:
                case (int)ETypeData.МинЦифры:
                    {
                        // For these data kinds, copying and removing are gated by NeedRoleID.
                        // Creating and changing below ignore NeedRoleID and admit any RoleID up to
                        // the operator role.
                        if (TC == (int)TypesChanges.Копирование)
                        { if (CurrentSettings_v2.ActiveUser.RoleID <= NeedRoleID) return true; }

                        if (TC == (int)TypesChanges.Remove)
                        { if (CurrentSettings_v2.ActiveUser.RoleID <= NeedRoleID) return true; }

                        if (TC == (int)TypesChanges.Создание)
                        { if (CurrentSettings_v2.ActiveUser.RoleID <= (int)ERoleName.Оператор) return true; }

                        if (TC == (int)TypesChanges.Change)
                        { if (CurrentSettings_v2.ActiveUser.RoleID <= (int)ERoleName.Оператор) return true; }
                    }
                    // A failed check, or a TC matched by none of the four ifs (such as Select),
                    // breaks out to the refusal below.
                    break;
                // The equipment and beer-tap dictionaries are always allowed, whatever the role.
                case (int)ETypeData.ПроведениеДокументов:
                case (int)ETypeData.Операции:
                    return true;
            }

            // Reached both by failed checks above and by any typeData that no case matches, so
            // unknown data kinds are refused by default.
            AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Warning, true);
            return false;
        }
    }
}
