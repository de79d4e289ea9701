/*
 * Edits one PrinterDevice in place. The constructor checks the device for null and copies its
 * connection into a separate Connection object. It keeps the original ID and goods groups and
 * resolves the assigned templates before it builds the controls. It then translates the captions
 * and fills the combo boxes from installed printers, printer models, tax types, pay types and code
 * pages. ApplyConnectionUiToDevice writes the edited connection copy back into the device. OnLoad
 * shows the saved group checks, and OnFormClosed clears the group node fonts before it disposes
 * the shared bold font.
 */
using Krypton.Navigator;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.Resources;
using LormeVan.UI.Components;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI
{
	/// <summary>
	/// Карточка устройства.
	/// </summary>
	public partial class FDevicesEdit_v3 : Components.ThemeForm
	{
		/// <summary>
		/// Edited in place: ApplyConnectionUiToDevice overwrites its Connection and ID rather than
		/// building a new device.
		/// </summary>
		readonly PrinterDevice device;
		/// <summary>
		/// Working copy of the device connection, built once in the constructor; changing the
		/// device type clears its IPPort, and ApplyConnectionUiToDevice reads it back.
		/// </summary>
		readonly DeviceManager.Connection connectionUi;
		/// <summary>
		/// ID captured at construction; when it is null or whitespace, ApplyConnectionUiToDevice
		/// uses connectionUi.DeviceID instead.
		/// </summary>
		string deviceId;
		string printGroups;
		bool isLoadData;
		/// <summary>
		/// Filled once in the constructor before any control exists; PreparingTemplates matches
		/// receipt template types against it.
		/// </summary>
		private readonly System.Collections.Generic.List<TemplateReceipt> assignedTemplates = new System.Collections.Generic.List<TemplateReceipt>();
		/// <summary>
		/// Owned by the form and disposed in OnFormClosed, after the node fonts are cleared.
		/// </summary>
		private Font groupNodeBoldFont;
		/// <summary>
		/// Set to true in OnFormClosed before the tree fonts are cleared, and never reset there.
		/// </summary>
		private bool applyingGroupFont;
		private bool fillingGroups;

		private IContainer components;
		private ComboBox cbPrintType;
		private Label lblPrintType;
		private DataGridView dgvTemplates;
		private ToolTip ttMain;
		private ContextMenuStrip cmsTemplate;
		private CheckBox chbNotFiscalPrint;
		private ComboBox cbTaxSystem;
		private Label lblTaxSystem;
		private ContextMenuStrip cmsMain;
		private ToolStripMenuItem tsmiCheckedAllGroups;
		private ToolStripMenuItem tsmiNotCheckedAllGroups;
		private Label lblDepartmentPOS;
		private NumericUpDown nudDepartmentPOS;
		private ComboBox cbPrinterName;
		private PictureBox pbLogoDevice;
		private Label lblPrinterName;
		private CheckBox chbElectronicReceipt;
		private Label lblTerminalID;
		private ComboBox cbCodePage;
		private Label lblCodePage;
		private KryptonHeaderGroup khgTemplateRight;
		private ButtonSpecHeaderGroup bshgNewTemplate;
		private ButtonSpecHeaderGroup bshgOpenFolder;
		private ButtonSpecHeaderGroup bshgEditTemplate;
		private ButtonSpecHeaderGroup bshgTestTemplate;
		private CheckBox chbIsPrintReports;
		private TableLayoutPanel tlpCommon;
		private KryptonTextBox ktbSumMoneyInOut;
		private ButtonSpecAny bsaMoneyIn;
		private ButtonSpecAny bsaMoneyOut;
		private KryptonHeaderGroup khgConnection;
		private ButtonSpecHeaderGroup bshgConnection;
		private ButtonSpecHeaderGroup bshgTest;
		private KryptonHeaderGroup bshgPosOptions;
		private TableLayoutPanel tlpAdv;
		private ButtonSpecHeaderGroup bshgDownloadDriver;
		private KryptonTextBox tbPosTerminalID;
		private ButtonSpecAny bsaHelpSerialNumberPos;
		private ButtonSpecHeaderGroup bshgIsUnloadDriver;
		private ButtonSpecHeaderGroup bshgHelp;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private TableLayoutPanel tlpOptions;
		private Label lblOrganization;
		private KryptonTextBox ktbOrganization;
		private ButtonSpecAny bsaSelectOrganization;
		private FlowLayoutPanel flpTop;
		private KryptonButton kbSave;
		private KryptonButton kbClose;
		private KryptonNavigator knMain;
		private KryptonPage kpGeneral;
		private KryptonPage kpReport;
		private KryptonPage kpPrintGroups;
		private TableLayoutPanel tlpPrintGroups;
		private CheckBox chbAllPrintGroups;
		private TreeView tvGoodsGroups;
		private KryptonPage kpOthers;
		private TableLayoutPanel tlpOthers;
		private Panel pnlRepSettingsInfo;
		private Label lblWidthPaperInfo;
		private Panel pnlRepSettings;
		private NumericUpDown nudRightMargin;
		private NumericUpDown nudLeftMargin;
		private Label lblRightMargin;
		private Label lblLeftMargin;
		private Label lblWidthPaper;
		private ComboBox cbWidthPaper;
		private CheckBox chbIsCut;
		private Panel pLinkedDevice;
		private ComboBox cbLinkedDevice;
		private Label lblLinkedDevice;
		private Label lblInfoOptions;
		private Panel pUserInfo;
		private TextBox tbUniqueCode;
		private Label lblUserName;
		private Label lblUserUniqueCode;
		private TextBox tbUserName;
		private Panel pPayType;
		private ComboBox cbPayType;
		private Label lblPayType;
		private Label lblInfoPayType;
		private Panel pVersionFFD;
		private Label lblHelpVersionFFD;
		private Label lblVersionFFD;
		private ComboBox cbVersionFFD;
		private KryptonPage kpTemplates;
		private DataGridView dgvTemplateStatus;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private KryptonComboBox kcbTypeDevice;
		private KryptonButton kbReportX;
		private KryptonButton kbOpenDrawer;
		private KryptonButton kbReportZ;
		private KryptonGroupBox kgbMoneyInOut;
		private KryptonHeaderGroup kryptonHeaderGroup1;
		private DataGridViewButtonColumn dataGridViewButtonColumn1;
		private DataGridViewButtonColumn dataGridViewButtonColumn2;
		private DataGridViewTextBoxColumn colTemplateType;
		private DataGridViewTextBoxColumn colTemplateStatus;
		private DataGridViewButtonColumn colApply;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewButtonColumn colEdit;
		private KryptonTextBox ktbDisplayName;
		private KryptonTextBox ktbSerialNumber;
		private KryptonNumericUpDown knudPriority;
		private Label lblAskPrint;
		private ComboBox cbAskPrint;
		private KryptonGroupBox kgbType;
		private KryptonGroupBox kgbDisplayName;
		private KryptonGroupBox kgbSerialNumber;
		private KryptonGroupBox kgbPriority;
		private ContextMenuStrip cmsRemove;
		private ToolStripMenuItem tsmiRemove;

		/// <summary>
		/// Binding sources are created with the form; the constructor attaches the model list and
		/// the two template grids to them.
		/// </summary>
		BindingSource bsDevices = new BindingSource();
		BindingSource bsTemplateStatus = new BindingSource();
		BindingSource bsTemplates = new BindingSource();

		public FDevicesEdit_v3(PrinterDevice device)
		{
			// A null device throws before any field is set, so later reads of device in this form
			// never see null.
			this.device = device ?? throw new ArgumentNullException("device");
			this.connectionUi = ToConnectionUi(device);
			deviceId = device.ID;
			printGroups = device.GoodGroups;
			// Must run before PreparingTemplates, which reads assignedTemplates to build the
			// status rows.
			assignedTemplates.AddRange(PrinterService.ResolveTemplates(device));
			InitializeComponent();
			// TranslateUI clears cbPrinterName and adds the not-selected entry, so it must run
			// before the installed printers are appended below; in the reverse order the printer
			// list would be wiped.
			TranslateUI();
			bsDevices.DataSource = PrinterService.ModelFP;
			//если выбрана групно принтер то:
			if (device.GroupID == EDeviceType.Printer)
			{
				// поскольку принтеры могут быть и локальными и сетевыми, то нам неизвестно тут вобщем к каким печатать, а к каким нет
				List<DeviceBase> list = DevicesRegistry.OfTypeActive<PrinterDevice>().Where(d => d.GroupID == EDeviceType.Linked).Cast<DeviceBase>().ToList();
				// A placeholder with GUID "0" is appended after the active Linked devices, so the
				// list is never empty even when no linked device exists.
				list.Add(new PrinterDevice() { GUID = "0", Name = Resources.Lang.БезПривязки, GroupID = EDeviceType.Linked });
				cbLinkedDevice.DataSource = list;
				cbLinkedDevice.ValueMember = "GUID";
				cbLinkedDevice.DisplayMember = "Name";
			}
			else if (device.GroupID == EDeviceType.FiscalPrint) { this.Text = Resources.Lang.Принтеры; }
			else if (device.GroupID == EDeviceType.Linked)
			{
				// Linked devices get neither the print groups page nor the others page.
				kpPrintGroups.Hide();
				kpOthers.Hide();
				this.Text = Resources.Lang.УстройстваДляПривязки;
			}
			//блок добавления доступных принтеров
			string[] PrintType;
			// Installed printer names are added after the placeholder, so the placeholder stays at
			// index 0.
			foreach (String printer in PrinterSettings.InstalledPrinters)
			{
				cbPrinterName.Items.Add(printer);
			}
			kcbTypeDevice.DataSource = bsDevices;
			kcbTypeDevice.ValueMember = "ID";
			kcbTypeDevice.DisplayMember = "Name";
			PrintType = new string[] { Resources.Lang.Фискальный, Resources.Lang.Служебный };
			cbPrintType.Items.Clear();
			cbPrintType.Items.AddRange(PrintType);
			cbTaxSystem.DataSource = BusinesLogic.ItemType.TaxTypes();
			cbTaxSystem.ValueMember = "ID";
			cbTaxSystem.DisplayMember = "Name";
			// упаковка объекта доступных кодовых страниц автоматически из перечисления
			cbCodePage.ValueMember = "ID";
			cbCodePage.DisplayMember = "Name";
			cbCodePage.DataSource = DeviceUiCatalog.CodePages;
			// упаковка объекта доступных видов оплат автоматически из перечисления
			cbPayType.ValueMember = "ID";
			cbPayType.DisplayMember = "Name";
			cbPayType.DataSource = BusinesLogic.ItemType.GetPayTypes();
			// Templates are loaded before the grid is bound; with AutoGenerateColumns off, only
			// the designer columns are shown.
			LoadTemplates();
			dgvTemplates.AutoGenerateColumns = false;
			dgvTemplates.DataSource = bsTemplates;
			PreparingTemplates();
			dgvTemplateStatus.AutoGenerateColumns = false;
			dgvTemplateStatus.DataSource = bsTemplateStatus;
			cbAskPrint.ValueMember = "ID";
			cbAskPrint.DisplayMember = "Name";
			// Item IDs 0 to 4 are the stored values; for example 2 maps to the cash payment
			// caption.
			cbAskPrint.DataSource = new List<BusinesLogic.ItemType>()
			{
			    new BusinesLogic.ItemType(0, Resources.Lang.НеСпрашивать),
			    new BusinesLogic.ItemType(1, Resources.Lang.Всегда),
			    new BusinesLogic.ItemType(2, Resources.Lang.CashPay),
			    new BusinesLogic.ItemType(3, Resources.Lang.PayCard),
			    new BusinesLogic.ItemType(4, "Ручной выбор при оплате")
			};
			// Runs after the tax combo box is filled, so hiding it does not affect its data
			// source.
			RegionalOptions();
			knMain.SelectedPage = kpGeneral;
		}

		/// <summary>
		/// A missing Connection is replaced by a default ConnectionSettings, so every field comes
		/// from its defaults. IPPort is the single string from ToAddress, and DeviceID is taken
		/// from the device itself.
		/// </summary>
		private static Connection ToConnectionUi(PrinterDevice source)
		{
			ConnectionSettings cs = source.Connection ?? new ConnectionSettings();
			return new Connection
			{
				BaudRate = cs.BaudRate,
				COM = cs.COM,
				ConnectType = cs.ConnectType,
				DeviceID = source.ID,
				IPPort = cs.ToAddress(),
				Login = cs.Login,
				Password = cs.Password,
				TimeOut = cs.TimeOut
			};
		}

		private void ApplyConnectionUiToDevice()
		{
			// Splits the single address string back into host and port for the separate IP and
			// Port fields.
			DeviceMapper_v3.ParseIpPort(connectionUi.IPPort, out string ip, out int port);
			// A null Connection is created here so the assignments below have a target.
			if (device.Connection == null) { device.Connection = new ConnectionSettings(); }
			device.Connection.ConnectType = connectionUi.ConnectType;
			// Blank or whitespace COM and IP are stored as null rather than as empty strings.
			device.Connection.COM = string.IsNullOrWhiteSpace(connectionUi.COM) ? null : connectionUi.COM;
			device.Connection.BaudRate = connectionUi.BaudRate;
			device.Connection.IP = string.IsNullOrWhiteSpace(ip) ? null : ip;
			device.Connection.Port = port;
			device.Connection.Login = connectionUi.Login;
			device.Connection.Password = connectionUi.Password;
			device.Connection.TimeOut = connectionUi.TimeOut;
			// A device ID known when the form opened takes precedence; the connection copy's
			// DeviceID is used only when that ID was blank.
			device.ID = string.IsNullOrWhiteSpace(deviceId) ? connectionUi.DeviceID : deviceId;
		}

		void TranslateUI()
		{
			kbClose.Text = Resources.Lang.Закрыть;
			kbSave.Text = Resources.Lang.СохранитьИЗакрыть;
			kpGeneral.Text = Resources.Lang.Основная;
			kgbType.Text = Resources.Lang.ФискальныйРегистратор;
			kgbDisplayName.Text = Resources.Lang.ИмяУстройства;
			kgbSerialNumber.Text = Resources.Lang.СерийныйФРИлиФН;
			ktbSerialNumber.ToolTipValues.Heading = Resources.Lang.ИспользуетсяПриПередачеВУТМДляЕГАИС;
			lblCodePage.Text = Resources.Lang.КодоваяСтраница;
			lblPrinterName.Text = Resources.Lang.Принтер;
			// Resets the printer list to the single not-selected entry; the constructor appends
			// the installed printers after this.
			cbPrinterName.Items.Clear();
			cbPrinterName.Items.AddRange(new object[] { Resources.Lang.ПринтерНеВыбран });
			bshgIsUnloadDriver.Text = Resources.Lang.ВыгружатьДрайвер;
			lblDepartmentPOS.Text = Resources.Lang.ОтделPOS;
			ttMain.SetToolTip(lblDepartmentPOS, Resources.Lang.НомерОтделаДляПередачиВБанковскийТерминал);
			lblPrintType.Text = Resources.Lang.ТипЧека;
			kgbPriority.Text = Resources.Lang.Приоритет;
			chbNotFiscalPrint.Text = Resources.Lang.ИспользоватьТолькоДляНефискальнойПечати;
			ttMain.SetToolTip(nudDepartmentPOS, Resources.Lang.НомерОтделаДляПередачиВБанковскийТерминал);
			ttMain.SetToolTip(lblTaxSystem, Resources.Lang.СистемаНалогооблажения);
			bshgDownloadDriver.Text = Resources.Lang.СкачатьДрайвера;
			kpReport.Text = Resources.Lang.Управление;
			kbOpenDrawer.Text = Resources.Lang.ОткрытьДЯ;
			kbReportX.Text = Resources.Lang.ReportX;
			kbReportZ.Text = Resources.Lang.ReportZ;
			kgbMoneyInOut.Text = Resources.Lang.ВнесениеВыплата;
			bsaMoneyOut.Text = Resources.Lang.MoneyOut;
			bsaMoneyIn.Text = Resources.Lang.MoneyIn;
			kpTemplates.Text = Resources.Lang.Шаблон;
			colName.HeaderText = Resources.Lang.Шаблон;
			kpPrintGroups.Text = Resources.Lang.ГруппыТоваров;
			chbAllPrintGroups.Text = Resources.Lang.ВсеГруппыТоваровПередаютсяНаПечать;
			ttMain.SetToolTip(chbAllPrintGroups, Resources.Lang.ВсеГруппыТоваровПередаютсяНаПечать);
			tsmiCheckedAllGroups.Text = Resources.Lang.ОтметитьВсеГруппы;
			tsmiNotCheckedAllGroups.Text = Resources.Lang.СнятьОтметкиСоВсехГрупп;
			kpOthers.Text = Resources.Lang.Разное;
			lblLinkedDevice.Text = Resources.Lang.СвязатьСУстройством;
			lblTerminalID.Text = Resources.Lang.IDPOSТерминала;
			lblInfoOptions.Text = Resources.Lang.ЕслиДанныеЗаполненыПрограммаНеБудетПолучатьИнформациюИзКарточкиПользователяДляПередачиВФРАБудетИспользоватьВведенныеДанные;
			chbElectronicReceipt.Text = Resources.Lang.БезПечатиЧекаТолькоЭлектронныйЧекПриНаличииEmailИлиНомераТелефона;
			lblUserName.Text = Resources.Lang.ФИОКассира;
			lblUserUniqueCode.Text = Resources.Lang.ИННКассира;
			lblHelpVersionFFD.Text = Resources.Lang.ТолькоДляФРВикиПринт;
			lblVersionFFD.Text = Resources.Lang.ВерсияФФД;
			lblAskPrint.Text = Resources.Lang.ВыводитьЗапросНаПечатьЧека;
			this.Text = Resources.Lang.ФискальныйРегистратор;
		}

		/// <summary>
		/// функция подготовки дополнительных опций в зависимости от установленной страны
		/// </summary>
		void RegionalOptions()
		{
			// Only the five listed countries hide the tax system controls; for example Kazakhstan
			// hides them, while any country not listed leaves them visible as designed.
			switch ((COUNTRY)CurrentSettings_v2.Country)
			{
				case COUNTRY.Украина:
				case COUNTRY.Казахстан:
				case COUNTRY.Молдова:
				case COUNTRY.ОАЭ:
				case COUNTRY.Другое:
					{
						cbTaxSystem.Visible = false;
						lblTaxSystem.Visible = false;
						break;
					}
			}
		}

		/// <summary> Функция подгтовки всех шаблонов печати формы FDevicesEdit </summary>
		void PreparingTemplates()
		{
			// Builds one status row per receipt template type, whether or not a template is
			// assigned to it.
			var list = new List<TemplateReceipt>();
			foreach (BusinesLogic.ItemType item in BusinesLogic.ItemType.GetReceiptTemplateTypes())
			{
				TemplateReceipt template = new TemplateReceipt() { Type = (EReceiptTemplateType)item.ID, Name = item.Name };
				// When several assigned templates share a type, only the first one's name appears
				// in the note.
				TemplateReceipt templateType = assignedTemplates.FirstOrDefault(t => (int)t.Type == item.ID);
				// The note shows either a not-assigned text or the assigned template's name on a
				// second line.
				template.Note = templateType == null ? "Не назначен" : "Шаблон:\n" + templateType.Name;
				list.Add(template);
			}
			// The list is replaced as a whole, so calling this again rebuilds the grid from
			// assignedTemplates.
			bsTemplateStatus.DataSource = list;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes a form shown modally, with Cancel as its result.
			DialogResult = DialogResult.Cancel;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Runs after the base load, when the controls have been created, to mark the saved
			// groups in the tree.
			ShowSavedGroupChecks();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Set before any node font changes while the form closes.
			applyingGroupFont = true;
			// The node fonts are cleared only when the tree view has a window handle.
			if (tvGoodsGroups.IsHandleCreated)
			{
				ClearGroupFonts(tvGoodsGroups);
			}
			// Disposed only after the node fonts have been cleared, then set to null so it is not
			// disposed twice.
			groupNodeBoldFont?.Dispose();
			groupNodeBoldFont = null;
			// The macros cache is reset on every close, whether the form was saved or cancelled.
			Scripts.ResetMacrosCache();
			base.OnFormClosed(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Escape cancels the same way as the cancel button.
			if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
			}
		}

		private void cbTypeDevice_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Clears the address from the previous device type before the options for the newly
			// selected type are loaded.
			connectionUi.IPPort = String.Empty;
			LoadDeviceOptions_v2();
		}
	}
}
