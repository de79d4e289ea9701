/*
 * The form shows the beer taps of one outlet as tiles and lets staff attach a scanned excise mark
 * to a tap or take it off. Data come from the TeltaRexData collections. PreparingBeerTaps rebuilds
 * the tiles, and each tile event stores its tap in the beerTap field before OpenBeerTap or
 * CloseBeerTap act on it. A scan goes through btnSearch_Click, which checks the mark, finds the
 * taps for its product, and either opens the single match or filters the list. Attaching and
 * removing marks write excise records, and in front start a button sends the tap connection
 * document.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI
{
	public class FBeerTapControl : Form
	{
		/// <summary>
		/// Tap the current action works on. Each tile handler and a single search match set it, and
		/// OpenBeerTap and CloseBeerTap read it, so it must be set before either runs.
		/// </summary>
		private BeerTap beerTap;

		/// <summary>
		/// True when the form is laid over the shop window. The outlet picker is then hidden, the
		/// send button is shown, and the constructor loads no data.
		/// </summary>
		private bool isFrontStart;

		/// <summary>
		/// True while the tiles are filtered by the product of a scanned mark that is still in the
		/// search box. OpenBeerTap and btnClearFilter_Click reset it.
		/// </summary>
		private bool isFilterActive;

		/// <summary>
		/// Outlet whose taps are listed. Null makes every tap query in this form ignore the outlet.
		/// </summary>
		private Object_v3 curObject;

		private System.ComponentModel.IContainer components;

		private Panel pBottomButtons;

		private ButtonNotFocus btnCancel;

		private TableLayoutPanel tlpMain;

		private FlowLayoutPanel flpBeerTaps;

		private ButtonNotFocus btnSearch;

		private Panel pSearch;

		private KryptonTextBox ktbSearch;

		private Button btnClearFilter;

		private Button btnSendDoc;

		private Panel pObject;

		private Label lblObject;

		private ComboBox cbObject;

		private TableLayoutPanel tlpButtons;

		private Panel pBeerTaps;

		private ButtonNotFocus btnGoodDown;

		private ButtonNotFocus btnGoodUp;

		public FBeerTapControl(bool isFrontStart = false, Object_v3 curObject = null)
		{
			WaitPlease.ShowAsync(string.Empty);
			try
			{
				this.isFrontStart = isFrontStart;
				this.curObject = curObject;
				// Only the standalone window loads taps, goods and outlets itself and picks the
				// first outlet with Status 1. The front start uses data already loaded and the
				// outlet passed in.
				if (!isFrontStart)
				{
					BeerTap.GetAll();
					TeltaRexData.LoadGoods(2, null);
					if (Object_v3.GetObjects())
					{
						List<Object_v3> list = (from o in TeltaRexData.Objects
												where o.Status == (int)EDictionaryStatus.Available
												select o).ToList();
						// FirstOrDefault gives null when no outlet is available, and the tile list
						// then covers taps of all outlets.
						this.curObject = list.FirstOrDefault();
					}
				}
				// InitializeComponent must come first, because PreparingBeerTaps fills
				// flpBeerTaps, which is created there.
				InitializeComponent();
				PreparingBeerTaps();
				if (isFrontStart)
				{
					lblObject.Visible = false;
					cbObject.Visible = false;
					btnSendDoc.Visible = true;
					string b = "FShopStatic";
					// In the front start this form is laid over the open FShopStatic form, with
					// one of two layouts chosen by WindowStateShop.
					Form form = Application.OpenForms[b];
					StartPosition = FormStartPosition.Manual;
					FormBorderStyle = FormBorderStyle.None;
					if (CurrentSettings_v2.WindowStateShop)
					{
						// Docked layout: full width, 24 px shorter, placed 24 px below the shop
						// form's top. A 1024x768 shop form at (100,50) gives 1024x744 at (100,74).
						// The other branch gives 1008x705 at (108,105).
						Width = form.Width;
						Height = form.Height - 24;
						Location = new System.Drawing.Point(form.Location.X + form.Width - Width, form.Location.Y + 24);
					}
					else
					{
						Width = form.Width - 16;
						Height = form.Height - 63;
						Location = new System.Drawing.Point(form.Location.X + 8, form.Location.Y + 55);
					}
				}
			}
			finally
			{
				// The wait window is closed even when loading throws.
				WaitPlease.Close();
			}
		}

		/// <summary>
		/// Replaces all tiles with available taps of the current outlet, sorted by DisplayName.
		/// goodId narrows the list to one product, and a product with no taps leaves the panel
		/// empty.
		/// </summary>
		private void PreparingBeerTaps(int goodId = 0)
		{
			flpBeerTaps.Controls.Clear();
			// goodId 0 means no product filter. A null curObject lists active taps of every
			// outlet.
			BeerTap[] array = (goodId == 0) ? (from s in TeltaRexData.BeerTaps
											   where s.EStatus == EDictionaryStatus.Available && ((curObject != null && s.ObjectID == curObject.ID) || curObject == null)
											   select s).OrderBy(b => b.DisplayName).ToArray() : ((from s in TeltaRexData.BeerTaps
																								   where (s.EStatus == EDictionaryStatus.Available && s.GoodID == goodId && ((curObject != null && s.ObjectID == curObject.ID) || curObject == null))
																								   select s).OrderBy(b => b.DisplayName).ToArray());
			BeerTap[] array2 = array;
			foreach (BeerTap beerTap in array2)
			{
				// The click handlers read the tap back from the tile's Tag.
				TeltaRexBeerTap teltaRexBeerTap = new TeltaRexBeerTap(beerTap, false);
				teltaRexBeerTap.Margin = new Padding(0, 0, 3, 3);
				// Removing each handler before adding it keeps a single subscription per event.
				teltaRexBeerTap.ClickSpecial -= MdBeerTap_ClickSpecial;
				teltaRexBeerTap.ClickSpecial += MdBeerTap_ClickSpecial;
				teltaRexBeerTap.ClickOpen -= MdBeerTap_ClickOpen;
				teltaRexBeerTap.ClickOpen += MdBeerTap_ClickOpen;
				teltaRexBeerTap.ClickClose -= MdBeerTap_ClickClose;
				teltaRexBeerTap.ClickClose += MdBeerTap_ClickClose;
				flpBeerTaps.Controls.Add(teltaRexBeerTap);
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// CreateParams is read only when the window handle is created, so this extra style
				// bit applies from the first show and needs a handle recreate to change.
				createParams.ExStyle |= 33554432;
				return createParams;
			}
		}

		/// <summary>
		/// Close button on a tile. It sets the target tap and asks for confirmation in
		/// CloseBeerTap.
		/// </summary>
		private void MdBeerTap_ClickClose(object sender, EventArgs e)
		{
			beerTap = (BeerTap)((Control)sender).Tag;
			CloseBeerTap();
		}

		/// <summary>
		/// Returns false when staff decline or anything throws, so a caller replacing a mark stops
		/// there.
		/// </summary>
		private bool CloseBeerTap(string message = "")
		{
			try
			{
				// The default question is used only when the caller passes no text of its own.
				message = (string.IsNullOrWhiteSpace(message) ? ("Хотите снять марку с [" + beerTap.DisplayName + "]?") : message);
				if (!MessageFront.ShowBool(message, string.Empty, Resources.Lang.СнятьМарку, string.Empty, "Отмена"))
				{
					return false;
				}
				ApplicationLog.Add("Марка [{0}] снять с [{1}].", beerTap.Mark, beerTap.DisplayName);
				// The excise record is written while the tap still holds the old mark, which is
				// blanked only afterwards.
				Excises.AddExcise(beerTap.Mark, EStatusExcise.CloseBeerTap, beerTap.ObjectID, beerTap.GoodID, beerTap.Capacity, Serializing_v2.ToSerializeJson(beerTap, Newtonsoft.Json.Formatting.Indented), string.Empty, 0);
				// The mark is blanked and the expiration set to now inside one edit before
				// UpdateMark stores it.
				beerTap.BeginEdit();
				beerTap.Mark = string.Empty;
				beerTap.ExpirationDate = DateTime.Now;
				beerTap.EndEdit();
				beerTap.UpdateMark();
				return true;
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Method [FBeerTapControl.CloseBeerTap]");
				return false;
			}
		}

		/// <summary>
		/// An empty ItemMark makes the mark come from the dialog, or from the search box after a
		/// filter.
		/// </summary>
		private void MdBeerTap_ClickOpen(object sender, EventArgs e)
		{
			beerTap = (BeerTap)((Control)sender).Tag;
			OpenBeerTap(new ItemMark());
		}

		/// <summary>
		/// Attaches a mark to beerTap through the FBeerTapOpenClose dialog. It commits the edit,
		/// updates stock and writes the ConnectTap excise record only when the dialog returns OK.
		/// </summary>
		private void OpenBeerTap(ItemMark itemMark)
		{
			// After a product filter the scanned mark is still in the search box. It is copied
			// into itemMark before the box is cleared and the full list rebuilt.
			if (isFilterActive)
			{
				itemMark.Value = (string.IsNullOrWhiteSpace(itemMark.Value) ? ((Control)ktbSearch).Text : itemMark.Value);
				ktbSearch.Clear();
				isFilterActive = false;
				btnClearFilter.Visible = false;
				PreparingBeerTaps();
			}
			// Edits start before the dialog so that Cancel rolls back whatever the dialog changed
			// on the tap.
			beerTap.BeginEdit();
			using (FBeerTapOpenClose fBeerTapOpenClose = new FBeerTapOpenClose(beerTap, itemMark))
			{
				// Scanner input goes to the dialog only while this scope is open.
				using (BarcodeInput_v2.EnterDeliveryScope(fBeerTapOpenClose))
				{
					if (fBeerTapOpenClose.ShowDialog(this) != DialogResult.OK)
					{
						beerTap.CancelEdit();
						return;
					}
				}
				// These defaults only matter on the repeat path, where they are never passed on.
				string json = string.Empty;
				int documentid = 0;
				// A repeat of the tap's own mark skips the stock update and the excise record and
				// is only logged. Stock is updated first because its json and document id go into
				// the excise record.
				if (!beerTap.IsRepeatValue)
				{
					OperationAlcohol.UpdateAlcoholQuantityBeerTap(beerTap.Capacity, beerTap.Good, beerTap.ObjectDict, out json, out documentid);
					ApplicationLog.Add("Марка [{0}] подключена к [{1}].", beerTap.Mark, beerTap.DisplayName);
				}
				// Edits are committed before UpdateMark so the stored mark matches the tap.
				beerTap.EndEdit();
				beerTap.UpdateMark();
				if (!beerTap.IsRepeatValue)
				{
					Excises.AddExcise(beerTap.Mark, EStatusExcise.ConnectTap, beerTap.ObjectID, beerTap.GoodID, beerTap.Capacity, Serializing_v2.ToSerializeJson(beerTap, Newtonsoft.Json.Formatting.Indented), json, documentid);
				}
				else
				{
					ApplicationLog.Add("Марка [{0}] подключена повторно к [{1}].", beerTap.Mark, beerTap.DisplayName);
				}
			}
		}

		/// <summary>
		/// Special click makes the clicked tap active and every other available tap of the outlet
		/// inactive, so at most one is active.
		/// </summary>
		private void MdBeerTap_ClickSpecial(object sender, EventArgs e)
		{
			beerTap = (BeerTap)((Control)sender).Tag;
			BeerTap[] array = (from b in TeltaRexData.BeerTaps
							   where b.EStatus == EDictionaryStatus.Available && (curObject == null || b.ObjectID == curObject.ID)
							   select b).ToArray();
			BeerTap[] array2 = array;
			foreach (BeerTap obj in array2)
			{
				obj.IsActive = obj.ID == beerTap.ID;
			}
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			// Only a carrier: after IsCheckMark, its GoodID and IsRepeatValue drive the rest, and
			// itemMark is handed on to OpenBeerTap.
			BeerTap tempBeerTap = new BeerTap();
			ItemMark itemMark = null;
			string errorMsg = default(string);
			// A failed check on a repeated mark asks staff to confirm and goes on. Any other
			// failure is shown and stops. The search box is emptied in both cases.
			if (!BeerTap.IsCheckMark(tempBeerTap, out errorMsg, ((Control)ktbSearch).Text, ref itemMark))
			{
				((Control)ktbSearch).Text = string.Empty;
				if (tempBeerTap.IsRepeatValue)
				{
					if (!MessageFront.ShowBool(errorMsg, string.Empty, Resources.Lang.Да, string.Empty, "Отмена"))
					{
						return;
					}
				}
				else
				{
					MessageFront.Show(errorMsg, string.Empty, string.Empty, "Понятно", string.Empty);
					return;
				}
			}
			// Taps are matched by product and outlet regardless of status. One match is handled at
			// once. Zero or several filter the list by product and leave the choice to staff.
			IEnumerable<BeerTap> source = from b in TeltaRexData.BeerTaps
										  where b.GoodID == tempBeerTap.GoodID && (curObject == null || b.ObjectID == curObject.ID)
										  select b;
			// For example, two taps of the product lead to the filtered list, and zero matches
			// leave the list empty.
			if (source.Count() == 1)
			{
				ktbSearch.Clear();
				beerTap = source.FirstOrDefault();
				// Same activation rule as MdBeerTap_ClickSpecial, applied to the matched tap.
				BeerTap[] array = (from b in TeltaRexData.BeerTaps
								   where b.EStatus == EDictionaryStatus.Available && (curObject == null || b.ObjectID == curObject.ID)
								   select b).ToArray();
				BeerTap[] array2 = array;
				foreach (BeerTap obj in array2)
				{
					obj.IsActive = obj.ID == beerTap.ID;
				}
				// A tap without a mark is connected at once.
				if (string.IsNullOrWhiteSpace(beerTap.Mark))
				{
					OpenBeerTap(itemMark);
				}
				else
				{
					// A tap that already holds a mark must give it up first; if staff decline,
					// nothing is attached.
					if (!CloseBeerTap("Кран закреплён за маркой. Хотите снять марку с крана [" + beerTap.DisplayName + "]?"))
					{
						return;
					}
					OpenBeerTap(itemMark);
				}
			}
			else
			{
				// Filtering by product sets isFilterActive, so a later tile open copies the mark
				// left in the search box.
				PreparingBeerTaps(tempBeerTap.GoodID);
				MessageFront.Show("Имеется несколько кранов с одним товаром, выберите кран для подключения.", string.Empty, string.Empty, "Понятно", string.Empty);
				isFilterActive = true;
				btnClearFilter.Visible = true;
			}
		}

		/// <summary>
		/// The scanner ends a mark with Enter. Only Enter runs the search, and other keys just
		/// type.
		/// </summary>
		private void ktbSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			// A mark read while Caps Lock is on is treated as incorrect, so the search is not run.
			if (Control.IsKeyLocked(Keys.Capital))
			{
				MessageExtra.ShowWarning(this, "Нажата клавиша CAPS LOCK.", "Считанная марка не корректна.", string.Empty, string.Empty);
			}
			else
			{
				btnSearch_Click(null, null);
			}
		}

		/// <summary>
		/// Drops the product filter and shows every tap of the current outlet again.
		/// </summary>
		private void btnClearFilter_Click(object sender, EventArgs e)
		{
			isFilterActive = false;
			ktbSearch.Clear();
			// Taps are reloaded so the list shows current marks. The outlet change also comes
			// through here.
			BeerTap.GetAll();
			PreparingBeerTaps();
			btnClearFilter.Visible = false;
		}

		/// <summary>
		/// Escape closes the form. KeyPreview lets the form see this key even when the search box
		/// has focus.
		/// </summary>
		private void FBeerTapControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		/// <summary>
		/// Focus goes to the search box so the scanner types into it.
		/// </summary>
		private void FBeerTapControl_Load(object sender, EventArgs e)
		{
			ktbSearch.Select();
			if (!isFrontStart)
			{
				// A zero width hides the send-document column outside the front start.
				tlpButtons.ColumnStyles[0].Width = 0f;
				// The first available outlet is chosen again here and selected in the combo, so
				// the combo and curObject agree.
				if (TeltaRexData.Objects.Any())
				{
					List<Object_v3> list = (from o in TeltaRexData.Objects
											where o.Status == (int)EDictionaryStatus.Available
											select o).ToList();
					curObject = list.FirstOrDefault();
					// ValueMember "ID" makes SelectedValue an outlet ID, which
					// cbObject_SelectionChangeCommitted casts to int.
					cbObject.DisplayMember = "DisplayName";
					cbObject.ValueMember = "ID";
					cbObject.DataSource = (from o in TeltaRexData.Objects
										   where o.Status == (int)EDictionaryStatus.Available
										   select o).ToList();
					cbObject.SelectedValue = curObject.ID;
				}
			}
		}

		/// <summary>
		/// Sends the tap connection document for curObject. Without a token nothing is sent and
		/// staff are told. A failed response shows its Note.
		/// </summary>
		private void btnSendDoc_Click(object sender, EventArgs e)
		{
			ChZMethods chZMethods = new ChZMethods();
			if (!chZMethods.isToken)
			{
				AppLogs.MessageLog("Отправка документа невозможна. Токен не получен.");
				MessageExtra.Show(this, "Токен не получен", "Отправка документа невозможна.", string.Empty, string.Empty);
				return;
			}
			AppLogs.MessageLog("Попытка отправки документа [Постановка на кран] из окна [Контроль кранов]");
			UniversalResponse universalResponse = chZMethods.SendDocTapConnect(curObject, false);
			if (universalResponse.IsResult)
			{
				MessageExtra.Show(this, "Успешно", "Документ постановки на кран отправлен", string.Empty, string.Empty);
				return;
			}
			MessageExtra.ShowWarning(this, "Ой, что-то пошло не так", universalResponse.Note, string.Empty, string.Empty);
		}

		/// <summary>
		/// Only a choice made by staff fires this, not the SelectedValue set in Load.
		/// </summary>
		private void cbObject_SelectionChangeCommitted(object sender, EventArgs e)
		{
			curObject = (from o in TeltaRexData.Objects
						 where o.ID == (int)cbObject.SelectedValue
						 select o).FirstOrDefault();
			// Reuses the filter reset to reload the taps and rebuild the list for the new outlet.
			btnClearFilter_Click(null, null);
		}

		/// <summary>
		/// Scrolls the tile panel down by one page of whole rows.
		/// </summary>
		private void btnGoodDown_Click(object sender, EventArgs e)
		{
			int num = 63;
			// Page step is the panel height rounded down to whole 63-px rows. The division is
			// integer, so a 383-px panel gives 383 / 63 = 6 rows, a step of 378 px.
			int num2 = Convert.ToInt32(Math.Floor(Convert.ToDecimal(flpBeerTaps.Height / num)) * (decimal)num);
			int num3 = flpBeerTaps.VerticalScroll.Value + num2;
			flpBeerTaps.AutoScrollPosition = new System.Drawing.Point(0, num3);
			flpBeerTaps.Invalidate();
		}

		/// <summary>
		/// Same page step as btnGoodDown_Click, subtracted. From a scroll value of 400 with a 378
		/// px step the target is 22.
		/// </summary>
		private void btnGoodUp_Click(object sender, EventArgs e)
		{
			int num = 63;
			int num2 = Convert.ToInt32(Math.Floor(Convert.ToDecimal(flpBeerTaps.Height / num)) * (decimal)num);
			int num3 = flpBeerTaps.VerticalScroll.Value - num2;
			flpBeerTaps.AutoScrollPosition = new System.Drawing.Point(0, num3);
			flpBeerTaps.Invalidate();
		}

		/// <summary>
		/// Frees the designer components container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: tlpMain has rows of 50, 58, remaining and 50 px for search, outlet,
		/// tiles and buttons. Column 0 of tlpButtons holds the send button, and Load sets its width
		/// to zero outside front start. Event handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBeerTapControl));
			pBottomButtons = new System.Windows.Forms.Panel();
			tlpButtons = new System.Windows.Forms.TableLayoutPanel();
			btnSendDoc = new System.Windows.Forms.Button();
			tlpMain = new System.Windows.Forms.TableLayoutPanel();
			flpBeerTaps = new System.Windows.Forms.FlowLayoutPanel();
			pSearch = new System.Windows.Forms.Panel();
			ktbSearch = new Krypton.Toolkit.KryptonTextBox();
			pObject = new System.Windows.Forms.Panel();
			lblObject = new System.Windows.Forms.Label();
			cbObject = new System.Windows.Forms.ComboBox();
			btnClearFilter = new System.Windows.Forms.Button();
			pBeerTaps = new System.Windows.Forms.Panel();
			btnCancel = new LormeVan.UI.Components.ButtonNotFocus();
			btnSearch = new LormeVan.UI.Components.ButtonNotFocus();
			btnGoodUp = new LormeVan.UI.Components.ButtonNotFocus();
			btnGoodDown = new LormeVan.UI.Components.ButtonNotFocus();
			pBottomButtons.SuspendLayout();
			tlpButtons.SuspendLayout();
			tlpMain.SuspendLayout();
			pSearch.SuspendLayout();
			pObject.SuspendLayout();
			pBeerTaps.SuspendLayout();
			SuspendLayout();
			pBottomButtons.BackColor = System.Drawing.Color.White;
			pBottomButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tlpMain.SetColumnSpan(pBottomButtons, 2);
			pBottomButtons.Controls.Add(tlpButtons);
			pBottomButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			pBottomButtons.Location = new System.Drawing.Point(0, 491);
			pBottomButtons.Margin = new System.Windows.Forms.Padding(0);
			pBottomButtons.Name = "pBottomButtons";
			pBottomButtons.Size = new System.Drawing.Size(795, 50);
			pBottomButtons.TabIndex = 13;
			tlpButtons.ColumnCount = 2;
			tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210f));
			tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tlpButtons.Controls.Add(btnSendDoc, 0, 0);
			tlpButtons.Controls.Add(btnCancel, 1, 0);
			tlpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			tlpButtons.Location = new System.Drawing.Point(0, 0);
			tlpButtons.Name = "tlpButtons";
			tlpButtons.RowCount = 1;
			tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tlpButtons.Size = new System.Drawing.Size(793, 48);
			tlpButtons.TabIndex = 23;
			btnSendDoc.BackColor = System.Drawing.Color.OliveDrab;
			btnSendDoc.Cursor = System.Windows.Forms.Cursors.Hand;
			btnSendDoc.Dock = System.Windows.Forms.DockStyle.Fill;
			btnSendDoc.FlatAppearance.BorderColor = System.Drawing.Color.White;
			btnSendDoc.FlatAppearance.BorderSize = 0;
			btnSendDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSendDoc.Font = new System.Drawing.Font("Century Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			btnSendDoc.ForeColor = System.Drawing.Color.White;
			btnSendDoc.Image = (System.Drawing.Image)resources.GetObject("btnSendDoc.Image");
			btnSendDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnSendDoc.Location = new System.Drawing.Point(3, 3);
			btnSendDoc.Name = "btnSendDoc";
			btnSendDoc.Size = new System.Drawing.Size(204, 42);
			btnSendDoc.TabIndex = 16;
			btnSendDoc.Text = "Отправить в ЧЗ";
			btnSendDoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnSendDoc.UseVisualStyleBackColor = false;
			btnSendDoc.Visible = false;
			btnSendDoc.Click += new System.EventHandler(btnSendDoc_Click);
			tlpMain.BackColor = System.Drawing.Color.WhiteSmoke;
			tlpMain.ColumnCount = 2;
			tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120f));
			tlpMain.Controls.Add(pBottomButtons, 0, 3);
			tlpMain.Controls.Add(pSearch, 0, 0);
			tlpMain.Controls.Add(pObject, 0, 1);
			tlpMain.Controls.Add(pBeerTaps, 0, 2);
			tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			tlpMain.Location = new System.Drawing.Point(0, 0);
			tlpMain.Name = "tlpMain";
			tlpMain.RowCount = 4;
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58f));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
			tlpMain.Size = new System.Drawing.Size(795, 541);
			tlpMain.TabIndex = 14;
			flpBeerTaps.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			flpBeerTaps.AutoScroll = true;
			flpBeerTaps.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			flpBeerTaps.BackColor = System.Drawing.Color.WhiteSmoke;
			flpBeerTaps.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			flpBeerTaps.Location = new System.Drawing.Point(0, 0);
			flpBeerTaps.Margin = new System.Windows.Forms.Padding(0);
			flpBeerTaps.Name = "flpBeerTaps";
			flpBeerTaps.Padding = new System.Windows.Forms.Padding(1, 0, 24, 0);
			flpBeerTaps.Size = new System.Drawing.Size(818, 383);
			flpBeerTaps.TabIndex = 14;
			pSearch.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			tlpMain.SetColumnSpan(pSearch, 2);
			pSearch.Controls.Add(btnSearch);
			pSearch.Controls.Add(ktbSearch);
			pSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			pSearch.Location = new System.Drawing.Point(0, 0);
			pSearch.Margin = new System.Windows.Forms.Padding(0);
			pSearch.Name = "pSearch";
			pSearch.Size = new System.Drawing.Size(795, 50);
			pSearch.TabIndex = 21;
			((System.Windows.Forms.Control)ktbSearch).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			((PaletteInputControlContentStates)ktbSearch.CueHint).Color1 = System.Drawing.Color.DarkGray;
			ktbSearch.CueHint.CueHintText = "Сканируйте марку или выберите кран";
			((PaletteInputControlContentStates)ktbSearch.CueHint).Font = new System.Drawing.Font("Century Gothic", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			((PaletteInputControlContentStates)ktbSearch.CueHint).Padding = new System.Windows.Forms.Padding(2);
			((PaletteInputControlContentStates)ktbSearch.CueHint).TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
			((System.Windows.Forms.Control)ktbSearch).Location = new System.Drawing.Point(7, 9);
			ktbSearch.MaxLength = 255;
			((System.Windows.Forms.Control)ktbSearch).Name = "ktbSearch";
			((System.Windows.Forms.Control)ktbSearch).Size = new System.Drawing.Size(670, 32);
			ktbSearch.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.Left | Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Right | Krypton.Toolkit.PaletteDrawBorders.Bottom;
			ktbSearch.StateCommon.Content.Font = new System.Drawing.Font("Century Gothic", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			ktbSearch.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
			((System.Windows.Forms.Control)ktbSearch).TabIndex = 0;
			((System.Windows.Forms.Control)ktbSearch).KeyDown += new System.Windows.Forms.KeyEventHandler(ktbSearch_KeyDown);
			pObject.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			tlpMain.SetColumnSpan(pObject, 2);
			pObject.Controls.Add(btnClearFilter);
			pObject.Controls.Add(btnGoodUp);
			pObject.Controls.Add(btnGoodDown);
			pObject.Controls.Add(lblObject);
			pObject.Controls.Add(cbObject);
			pObject.Dock = System.Windows.Forms.DockStyle.Fill;
			pObject.Location = new System.Drawing.Point(0, 51);
			pObject.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			pObject.Name = "pObject";
			pObject.Size = new System.Drawing.Size(795, 56);
			pObject.TabIndex = 22;
			lblObject.AutoSize = true;
			lblObject.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			lblObject.ForeColor = System.Drawing.Color.White;
			lblObject.Location = new System.Drawing.Point(4, 10);
			lblObject.Name = "lblObject";
			lblObject.Size = new System.Drawing.Size(50, 13);
			lblObject.TabIndex = 1;
			lblObject.Text = "Объект";
			cbObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbObject.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			cbObject.FormattingEnabled = true;
			cbObject.Location = new System.Drawing.Point(7, 26);
			cbObject.Name = "cbObject";
			cbObject.Size = new System.Drawing.Size(212, 21);
			cbObject.TabIndex = 0;
			cbObject.SelectionChangeCommitted += new System.EventHandler(cbObject_SelectionChangeCommitted);
			btnClearFilter.BackColor = System.Drawing.Color.Firebrick;
			btnClearFilter.Dock = System.Windows.Forms.DockStyle.Right;
			btnClearFilter.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			btnClearFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnClearFilter.Font = new System.Drawing.Font("Century Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			btnClearFilter.ForeColor = System.Drawing.Color.White;
			btnClearFilter.Image = (System.Drawing.Image)resources.GetObject("btnClearFilter.Image");
			btnClearFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnClearFilter.Location = new System.Drawing.Point(523, 0);
			btnClearFilter.Name = "btnClearFilter";
			btnClearFilter.Size = new System.Drawing.Size(160, 56);
			btnClearFilter.TabIndex = 15;
			btnClearFilter.Text = "Сбросить\r\nфильтр";
			btnClearFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnClearFilter.UseVisualStyleBackColor = false;
			btnClearFilter.Visible = false;
			btnClearFilter.Click += new System.EventHandler(btnClearFilter_Click);
			tlpMain.SetColumnSpan(pBeerTaps, 2);
			pBeerTaps.Controls.Add(flpBeerTaps);
			pBeerTaps.Dock = System.Windows.Forms.DockStyle.Fill;
			pBeerTaps.Location = new System.Drawing.Point(0, 108);
			pBeerTaps.Margin = new System.Windows.Forms.Padding(0);
			pBeerTaps.Name = "pBeerTaps";
			pBeerTaps.Size = new System.Drawing.Size(795, 383);
			pBeerTaps.TabIndex = 23;
			btnCancel.BackColor = System.Drawing.Color.Firebrick;
			btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
			btnCancel.FlatAppearance.BorderSize = 0;
			btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnCancel.Font = new System.Drawing.Font("Century Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			btnCancel.ForeColor = System.Drawing.Color.White;
			btnCancel.Image = (System.Drawing.Image)resources.GetObject("btnCancel.Image");
			btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnCancel.Location = new System.Drawing.Point(213, 3);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(577, 42);
			btnCancel.TabIndex = 11;
			btnCancel.Text = "Закрыть";
			btnCancel.UseVisualStyleBackColor = false;
			btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btnSearch.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(24, 24, 24);
			btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
			btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSearch.Font = new System.Drawing.Font("Century Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			btnSearch.ForeColor = System.Drawing.Color.White;
			btnSearch.Image = (System.Drawing.Image)resources.GetObject("btnSearch.Image");
			btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnSearch.Location = new System.Drawing.Point(683, 1);
			btnSearch.Margin = new System.Windows.Forms.Padding(0);
			btnSearch.Name = "btnSearch";
			btnSearch.Size = new System.Drawing.Size(112, 48);
			btnSearch.TabIndex = 17;
			btnSearch.Text = "Поиск";
			btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnSearch.UseVisualStyleBackColor = false;
			btnSearch.Click += new System.EventHandler(btnSearch_Click);
			btnGoodUp.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			btnGoodUp.Cursor = System.Windows.Forms.Cursors.Hand;
			btnGoodUp.Dock = System.Windows.Forms.DockStyle.Right;
			btnGoodUp.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			btnGoodUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnGoodUp.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			btnGoodUp.Image = (System.Drawing.Image)resources.GetObject("btnGoodUp.Image");
			btnGoodUp.Location = new System.Drawing.Point(683, 0);
			btnGoodUp.Margin = new System.Windows.Forms.Padding(0);
			btnGoodUp.Name = "btnGoodUp";
			btnGoodUp.Size = new System.Drawing.Size(56, 56);
			btnGoodUp.TabIndex = 10;
			btnGoodUp.UseVisualStyleBackColor = false;
			btnGoodUp.Click += new System.EventHandler(btnGoodUp_Click);
			btnGoodDown.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			btnGoodDown.Cursor = System.Windows.Forms.Cursors.Hand;
			btnGoodDown.Dock = System.Windows.Forms.DockStyle.Right;
			btnGoodDown.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			btnGoodDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnGoodDown.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			btnGoodDown.Image = (System.Drawing.Image)resources.GetObject("btnGoodDown.Image");
			btnGoodDown.Location = new System.Drawing.Point(739, 0);
			btnGoodDown.Margin = new System.Windows.Forms.Padding(0);
			btnGoodDown.Name = "btnGoodDown";
			btnGoodDown.Size = new System.Drawing.Size(56, 56);
			btnGoodDown.TabIndex = 9;
			btnGoodDown.UseVisualStyleBackColor = false;
			btnGoodDown.Click += new System.EventHandler(btnGoodDown_Click);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			ClientSize = new System.Drawing.Size(795, 541);
			Controls.Add(tlpMain);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			KeyPreview = true;
			Name = "FBeerTapControl";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Контроль кранов";
			base.Load += new System.EventHandler(FBeerTapControl_Load);
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(FBeerTapControl_KeyDown);
			pBottomButtons.ResumeLayout(false);
			tlpButtons.ResumeLayout(false);
			tlpMain.ResumeLayout(false);
			pSearch.ResumeLayout(false);
			pSearch.PerformLayout();
			pObject.ResumeLayout(false);
			pObject.PerformLayout();
			pBeerTaps.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
