/*
 * Drives the visible chrome of a step-by-step conversion form. It hides option groups when their
 * "all" checkboxes are ticked, shows a progress banner and sets the step indicator from the
 * selected tab. It also reports a finished conversion. Layout changes also collapse rows of table
 * layout panels to zero-height absolute rows, so the hidden groups' space goes too. The banner and
 * the success dialog first marshal themselves onto the UI thread. The success dialog can open the
 * HTML report by searching for a browser, falling back to the shell's .html association.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Ookii.Dialogs.WinForms;
using System.IO;
using System.Windows.Forms;
using System.Linq;

namespace NortaDor
{
	public partial class FMain : Form
	{
		/// <summary>
		/// Walks the control tree depth-first, yielding each CheckBox before any of its
		/// descendants. A null root yields nothing. A CheckBox that has child controls is both
		/// yielded and searched.
		/// </summary>
		private static IEnumerable<CheckBox> EnumerateCheckBoxes(Control root)
		{
			if (root is null)
				yield break;

			foreach (Control c in root.Controls)
			{
				if (c is CheckBox cb)
					yield return cb;

				foreach (var nested in EnumerateCheckBoxes(c))
					yield return nested;
			}
		}

		/// <summary>
		/// Searches the whole operations group box when the tlpMicOpTypes table is null.
		/// </summary>
		private IEnumerable<CheckBox> EnumMicOpTypeCheckBoxes() =>
			EnumerateCheckBoxes(tlpMicOpTypes ?? (Control)gbOperations);

		private IEnumerable<CheckBox> EnumMidOptionCheckBoxes() =>
			EnumerateCheckBoxes(gbOptions);

		private void UpdateMicOptionsLayout()
		{
			bool detailed = !chbAllIn.Checked;

			gbGoods.Visible = detailed;
			gbOperations.Visible = detailed;

			// Rows 3 and 4 are indexed below, so with fewer than five row styles only group
			// visibility changes and the layout is left alone.
			if (tlpOptions is null ||
			    tlpOptions.RowStyles.Count < 5)
			    return;

			if (detailed)
			{
				// Товары + Операции (как в исходном размете)
				tlpOptions.RowStyles[3].SizeType = SizeType.Absolute;
				tlpOptions.RowStyles[3].Height = 44F;
				// In detailed mode, row 4 takes all remaining height.
				tlpOptions.RowStyles[4].SizeType = SizeType.Percent;
				tlpOptions.RowStyles[4].Height = 100F;
			}
			else
			{
				// быстрый режим: убираем блоки "Товары" и "Операции"
				tlpOptions.RowStyles[3].SizeType = SizeType.Absolute;
				tlpOptions.RowStyles[3].Height = 0F;
				tlpOptions.RowStyles[4].SizeType = SizeType.Absolute;
				tlpOptions.RowStyles[4].Height = 0F;
			}
		}

		private void UpdateMidOptionsLayout()
		{
			bool detailed = !chbAllInMid.Checked;
			gbOptions.Visible = detailed;

			// Row 2 is indexed below, hence the three-row minimum.
			if (tableLayoutPanel1 is null ||
			    tableLayoutPanel1.RowStyles.Count < 3)
				return;

			if (detailed)
			{
				tableLayoutPanel1.RowStyles[2].SizeType = SizeType.Percent;
				tableLayoutPanel1.RowStyles[2].Height = 100F;
			}
			else
			{
				tableLayoutPanel1.RowStyles[2].SizeType = SizeType.Absolute;
				tableLayoutPanel1.RowStyles[2].Height = 0F;
			}
		}

		private void SetProgressBanner(bool visible, string text = null)
		{
			// BeginInvoke posts without waiting, so a worker thread goes on before the banner
			// changes. The same arguments are replayed on the UI thread.
			if (InvokeRequired)
			{
				BeginInvoke(new System.Action(() => SetProgressBanner(visible, text)));
				return;
			}

			// Строка баннера в разметке схлопнута: высота задаётся вместе с видимостью.
			lblProgressStep.Text = text ?? string.Empty;
			pProgressBanner.Visible = visible;
			tlpMain.RowStyles[2].SizeType = SizeType.Absolute;
			tlpMain.RowStyles[2].Height = visible ? 36F : 0F;
		}

		private void UpdateWizardStep()
		{
			if (wizardStepBar is null)
				return;

			// Any tab other than type selection and connection counts as step 3.
			if (ReferenceEquals(tcMain.SelectedTab, tpSelectTypeconvert))
				wizardStepBar.CurrentStep = 1;
			else if (ReferenceEquals(tcMain.SelectedTab, tpConnection))
				wizardStepBar.CurrentStep = 2;
			else
				wizardStepBar.CurrentStep = 3;
		}

		private void RefreshNavChrome()
		{
			UpdateWizardStep();
			UpdateBottomButtonStyles();
			LayoutBottomButtons();
		}

		private void ShowConvertSuccessUiModern(string caption)
		{
			if (InvokeRequired)
			{
				// Invoke blocks the calling thread until this modal dialog is closed, unlike the
				// banner's non-blocking post.
				Invoke(new System.Action(() => ShowConvertSuccessUiModern(caption)));
				return;
			}

			SetMessageProgress("Конвертация завершена");
			TaskDialog taskDialog = new TaskDialog
			{
				MainIcon = TaskDialogIcon.Information,
				ButtonStyle = TaskDialogButtonStyle.CommandLinks,
				WindowTitle = caption,
				MainInstruction = "Конвертация завершена",
				Content = "Данные перенесены в базу-приёмник «" + cbDBNameIn.Text.Trim() + "».",
				AllowDialogCancellation = true
			};
			TaskDialogButton btnOpenReport = new TaskDialogButton("Открыть отчёт")
			{
				CommandLinkNote = "Отчёт о конвертации откроется в браузере"
			};
			// The offer to open the report is made only when the report file really exists.
			if (HasConvertReportFile())
				taskDialog.Buttons.Add(btnOpenReport);
			taskDialog.Buttons.Add(new TaskDialogButton(ButtonType.Close));
			// The report button is compared by reference. Close, cancellation, or a dialog without
			// that button all return here.
			if (taskDialog.ShowDialog(this) != btnOpenReport)
				return;

			// A report file deleted after the check makes OpenHtmlInBrowser throw, which is shown
			// as a warning.
			try { OpenHtmlInBrowser(lastConvertReportPath); }
			catch (Exception ex)
			{
				MessageBox.Show("Не удалось открыть отчёт:\n" + ex.Message,
					caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private static void OpenHtmlInBrowser(string htmlPath)
		{
			// A blank path or a missing file throws before anything is launched.
			if (string.IsNullOrWhiteSpace(htmlPath) || !File.Exists(htmlPath))
				throw new FileNotFoundException("Файл отчёта не найден", htmlPath);

			// Попытка открыть в установленном браузере: сначала Edge, затем Chrome и Firefox.
			string[] browsers =
			{
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Microsoft\Edge\Application\msedge.exe"),
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"Microsoft\Edge\Application\msedge.exe"),
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Google\Chrome\Application\chrome.exe"),
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"Google\Chrome\Application\chrome.exe"),
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Google\Chrome\Application\chrome.exe"),
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Mozilla Firefox\firefox.exe"),
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"Mozilla Firefox\firefox.exe"),
			};

			// Quoting keeps a path with spaces as a single command-line argument.
			string arg = "\"" + htmlPath + "\"";

			// The first existing executable in list order wins. For example, with only Chrome
			// under LocalApplicationData, the first four checks fail and the fifth launches it.
			foreach (var exe in browsers)
			{
				if (File.Exists(exe))
				{
					Process.Start(new ProcessStartInfo
					{
						FileName = exe,
						Arguments = arg,
						UseShellExecute = false
					});
					return;
				}
			}

			// Запасной вариант — ассоциация .html.
			Process.Start(new ProcessStartInfo
			{
				FileName = htmlPath,
				UseShellExecute = true
			});
		}

		/// <summary>
		/// Disposes designer components only on explicit disposal, not finalization, then defers to
		/// the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
	}
}
