/*
 * Handles events of the main connector form: a support-only GUID edit on the client ID label, a
 * toolbar that changes with the selected tab, context menus that stay closed with nothing
 * selected, and menu actions for outgoing documents. A GUID change is written to the matching EDO
 * device (saved through SaveEdoBridge) and to the global settings, and the user is told to restart
 * the EDO module. Button visibility depends on CurrentSettings_v2.EDOProvider.
 */
using Dadata.Model;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.Resources;
using LormeVan.UI.Reports;
using CylaRen.Methods;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace CylaRen
{
	public partial class fEDOConnectorMain : Form
	{
		private void lblIDClients_MouseDown(object sender, MouseEventArgs e)
		{
			// Left clicks are ignored. Any other button passes only if the provider is Platforma
			// and the user's role is support.
			if (e.Button == MouseButtons.Left) return;
			if (CurrentSettings_v2.EDOProvider != (int)EDOProviders.Platforma) return;
			if (CurrentSettings_v2.ActiveUser.RoleID != (int)ERoleName.Поддержка) return;

			var fEDOGuid = new FChangeText(CurrentSettings_v2.EDOGuid, true, "Изменение GUID", "Введите новый GUID ЭДО");
			if (fEDOGuid.ShowDialog() != DialogResult.OK) return;

			// Uses the device whose GUID equals UsedEDO, else the first active EdoDevice; with
			// neither, only the settings change.
			var edo =
				DevicesRegistry.FindByGuid<EdoDevice>(CurrentSettings_v2.UsedEDO) ??
				DevicesRegistry.OfTypeActive<EdoDevice>().FirstOrDefault();

			if (edo != null)
			{
				ApplicationLog.AddRecord(
					string.Format(Lang.ПользовательИзменилНастройкуНа, "EDOGuid", fEDOGuid.CurrentText),
					ELogStatus.Information, "TeltaRex Commerce");

				edo.EdoGuid = fEDOGuid.CurrentText;
				SaveEdoBridge(edo);
			}

			// Runs even when no device was found.
			CurrentSettings_v2.EDOGuid = fEDOGuid.CurrentText;
			AppLogs.MessageLog("Для применения настроек необходимо перезапустить модуль ЭДО", ELogStatus.Information, true);
		}

		private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			string selectedTab = ((TabControl)sender).SelectedTab.Name;

			switch (selectedTab)
			{
				case "tpOutDoc":
					btnCreateDoc.Visible = true;
					btnEditDoc.Visible = true;
					btnEditDoc.Text = "Загрузить документы";
					// Outgoing tab shows Sign only for Platforma, while other tabs also allow
					// EdoLite.
					btnSign.Visible = CurrentSettings_v2.EDOProvider == (int)EDOProviders.Platforma;
					btnSign.Text = "Подписать и отправить";
					btnRefreshDocs.Visible = false;
					break;

				case "tpBelarusDoc":
					// Create and edit buttons are left to UpdateBelarusToolbarVisibility, and Sign
					// is always shown here.
					UpdateBelarusToolbarVisibility();
					btnSign.Visible = true;
					btnSign.Text = "Подписать";
					break;

				default:
					btnCreateDoc.Visible = false;
					btnEditDoc.Visible = false;
					btnSign.Visible = CurrentSettings_v2.EDOProvider == (int)EDOProviders.Platforma || CurrentSettings_v2.EDOProvider == (int)EDOProviders.EdoLite;
					btnSign.Text = "Подписать";
					btnRefreshDocs.Visible = false;
					break;

			}
		}

		private void cmsMain_Opening(object sender, CancelEventArgs e)
		{
			if (bsFormalDocs.Current == null)
			{
				e.Cancel = true;
			}
		}

		private void cmsOutDoc_Opening(object sender, CancelEventArgs e)
		{
			if (dgvOutDocs.SelectedRows.Count == 0)
			{
				e.Cancel = true;
			}
		}

		private void tsmiOpenDoc_Click(object sender, EventArgs e)
		{
			OpenOutDoc();
		}

		private void tsmiOpenPathXML_Click(object sender, EventArgs e)
		{
			// GetPathEdo is concatenated directly, so it must end with a path separator.
			var path = Paths.GetPathEdo + @"OutDocs\";

			Process.Start("explorer.exe", path);
		}

		private void tsmiRefreshDoc_Click(object sender, EventArgs e)
		{
			var row = dgvOutDocs.SelectedRows[0];
			if (row == null)
				return;

			var outdoc = row.DataBoundItem as BaseOutDoc;

			// Response holds the document id as text. A result of 0 skips the request.
			var id = ConvertString.ToInt(outdoc.Response, false);
			if (id == 0)
				return;

			methods.GetOneDocument(id, "");
		}

		private void dgvFormalDocs_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			//Ignore
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
