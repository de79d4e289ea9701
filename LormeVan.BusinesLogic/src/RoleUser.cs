/*
 * Holds a role's ID and name, and GetRoles loads every row of the rolesusers table into a new list
 * by handing it to the instance method GetRolesBase. GetVariants returns a fixed list of three
 * access choices with IDs 0 to 2.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LormeVan.BusinesLogic
{
    public class RoleUser
    {
        #region Свойства

        public int ID { get; set; }
        public string RoleName { get; set; }

        #endregion Свойства

        #region Методы

        /// <summary>
        /// Получить список ролей.
        /// </summary>
        /// <param name="roles">Список ролей.</param>
        /// <returns>Да (true) / Нет (false).</returns>
        public static bool GetRoles(out List<RoleUser> roles)
        {
            roles = new List<RoleUser>();
            // A throwaway instance exists only to call GetRolesBase, which fills the list passed
            // in.
            return new RoleUser().GetRolesBase(roles);
        }

        /// <summary>
        /// The three choices are built anew on every call, with IDs 0, 1 and 2 in that order.
        /// </summary>
        public static List<ItemSimple> GetVariants()
        {
            return new List<ItemSimple>()
            {
                new ItemSimple(0, "Запрос прав доступа"),
                new ItemSimple(1, "Показывать (Разрешено)"),
                new ItemSimple(2, "Скрывать (Запрещено)")
            };
        }

        #endregion Методы

        #region Внутренние методы

        /// <summary>
        /// Получить список.
        /// </summary>
        /// <param name="roles">Список ролей.</param>
        /// <returns>Да (true) / Нет (false).</returns>
        private bool GetRolesBase(List<RoleUser> roles)
        {
            try
            {
                // The same SQL text is used for every database type, with lowercase, unbracketed
                // names.
                string sql = "SELECT id, rolename FROM rolesusers";
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand com = db.CreateCommand(sql, CommandType.Text))
                    {
                        IDataReader reader = com.ExecuteReader();
                        // An empty table returns false, so an empty list is never reported as
                        // success.
                        if (!reader.Read())
                        {
                            return false;
                        }
                        do
                        {
                            RoleUser role = new RoleUser { ID = reader.GetInt32(0), RoleName = reader.GetString(1) };
                            roles.Add(role);
                        }
                        while (reader.Read());
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // On an error the method returns false, and roles keeps any roles read before the
                // failure.
                AppLogs.MessageLog(e, "Method [RoleUser.GetRolesBase]", ELogStatus.Information);
                return false;
            }
        }
        #endregion Внутренние методы
    }
}
