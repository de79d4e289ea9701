/*
 * Lets the operator edit, one button at a time, the first organization, the first object and the
 * active (or first) user through their own edit dialogs. All three handlers share one pattern.
 * Each picks a record from TeltaRexData, calls BeginEdit, and shows the edit form in Change mode.
 * It then calls CancelEdit on any result but OK, or EndEdit after the form is disposed. When no
 * record exists the button silently does nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI.DialogForms.MasterDatabase
{
    /// <summary>
    /// Мастер начальной настройки новой базы: организация, объект, пользователь
    /// </summary>
    public partial class FStepMaster : ThemeForm
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public FStepMaster()
        {
            InitializeComponent();
        }

        private void btnOrganization_Click(object sender, EventArgs e)
        {
            Organization_v3 organization = TeltaRexData.Organizations.FirstOrDefault();
            if (organization == null)
            {
                return;
            }
            // From here every path calls exactly one of CancelEdit or EndEdit, so the edit opened
            // here is never left pending.
            organization.BeginEdit();
            using (var form = new FOrganizationsEdit(organization, TypesChanges.Change))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    organization.CancelEdit();
                    return;
                }
            }
            // Reached only when the dialog returned OK, and only after the form has been disposed.
            organization.EndEdit();
        }

        private void btnObject_Click(object sender, EventArgs e)
        {
            Object_v3 objectDict = TeltaRexData.Objects.FirstOrDefault();
            if (objectDict == null)
            {
                return;
            }
            objectDict.BeginEdit();
            using (var form = new FObjectsEdit(objectDict, TypesChanges.Change))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    objectDict.CancelEdit();
                    return;
                }
            }
            objectDict.EndEdit();
        }

        private void btnUser_Click(object sender, EventArgs e)
        {
            // The logged-in user is preferred; the first stored user is used only when ActiveUser
            // is null.
            User_v3 user = CurrentSettings_v2.ActiveUser ?? TeltaRexData.Users.FirstOrDefault();
            if (user == null)
            {
                return;
            }
            user.BeginEdit();
            using (var form = new FUsersEdit(user, TypesChanges.Change))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    user.CancelEdit();
                    return;
                }
            }
            // Same pairing as the other handlers: EndEdit only after an OK result.
            user.EndEdit();
        }
    }
}
