/*
 * Edits a device connection in place. The constructor fills the port and baud-rate lists. Load
 * copies the connection into the controls. Save checks the fields for the selected connection
 * type, writes them back and closes with OK. In the web mode, a button beside the login adds a
 * user through an external tool: it fills in defaults if both fields are blank, checks the
 * password rules, and passes quoted arguments to the tool.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.Resources;
using LormeVan.UI.Components;

namespace LormeVan.UI.Dictionaries.DevicesEdit
{
	public class FConnectionDevice : ThemeForm
	{
		/// <summary>
		/// The caller's object, edited in place. Only btnSave_Click writes to it, so Escape or
		/// Close leave it as it was.
		/// </summary>
		private Connection connection;
		/// <summary>
		/// Fixed at construction. It decides whether the add-user button shows, and the click
		/// handler checks it again.
		/// </summary>
		private bool isAtolWeb;
		public FConnectionDevice(Connection connection, bool isAtolWeb = false)
		{
			this.connection = connection;
			this.isAtolWeb = isAtolWeb;
			InitializeComponent();
			TranslateUI();
			// The lists are filled before Load sets Text, since a drop-down list only takes listed
			// entries.
			cbCOMNumber.Items.AddRange(DeviceUiCatalog.ComPorts);// все возможные порты
			// The USB names follow the serial ports in the same list, so a stored value of USB
			// through USB5 is chosen like any port.
			cbCOMNumber.Items.Add("USB");
			cbCOMNumber.Items.Add("USB1");
			cbCOMNumber.Items.Add("USB2");
			cbCOMNumber.Items.Add("USB3");
			cbCOMNumber.Items.Add("USB4");
			cbCOMNumber.Items.Add("USB5");
			cbBaudRate.Items.AddRange(DeviceUiCatalog.BaudRates);
			bsaAddAtolUser.Visible = isAtolWeb;
		}

		/// <summary>
		/// Runs after InitializeComponent, so the Lang strings replace the designer's label texts.
		/// </summary>
		private void TranslateUI()
		{
			lblPassword.Text = Lang.Password;
			lblBaudRate.Text = Lang.Скорость;
			lblTimeOut.Text = Lang.Таймаут;
			lblLogin.Text = Lang.User;
			lblDeviceID.Text = Lang.ИдентификаторККТ;
			lblConnectType.Text = Lang.ТипПодключения;
			lblCOMNumber.Text = Lang.Порт;
			lblIPPort.Text = Lang.IPПорт;
		}

		private void FConnectionDevice_Load(object sender, EventArgs e)
		{
			// Setting the type first switches the tab page. An index outside the two items throws,
			// and a timeout outside 0 to 10000 throws too.
			cbConnectType.SelectedIndex = connection.ConnectType;
			tbLogin.Text = connection.Login;
			tbPassword.Text = connection.Password;
			tbDeviceID.Text = connection.DeviceID;
			cbCOMNumber.Text = connection.COM;
			cbBaudRate.Text = connection.BaudRate.ToString();
			nudTimeOut.Value = connection.TimeOut;
			tbIPPort.Text = connection.IPPort;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Read before the type check because IsCheckAddress may rewrite it through ref. It is
			// saved whatever the type, so a COM save still stores the network field without
			// checking it.
			var address = tbIPPort.Text;
			// Index 0 is the COM entry. An empty port stops the save and leaves the dialog open
			// with the connection untouched.
			if (cbConnectType.SelectedIndex == 0)
			{
				if (string.IsNullOrEmpty(cbCOMNumber.Text))
				{
					AppLogs.MessageLog(Lang.СохранениеНеВозможноНетДоступныхCOMПортов, ELogStatus.Warning, true);
					return;
				}
			}
			else
			{
				if (cbConnectType.SelectedIndex == 1)
				{
					// A bad address only warns and saving goes on. The ref lets the check change
					// the address that gets saved.
					if (!Validations.IsCheckAddress(ref address))
						AppLogs.MessageLog(Lang.УказанныйАдресМожетБытьНеКорректенДляПодключенияИспользуетсяМаскаIPПортЕслиВыНастраиваетеПодключениеПоДоменномуИмениДанноеСообщениеМожноПроигнорировать, ELogStatus.Warning, true);
				}
			}

			// The type is kept as the combo index, so Load can set SelectedIndex straight back
			// from it.
			connection.ConnectType = cbConnectType.SelectedIndex;
			connection.Login = tbLogin.Text;
			connection.Password = tbPassword.Text;
			connection.DeviceID = tbDeviceID.Text;
			connection.COM = cbCOMNumber.Text;
			connection.BaudRate = ConvertString.ToInt(cbBaudRate.Text, false);
			connection.TimeOut = Convert.ToInt32(nudTimeOut.Value);
			connection.IPPort = address;

			DialogResult = DialogResult.OK;
		}

		private void cbConnectType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Tab headers are hidden, so this combo is the only way to switch pages. Any index
			// other than 0 shows the network page.
			tcMain.SelectedTab = cbConnectType.SelectedIndex == 0 ? tpRS232 : tpEthernet;
		}

		private void FConnectionDevice_KeyDown(object sender, KeyEventArgs e)
		{
			// This only fires for the whole form because KeyPreview is on.
			if (e.KeyCode == Keys.Escape)
				DialogResult = DialogResult.Cancel;
		}

		private void bsaAddAtolUser_Click(object sender, EventArgs e)
		{
			if (!isAtolWeb)
				return;

			// If both fields are blank, defaults are filled in. If only one is blank, the add is
			// refused. The defaults still go through the password rules.
			var loginEmpty = string.IsNullOrWhiteSpace(tbLogin.Text);
			var passwordEmpty = string.IsNullOrWhiteSpace(tbPassword.Text);
			if (loginEmpty && passwordEmpty)
			{
				tbLogin.Text = "admin";
				// The generated password fills the box, so the user can see what was sent to the
				// tool and save it with the connection.
				tbPassword.Text = GeneratePassword();
			}
			else if (loginEmpty || passwordEmpty)
			{
				AppLogs.ShowInfo("Логин и пароль должны быть заполнены.");
				return;
			}

			if (!TryValidatePassword(tbPassword.Text, out var error))
			{
				AppLogs.ShowInfo("AtolWeb добавление пользователя.:\n" + error);
				return;
			}

			// Each value is quoted on its own, so a login or password with spaces stays one
			// argument. Nothing is shown when RunAtol returns empty, as happens when the tool is
			// missing or writes to stderr.
			var process = RunAtol($"add {QuoteArgument(tbLogin.Text)} {QuoteArgument(tbPassword.Text)}");
			if (!string.IsNullOrWhiteSpace(process))
				AppLogs.ShowInfo("AtolWeb добавление пользователя:\n" + process);
		}

		/// <summary>
		/// Takes characters from the upper, lower and digit sets in turn. The 12 characters
		/// therefore hold four of each kind and always pass TryValidatePassword. The sets leave out
		/// I, O, l, 0 and 1. For example, a byte of 200 at position 0 gives 200 % 24 = 8, which is
		/// J.
		/// </summary>
		private static string GeneratePassword()
		{
			var sets = new[] { "ABCDEFGHJKLMNPQRSTUVWXYZ", "abcdefghijkmnopqrstuvwxyz", "23456789" };
			var bytes = new byte[12];
			using (var rng = RandomNumberGenerator.Create())
				rng.GetBytes(bytes);
			var sb = new StringBuilder();
			for (var i = 0; i < bytes.Length; i++)
			{
				var set = sets[i % sets.Length];
				sb.Append(set[bytes[i] % set.Length]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Builds one argument by the usual Windows command-line rules: backslashes are doubled
		/// only before a quote or the closing quote, and the quote itself is escaped. For example,
		/// a"b becomes "a\"b", a\ becomes "a\\", and null gives "".
		/// </summary>
		private static string QuoteArgument(string value)
		{
			var sb = new StringBuilder("\"");
			var backslashes = 0;
			foreach (var ch in value ?? string.Empty)
			{
				if (ch == '\\')
				{
					// Backslashes are only counted here, because how many to write depends on the
					// next character. For example, a\"b keeps one count until the quote, which
					// then writes three backslashes, giving "a\\\"b".
					backslashes++;
					continue;
				}

				// Backslashes before a quote become 2n+1 so the quote stays literal; elsewhere
				// they are copied as they are.
				sb.Append('\\', ch == '"' ? backslashes * 2 + 1 : backslashes);
				sb.Append(ch);
				backslashes = 0;
			}

			// Trailing backslashes are doubled so the closing quote is not escaped.
			sb.Append('\\', backslashes * 2);
			sb.Append('"');
			return sb.ToString();
		}

		/// <summary>
		/// Rules are checked in order and only the first failure is reported. The caller has
		/// already rejected a blank password.
		/// </summary>
		private bool TryValidatePassword(string password, out string error)
		{
			error = null;
			// Length counts UTF-16 code units. The digit and letter tests below accept any Unicode
			// match, not only ASCII.
			if (password.Length < 12)
			{
				error = "Пароль должен содержать не менее 12 символов.";
				return false;
			}

			if (!password.Any(char.IsDigit))
			{
				error = "Пароль должен содержать хотя бы одну цифру.";
				return false;
			}

			if (!password.Any(char.IsUpper))
			{
				error = "Пароль должен содержать хотя бы одну букву в верхнем регистре.";
				return false;
			}

			if (!password.Any(char.IsLower))
			{
				error = "Пароль должен содержать хотя бы одну букву в нижнем регистре.";
				return false;
			}

			return true;
		}

		/// <summary>
		/// Any non-blank stderr counts as failure, even with output present, and yields an empty
		/// string so the caller shows nothing.
		/// </summary>
		private string RunAtol(string args)
		{
			// An empty path means the tool was not found, and GetAtolToolPath has already told the
			// user.
			var exePath = GetAtolToolPath();
			if (string.IsNullOrWhiteSpace(exePath))
				return string.Empty;

			using (var process = Process.Start(new ProcessStartInfo
			{
				FileName = exePath,
				Arguments = args,
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				CreateNoWindow = true,
				StandardOutputEncoding = Encoding.UTF8,
				StandardErrorEncoding = Encoding.UTF8,
				Verb = "runas"
			}))
			{
				// Both streams are read to the end before waiting for exit. The exit code is never
				// read, so only stderr text marks a failure.
				var output = process.StandardOutput.ReadToEnd();
				var error = process.StandardError.ReadToEnd();
				process.WaitForExit();
				if (!string.IsNullOrWhiteSpace(error))
				{
					AppLogs.Warning("AtolWeb ошибка добавления пользователя:\n" + error);
					return string.Empty;
				}

				return output;
			}
		}

		/// <summary>
		/// Returns the full path of the first tool that exists, or an empty string after showing a
		/// message when neither folder has it.
		/// </summary>
		private string GetAtolToolPath()
		{
			var roots = new[]
			{
				@"C:\Program Files\ATOL\Drivers10\KKT\web",
				@"C:\Program Files (x86)\ATOL\Drivers10\KKT\web"
			};

			// The first existing path wins, so the Program Files path is tried before the x86 one.
			foreach (var root in roots)
			{
				var candidate = Path.Combine(root, "atol-fptr-web-requests-users.exe");
				if (File.Exists(candidate))
					return candidate;
			}

			AppLogs.ShowInfo(Lang.НевозможноНайтиУтилитуAtol);
			return string.Empty;
		}

		private IContainer components;
		private TableLayoutPanel tlpMain;
		private Label lblConnectType;
		private ComboBox cbConnectType;
		private TabControl tcMain;
		private TabPage tpRS232;
		private TabPage tpEthernet;
		private ComboBox cbCOMNumber;
		private Label lblCOMNumber;
		private ComboBox cbBaudRate;
		private Label lblBaudRate;
		private Label lblPassword;
		private Label lblLogin;
		private Label lblIPPort;
		private KryptonTextBox tbIPPort;
		private Label lblTimeOut;
		private NumericUpDown nudTimeOut;
		private Label lblDeviceID;
		private KryptonTextBox tbDeviceID;
		private KryptonTextBox tbPassword;
		private KryptonTextBox tbLogin;
		private ButtonSpecAny bsaAddAtolUser;
		private FlowLayoutPanel flpTop;
		private KryptonButton kbSave;
		private KryptonButton kbClose;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Hides the tab headers with a 1-pixel item height and fixed sizing. KeyPreview is on for
		/// the Escape handler. Save is wired to btnSave_Click, while Close cancels through its own
		/// DialogResult. The login, password and address defaults of 1, 1 and localhost are
		/// overwritten by Load.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(FConnectionDevice));
			tlpMain = new TableLayoutPanel();
			nudTimeOut = new NumericUpDown();
			lblTimeOut = new Label();
			cbConnectType = new ComboBox();
			lblConnectType = new Label();
			tcMain = new TabControl();
			tpRS232 = new TabPage();
			cbBaudRate = new ComboBox();
			lblBaudRate = new Label();
			lblCOMNumber = new Label();
			cbCOMNumber = new ComboBox();
			tpEthernet = new TabPage();
			lblDeviceID = new Label();
			tbDeviceID = new KryptonTextBox();
			lblIPPort = new Label();
			tbIPPort = new KryptonTextBox();
			tbPassword = new KryptonTextBox();
			lblPassword = new Label();
			tbLogin = new KryptonTextBox();
			bsaAddAtolUser = new ButtonSpecAny();
			lblLogin = new Label();
			flpTop = new FlowLayoutPanel();
			kbSave = new KryptonButton();
			kbClose = new KryptonButton();
			tlpMain.SuspendLayout();
			((ISupportInitialize)nudTimeOut).BeginInit();
			tcMain.SuspendLayout();
			tpRS232.SuspendLayout();
			tpEthernet.SuspendLayout();
			flpTop.SuspendLayout();
			SuspendLayout();
			// 
			// tlpMain
			// 
			tlpMain.ColumnCount = 2;
			tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tlpMain.Controls.Add(flpTop, 0, 0);
			tlpMain.Controls.Add(nudTimeOut, 0, 5);
			tlpMain.Controls.Add(lblTimeOut, 0, 4);
			tlpMain.Controls.Add(cbConnectType, 0, 2);
			tlpMain.Controls.Add(lblConnectType, 0, 1);
			tlpMain.Controls.Add(tcMain, 0, 3);
			tlpMain.Dock = DockStyle.Fill;
			tlpMain.Location = new Point(0, 0);
			tlpMain.Margin = new Padding(4);
			tlpMain.Name = "tlpMain";
			tlpMain.RowCount = 6;
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			tlpMain.RowStyles.Add(new RowStyle());
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			tlpMain.RowStyles.Add(new RowStyle());
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tlpMain.Size = new Size(348, 394);
			tlpMain.TabIndex = 0;
			// 
			// nudTimeOut
			// 
			nudTimeOut.BorderStyle = BorderStyle.FixedSingle;
			nudTimeOut.Dock = DockStyle.Fill;
			nudTimeOut.Increment = new decimal(new int[] { 100, 0, 0, 0 });
			nudTimeOut.Location = new Point(4, 367);
			nudTimeOut.Margin = new Padding(4);
			nudTimeOut.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			nudTimeOut.Name = "nudTimeOut";
			nudTimeOut.Size = new Size(166, 23);
			nudTimeOut.TabIndex = 45;
			nudTimeOut.Value = new decimal(new int[] { 300, 0, 0, 0 });
			// 
			// lblTimeOut
			// 
			lblTimeOut.Dock = DockStyle.Fill;
			lblTimeOut.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			lblTimeOut.Location = new Point(4, 338);
			lblTimeOut.Margin = new Padding(4, 0, 4, 0);
			lblTimeOut.Name = "lblTimeOut";
			lblTimeOut.Size = new Size(166, 25);
			lblTimeOut.TabIndex = 46;
			lblTimeOut.Text = "Таймаут";
			lblTimeOut.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// cbConnectType
			// 
			tlpMain.SetColumnSpan(cbConnectType, 2);
			cbConnectType.Dock = DockStyle.Fill;
			cbConnectType.DropDownStyle = ComboBoxStyle.DropDownList;
			cbConnectType.FormattingEnabled = true;
			cbConnectType.Items.AddRange(new object[] { "COM (RS232\\USBtoCOM)", "Ethernet (LAN)" });
			cbConnectType.Location = new Point(4, 79);
			cbConnectType.Margin = new Padding(4);
			cbConnectType.Name = "cbConnectType";
			cbConnectType.Size = new Size(340, 23);
			cbConnectType.TabIndex = 52;
			cbConnectType.SelectedIndexChanged += cbConnectType_SelectedIndexChanged;
			// 
			// lblConnectType
			// 
			tlpMain.SetColumnSpan(lblConnectType, 2);
			lblConnectType.Dock = DockStyle.Fill;
			lblConnectType.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			lblConnectType.Location = new Point(4, 50);
			lblConnectType.Margin = new Padding(4, 0, 4, 0);
			lblConnectType.Name = "lblConnectType";
			lblConnectType.Size = new Size(340, 25);
			lblConnectType.TabIndex = 0;
			lblConnectType.Text = "Тип подключения";
			lblConnectType.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tcMain
			// 
			tcMain.Appearance = TabAppearance.FlatButtons;
			tlpMain.SetColumnSpan(tcMain, 2);
			tcMain.Controls.Add(tpRS232);
			tcMain.Controls.Add(tpEthernet);
			tcMain.Dock = DockStyle.Fill;
			tcMain.ItemSize = new Size(0, 1);
			tcMain.Location = new Point(0, 106);
			tcMain.Margin = new Padding(0);
			tcMain.Name = "tcMain";
			tcMain.SelectedIndex = 0;
			tcMain.Size = new Size(348, 232);
			tcMain.SizeMode = TabSizeMode.Fixed;
			tcMain.TabIndex = 54;
			// 
			// tpRS232
			// 
			tpRS232.BackColor = Color.WhiteSmoke;
			tpRS232.Controls.Add(cbBaudRate);
			tpRS232.Controls.Add(lblBaudRate);
			tpRS232.Controls.Add(lblCOMNumber);
			tpRS232.Controls.Add(cbCOMNumber);
			tpRS232.Location = new Point(4, 5);
			tpRS232.Margin = new Padding(4);
			tpRS232.Name = "tpRS232";
			tpRS232.Padding = new Padding(4);
			tpRS232.Size = new Size(340, 223);
			tpRS232.TabIndex = 0;
			tpRS232.Text = "tabPage1";
			// 
			// cbBaudRate
			// 
			cbBaudRate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
			cbBaudRate.FormattingEnabled = true;
			cbBaudRate.Location = new Point(172, 23);
			cbBaudRate.Margin = new Padding(4);
			cbBaudRate.Name = "cbBaudRate";
			cbBaudRate.Size = new Size(156, 23);
			cbBaudRate.TabIndex = 44;
			// 
			// lblBaudRate
			// 
			lblBaudRate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblBaudRate.AutoSize = true;
			lblBaudRate.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			lblBaudRate.Location = new Point(168, 4);
			lblBaudRate.Margin = new Padding(4, 0, 4, 0);
			lblBaudRate.Name = "lblBaudRate";
			lblBaudRate.Size = new Size(62, 13);
			lblBaudRate.TabIndex = 43;
			lblBaudRate.Text = "Скорость";
			// 
			// lblCOMNumber
			// 
			lblCOMNumber.AutoSize = true;
			lblCOMNumber.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			lblCOMNumber.Location = new Point(8, 4);
			lblCOMNumber.Margin = new Padding(4, 0, 4, 0);
			lblCOMNumber.Name = "lblCOMNumber";
			lblCOMNumber.Size = new Size(34, 13);
			lblCOMNumber.TabIndex = 42;
			lblCOMNumber.Text = "Порт";
			// 
			// cbCOMNumber
			// 
			cbCOMNumber.DropDownStyle = ComboBoxStyle.DropDownList;
			cbCOMNumber.FormattingEnabled = true;
			cbCOMNumber.Location = new Point(8, 23);
			cbCOMNumber.Margin = new Padding(4);
			cbCOMNumber.Name = "cbCOMNumber";
			cbCOMNumber.Size = new Size(155, 23);
			cbCOMNumber.TabIndex = 41;
			// 
			// tpEthernet
			// 
			tpEthernet.BackColor = Color.WhiteSmoke;
			tpEthernet.Controls.Add(lblDeviceID);
			tpEthernet.Controls.Add(tbDeviceID);
			tpEthernet.Controls.Add(lblIPPort);
			tpEthernet.Controls.Add(tbIPPort);
			tpEthernet.Controls.Add(tbPassword);
			tpEthernet.Controls.Add(lblPassword);
			tpEthernet.Controls.Add(tbLogin);
			tpEthernet.Controls.Add(lblLogin);
			tpEthernet.Location = new Point(4, 5);
			tpEthernet.Margin = new Padding(4);
			tpEthernet.Name = "tpEthernet";
			tpEthernet.Padding = new Padding(4);
			tpEthernet.Size = new Size(340, 211);
			tpEthernet.TabIndex = 1;
			tpEthernet.Text = "tabPage2";
			// 
			// lblDeviceID
			// 
			lblDeviceID.AutoSize = true;
			lblDeviceID.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			lblDeviceID.Location = new Point(8, 152);
			lblDeviceID.Margin = new Padding(4, 0, 4, 0);
			lblDeviceID.Name = "lblDeviceID";
			lblDeviceID.Size = new Size(125, 13);
			lblDeviceID.TabIndex = 66;
			lblDeviceID.Text = "Идентификатор ККТ";
			// 
			// tbDeviceID
			// 
			tbDeviceID.Location = new Point(8, 171);
			tbDeviceID.Margin = new Padding(4);
			tbDeviceID.MaxLength = 255;
			tbDeviceID.Name = "tbDeviceID";
			tbDeviceID.Size = new Size(321, 23);
			tbDeviceID.TabIndex = 65;
			// 
			// lblIPPort
			// 
			lblIPPort.AutoSize = true;
			lblIPPort.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			lblIPPort.Location = new Point(8, 4);
			lblIPPort.Margin = new Padding(4, 0, 4, 0);
			lblIPPort.Name = "lblIPPort";
			lblIPPort.Size = new Size(51, 13);
			lblIPPort.TabIndex = 14;
			lblIPPort.Text = "IP:Порт";
			// 
			// tbIPPort
			// 
			tbIPPort.Location = new Point(8, 23);
			tbIPPort.Margin = new Padding(4);
			tbIPPort.MaxLength = 255;
			tbIPPort.Name = "tbIPPort";
			tbIPPort.Size = new Size(321, 23);
			tbIPPort.TabIndex = 13;
			tbIPPort.Text = "localhost";
			tbIPPort.WordWrap = false;
			// 
			// tbPassword
			// 
			tbPassword.Location = new Point(8, 123);
			tbPassword.Margin = new Padding(4);
			tbPassword.MaxLength = 255;
			tbPassword.Name = "tbPassword";
			tbPassword.Size = new Size(321, 23);
			tbPassword.TabIndex = 12;
			tbPassword.Text = "1";
			// 
			// lblPassword
			// 
			lblPassword.AutoSize = true;
			lblPassword.BackColor = Color.Transparent;
			lblPassword.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			lblPassword.Location = new Point(8, 104);
			lblPassword.Margin = new Padding(4, 0, 4, 0);
			lblPassword.Name = "lblPassword";
			lblPassword.Size = new Size(50, 13);
			lblPassword.TabIndex = 11;
			lblPassword.Text = "Пароль";
			// 
			// tbLogin
			// 
			tbLogin.ButtonSpecs.Add(bsaAddAtolUser);
			tbLogin.Location = new Point(8, 71);
			tbLogin.Margin = new Padding(4);
			tbLogin.MaxLength = 255;
			tbLogin.Name = "tbLogin";
			tbLogin.Size = new Size(321, 24);
			tbLogin.StateCommon.Content.Padding = new Padding(0);
			tbLogin.TabIndex = 10;
			tbLogin.Text = "1";
			// 
			// bsaAddAtolUser
			// 
			bsaAddAtolUser.Text = "Добавить";
			bsaAddAtolUser.UniqueName = "ec75c3aafaf641449f3c0144e7c2179d";
			bsaAddAtolUser.Click += bsaAddAtolUser_Click;
			// 
			// lblLogin
			// 
			lblLogin.AutoSize = true;
			lblLogin.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			lblLogin.Location = new Point(8, 52);
			lblLogin.Margin = new Padding(4, 0, 4, 0);
			lblLogin.Name = "lblLogin";
			lblLogin.Size = new Size(89, 13);
			lblLogin.TabIndex = 9;
			lblLogin.Text = "Пользователь";
			// 
			// flpTop
			// 
			flpTop.BackColor = Color.Transparent;
			tlpMain.SetColumnSpan(flpTop, 3);
			flpTop.Controls.Add(kbSave);
			flpTop.Controls.Add(kbClose);
			flpTop.Dock = DockStyle.Fill;
			flpTop.Location = new Point(0, 0);
			flpTop.Margin = new Padding(0);
			flpTop.Name = "flpTop";
			flpTop.Size = new Size(348, 50);
			flpTop.TabIndex = 56;
			// 
			// kbSave
			// 
			kbSave.Cursor = Cursors.Hand;
			kbSave.Location = new Point(3, 3);
			kbSave.Name = "kbSave";
			kbSave.OverrideDefault.Back.Color1 = Color.White;
			kbSave.OverrideDefault.Back.Color2 = Color.White;
			kbSave.OverrideDefault.Border.Color1 = Color.Gainsboro;
			kbSave.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
			kbSave.Size = new Size(202, 44);
			kbSave.StateCommon.Back.Color1 = Color.White;
			kbSave.StateCommon.Back.Color2 = Color.White;
			kbSave.StateCommon.Border.Color1 = Color.Gainsboro;
			kbSave.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
			kbSave.StateCommon.Border.Rounding = 20F;
			kbSave.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
			kbSave.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
			kbSave.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
			kbSave.StateTracking.Back.Color1 = Color.Transparent;
			kbSave.StateTracking.Border.Color1 = Color.DarkOrange;
			kbSave.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
			kbSave.StateTracking.Border.Rounding = 20F;
			kbSave.TabIndex = 21;
			kbSave.Values.DropDownArrowColor = Color.Empty;
			kbSave.Values.Image = (Image)resources.GetObject("kbSave.Values.Image");
			kbSave.Values.Text = "Применить и закрыть";
			kbSave.Click += btnSave_Click;
			// 
			// kbClose
			// 
			kbClose.Cursor = Cursors.Hand;
			kbClose.DialogResult = DialogResult.Cancel;
			kbClose.Location = new Point(211, 3);
			kbClose.Name = "kbClose";
			kbClose.OverrideDefault.Back.Color1 = Color.Transparent;
			kbClose.OverrideDefault.Back.Color2 = Color.Transparent;
			kbClose.OverrideDefault.Border.Color1 = Color.Gainsboro;
			kbClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
			kbClose.OverrideDefault.Border.Rounding = 20F;
			kbClose.Size = new Size(94, 44);
			kbClose.StateCommon.Back.Color1 = Color.Transparent;
			kbClose.StateCommon.Back.Color2 = Color.Transparent;
			kbClose.StateCommon.Border.Color1 = Color.Gainsboro;
			kbClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
			kbClose.StateCommon.Border.Rounding = 20F;
			kbClose.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
			kbClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
			kbClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
			kbClose.StateTracking.Back.Color1 = Color.Transparent;
			kbClose.StateTracking.Border.Color1 = Color.Firebrick;
			kbClose.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
			kbClose.StateTracking.Border.Rounding = 20F;
			kbClose.TabIndex = 22;
			kbClose.Values.DropDownArrowColor = Color.Empty;
			kbClose.Values.Text = "Закрыть";
			// 
			// FConnectionDevice
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.WhiteSmoke;
			ClientSize = new Size(348, 394);
			Controls.Add(tlpMain);
			Font = new Font("Segoe UI", 9F);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)resources.GetObject("$this.Icon");
			KeyPreview = true;
			Margin = new Padding(4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FConnectionDevice";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Настройка подключения";
			Load += FConnectionDevice_Load;
			KeyDown += FConnectionDevice_KeyDown;
			tlpMain.ResumeLayout(false);
			((ISupportInitialize)nudTimeOut).EndInit();
			tcMain.ResumeLayout(false);
			tpRS232.ResumeLayout(false);
			tpRS232.PerformLayout();
			tpEthernet.ResumeLayout(false);
			tpEthernet.PerformLayout();
			flpTop.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
