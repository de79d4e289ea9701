    /*
     * Shows a borderless pick-list form whose mode, held in startType, decides what fills its
     * centre panel: tables grouped by location, consultants, partners, deferred receipts, ready
     * orders, modifiers, beer taps, notifications or sets. Each constructor stores its inputs and
     * sets startType, and many also size the form against the open FShopStatic form. Most then
     * call LoadData, which dispatches to a Load method that builds one button or check button per
     * item in flpMain. Clicks go to BtnAction_Click or btnMultiAction_Click, which record the
     * choice in public fields such as selectedTable, recordID, deferReceipt, orderDetails or
     * modifiers and close the dialog, usually with OK. Table modes also save and restore the last
     * chosen location through Serializing_v2.
     */
    using LormeVan.BusinesLogic;
    using LormeVan.Modules.FrontOffice.Models;
    using LormeVan.Resources;
    using LormeVan.UI;
    using LormeVan.UI.Components;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using LormeVan.Modules.FrontOffice.Properties;

    namespace LormeVan.Modules.FrontOffice
    {
        public partial class FSelectButton : Form
        {
            /// <summary>
            /// Supplies the table list (BsTables) and the current object whose ID scopes booking
            /// lookups and table checks; constructors for other modes leave it null.
            /// </summary>
            private OperationData opData;

            /// <summary>
            /// Для плана столов
            /// </summary>
            private List<Scheduler> bookings;


            /// <summary>
            /// Data source for table mode and for deferred receipts; LoadDeferReceipts enumerates
            /// it as DeferReceipt items, while table code reads opData.BsTables, which the
            /// BindingSource constructor sets to the same object.
            /// </summary>
            private BindingSource bsData;
            /// <summary>
            /// Mode code that LoadData, BtnAction_Click, btnMultiAction_Click, OnKeyDown and the
            /// serialization key all switch on: 0 and 4 tables, 1 consultants, 2 deferred receipts,
            /// 3 partners, 5 ready orders, 16 modifiers, 18 beer taps, 99 notifications, 102 sets.
            /// </summary>
            private int startType;
            /// <summary>
            /// Location whose tables are visible; restored by Deserializing, defaulted to the first
            /// location in LoadTables, changed by BtnLocation_Click and saved by Serializing.
            /// </summary>
            private string currentLocation;
            /// <summary>
            /// Results read by the caller after the dialog closes; each is filled only by the mode
            /// that handles it in BtnAction_Click or btnMultiAction_Click.
            /// </summary>
            public Table selectedTable;
            public Set selectedSet;
            public BeerTap selectedBeerTap;
            /// <summary>
            /// Ready orders ticked in mode 5; BtnDeferReceipt_CheckedChanged adds and removes
            /// entries as check buttons toggle, so the list mirrors the current check state.
            /// </summary>
            public List<OrderDetails> orderDetails = new List<OrderDetails>();
            /// <summary>
            /// In mode 18 a constructor sets it to the good whose taps are listed; in modes 1 and 3
            /// it receives the chosen user or partner ID, or the ID of a newly created partner.
            /// </summary>
            public int recordID;
            public string recordValue;
            /// <summary>
            /// Set to true when mode 1 opens and toggled by btnMultiAction_Click; it stays true
            /// while the multi-action button is Silver.
            /// </summary>
            public bool isSelected;
            public DeferReceipt deferReceipt;
            /// <summary>
            /// Отложенный чек перевести в заказы
            /// </summary>
            public bool isNewReceipt;
            /// <summary>
            /// Decides how occupied tables look and whether they can be picked: Block disables
            /// their buttons, Booking and None keep them clickable.
            /// </summary>
            public EBlockingTable eBlockingTable;
            /// <summary>
            /// Holds the modifier IDs to offer on entry and, after Add is pressed, is cleared and
            /// refilled with the checked IDs; the field refers to the caller's list, so the caller
            /// sees the change.
            /// </summary>
            public List<int> modifiers;

            /// <summary>
            /// Ready orders shown in mode 5, each as a check button.
            /// </summary>
            private TeltaRexBindingList<OrderDetails> orderList;

            /// <summary>
            /// Блокировка столика
            /// </summary>
            public FSelectButton(BindingSource bsData, int startType = 0, EBlockingTable eBlockingTable = EBlockingTable.Block, string caption = "")
            {
                // Table mode from a bare BindingSource; startType defaults to 0 and blocking to
                // Block, and the form keeps the designer's position.
                this.bsData = bsData;
                // The table mode reads the tables and the cashier's object from opData, as the cash desk sets them.
                opData = new OperationData { BsTables = bsData, Object = CurrentSettings_v2.ActiveUser?.Object
                                             ?? TeltaRexData.Objects.FirstOrDefault(o => o.Status != (int)EDictionaryStatus.Hidden) };
                this.startType = startType;
                this.eBlockingTable = eBlockingTable;
                // InitializeComponent must run before LoadData, since the Load methods write to
                // lblCaption, flpMain, flpTop and tlpMain created there.
                InitializeComponent();
                LoadData(caption);
            }

            /// <summary>
            /// Уведомления
            /// </summary>
            private List<object> listNotification;

            /// <summary>
            /// Notification mode defaults to startType 99; the list is kept by reference, so
            /// removals made when a notification is clicked or cleared are visible to the caller.
            /// </summary>
            public FSelectButton(List<object> listNotification, int startType = 99, EBlockingTable eBlockingTable = EBlockingTable.Block, string caption = "")
            {
                this.listNotification = listNotification;
                this.startType = startType;
                this.eBlockingTable = eBlockingTable;
                InitializeComponent();

                // Looks up the shop form by name; the sizing below reads its bounds, so this
                // constructor expects that form to be open.
                var formShop = System.Windows.Forms.Application.OpenForms["FShopStatic"];
                StartPosition = FormStartPosition.Manual;
                StartPosition = FormStartPosition.Manual;
                StartPosition = FormStartPosition.Manual;

                // Places the form against the right edge of the shop form: with the shop at X=100,
                // 1024 wide, and this form 332 wide, X becomes 100 + 1024 - 332 = 792. The else
                // branch uses a larger vertical offset and an 8-pixel inset.
                if (CurrentSettings_v2.WindowStateShop)
                {
                    Height = formShop.Height - 24;
                    Location = new Point(formShop.Location.X + formShop.Width - Width, formShop.Location.Y + 24);
                }
                else
                {
                    Height = formShop.Height - 63;
                    Location = new Point(formShop.Location.X + formShop.Width - Width - 8, formShop.Location.Y + 55);
                }
                
                // LoadData runs after positioning; with startType 99 it lists the notifications.
                LoadData(caption);
            }

            /// <summary>
            /// Table selection from a prepared OperationData; bsData is taken from its BsTables so
            /// both fields point at one source.
            /// </summary>
            public FSelectButton(OperationData opData, int startType = 0, EBlockingTable eBlockingTable = EBlockingTable.Block, string caption = "")
            {
                this.opData = opData;
                bsData = opData.BsTables;
                this.startType = startType;
                this.eBlockingTable = eBlockingTable;
                InitializeComponent();
                LoadData(caption);
            }

            /// <summary>
            /// Full-width variant: the form is widened to the shop form's width, or to that width
            /// minus 16, and placed over it.
            /// </summary>
            public FSelectButton(int startType, OperationData opData)
            {
                var formShop = System.Windows.Forms.Application.OpenForms["FShopStatic"];
                this.startType = startType;
                this.opData = opData;
                InitializeComponent();

                StartPosition = FormStartPosition.Manual;
                // When WindowStateShop is true the width equals the shop width, so X works out to
                // the shop's own X; otherwise X is the shop X plus 8.
                if (CurrentSettings_v2.WindowStateShop)
                {
                    Width = formShop.Width;
                    Height = formShop.Height - 24;
                    Location = new Point(formShop.Location.X + formShop.Width - Width, formShop.Location.Y + 24);
                }
                else
                {
                    Width = formShop.Width - 16;
                    Height = formShop.Height - 63;
                    Location = new Point(formShop.Location.X + 8, formShop.Location.Y + 55);
                }

                LoadData(string.Empty);
            }

            public FSelectButton(int startType)
            {
                var formShop = System.Windows.Forms.Application.OpenForms["FShopStatic"];
                this.startType = startType;
                InitializeComponent();

                StartPosition = FormStartPosition.Manual;
                if (CurrentSettings_v2.WindowStateShop)
                {
                    Width = formShop.Width;
                    Height = formShop.Height - 24;
                    Location = new Point(formShop.Location.X + formShop.Width - Width, formShop.Location.Y + 24);
                }
                else
                {
                    Width = formShop.Width - 16;
                    Height = formShop.Height - 63;
                    Location = new Point(formShop.Location.X + 8, formShop.Location.Y + 55);
                }

                LoadData(string.Empty);
            }

            /// <summary>
            /// recordId is stored before LoadData so that mode 18 (LoadBeerTaps) can filter taps by
            /// GoodID.
            /// </summary>
            public FSelectButton(int startType, int recordId)
            {
                var formShop = System.Windows.Forms.Application.OpenForms["FShopStatic"];
                this.startType = startType;
                recordID = recordId;
                InitializeComponent();

                StartPosition = FormStartPosition.Manual;
                if (CurrentSettings_v2.WindowStateShop)
                {
                    Width = formShop.Width;
                    Height = formShop.Height - 24;
                    Location = new Point(formShop.Location.X + formShop.Width - Width, formShop.Location.Y + 24);
                }
                else
                {
                    Width = formShop.Width - 16;
                    Height = formShop.Height - 63;
                    Location = new Point(formShop.Location.X + 8, formShop.Location.Y + 55);
                }

                LoadData(string.Empty);
            }

            /// <summary>
            /// Выдача заказов
            /// </summary>
            public FSelectButton(TeltaRexBindingList<OrderDetails> orderList)
            {
                var formShop = System.Windows.Forms.Application.OpenForms["FShopStatic"];
                // Ready-order mode is fixed to 5, and only this constructor shows btnOK, which
                // closes with OK so the caller can read orderDetails.
                startType = 5;
                this.orderList = orderList;
                InitializeComponent();
                StartPosition = FormStartPosition.Manual;

                if (CurrentSettings_v2.WindowStateShop)
                {
                    Height = formShop.Height - 24;
                    Location = new Point(formShop.Location.X + formShop.Width - Width, formShop.Location.Y + 24);
                }
                else
                {
                    Height = formShop.Height - 63;
                    Location = new Point(formShop.Location.X + formShop.Width - Width - 8, formShop.Location.Y + 55);
                }

                btnOK.Visible = true;
                LoadData(string.Empty);
            }

            /// <summary>
            /// План столов
            /// </summary>
            public FSelectButton(OperationData opData, List<Scheduler> bookings, EBlockingTable eBlockingTable = EBlockingTable.Block, string caption = "")
            {
                var formShop = System.Windows.Forms.Application.OpenForms["FShopStatic"];
                this.opData = opData;
                this.bookings = bookings;
                this.eBlockingTable = eBlockingTable;
                // With no bookings passed, mode 0 loads today's bookings itself in LoadTables and
                // also checks occupancy on click; with bookings given, mode 4 uses them and only
                // asks about reserved tables.
                startType = bookings == null ? 0 : 4;
                InitializeComponent();

                StartPosition = FormStartPosition.Manual;
                if (CurrentSettings_v2.WindowStateShop)
                {
                    Width = formShop.Width;
                    Height = formShop.Height - 24;
                    Location = new Point(formShop.Location.X + formShop.Width - Width, formShop.Location.Y + 24);
                }
                else
                {
                    Width = formShop.Width - 16;
                    Height = formShop.Height - 63;
                    Location = new Point(formShop.Location.X + formShop.Width - Width - 8, formShop.Location.Y + 55);
                }

                LoadData(caption);
            }

            public FSelectButton(OperationData opData, List<int> modifiers)
            {
                var formShop = System.Windows.Forms.Application.OpenForms["FShopStatic"];
                this.opData = opData;
                // Modifier mode does not go through LoadData; it builds the check buttons itself
                // and turns btnMultiAction into the Add button, because clicks on single modifiers
                // only toggle them.
                startType = 16;
                this.modifiers = modifiers;
                InitializeComponent();
                StartPosition = FormStartPosition.Manual;

                if (CurrentSettings_v2.WindowStateShop)
                {
                    Height = formShop.Height - 24;
                    Location = new Point(formShop.Location.X + formShop.Width - Width, formShop.Location.Y + 24);
                }
                else
                {
                    Height = formShop.Height - 63;
                    Location = new Point(formShop.Location.X + formShop.Width - Width - 8, formShop.Location.Y + 55);
                }

                lblCaption.Text = Lang.Модификаторы;
                LoadModifiers(this.modifiers);

                btnMultiAction.Enabled = true;
                btnMultiAction.BackColor = Color.Silver;
                btnMultiAction.Text = Lang.Добавить;
                btnMultiAction.Cursor = Cursors.Hand;
                ApplicationLog.AddRecord(Lang.ОткрытоОкноВыбораМодификатора, ELogStatus.Information);
            }

            /// <summary>
            /// Sets the caption, logs the opening and fills the grid for the current mode; modes
            /// not listed here, such as 16, leave the grid empty.
            /// </summary>
            private void LoadData(string caption)
            {
                switch (startType)
                {
                    case 0:
                        ApplicationLog.AddRecord(Lang.ОткрытоОкноВыбораСтола, ELogStatus.Information);
                        // The caption argument is used only in table modes, falling back to the
                        // default prompt when it is blank.
                        lblCaption.Text = string.IsNullOrWhiteSpace(caption) ? LormeVan.Resources.Lang.ВыберитеСтол : caption;
                        // Deserializing must run before LoadTables so the saved location is
                        // already in currentLocation when LoadTables picks the default and sets
                        // button visibility.
                        Deserializing();
                        LoadTables();
                        break;
                    case 1:
                        ApplicationLog.AddRecord(Lang.ОткрытоОкноВыбораКонсультанта, ELogStatus.Information);
                        lblCaption.Text = Lang.ВыберитеКонсультанта;
                        LoadUsers();
                        btnMultiAction.Enabled = true;
                        btnMultiAction.BackColor = Color.Silver;
                        btnMultiAction.Text = Lang.КОперации;
                        btnMultiAction.Cursor = Cursors.Hand;
                        // Mode 1 starts with isSelected true to match the Silver button colour;
                        // btnMultiAction_Click flips both together.
                        isSelected = true;
                        break;
                    case 2:
                        ApplicationLog.AddRecord(Lang.ОткрытыОтложенныеЧеки, ELogStatus.Information);
                        lblCaption.Text = Lang.ОтложенныеЧеки;
                        btnMultiAction.Enabled = true;
                        btnMultiAction.BackColor = Color.Silver;
                        // In mode 2 the multi-action button shows an image instead of text;
                        // pressing it, or Enter, closes with isNewReceipt set instead of a chosen
                        // deferReceipt.
                        btnMultiAction.Image = Properties.Resources.AddDeferReceipts;
                        btnMultiAction.Cursor = Cursors.Hand;
                        LoadDeferReceipts();
                        break;
                    case 3:
                        ApplicationLog.AddRecord(Lang.ОткрытоОкноВыбораПартнёра, ELogStatus.Information);
                        lblCaption.Text = Lang.ВыберитеКлиента;
                        LoadPartners();
                        btnMultiAction.Enabled = true;
                        btnMultiAction.BackColor = Color.Silver;
                        btnMultiAction.Text = Lang.Новый;
                        btnMultiAction.Cursor = Cursors.Hand;
                        break;
                    case 4:
                        ApplicationLog.AddRecord(Lang.ОткрытоОкноВыбораСтола, ELogStatus.Information);
                        lblCaption.Text = string.IsNullOrWhiteSpace(caption) ? LormeVan.Resources.Lang.ВыберитеСтол : caption;
                        Deserializing();
                        LoadTables();
                        break;
                    case 5:
                        ApplicationLog.AddRecord(Lang.ОткрытыГотовыеЗаказы, ELogStatus.Information);
                        lblCaption.Text = Lang.ГотовыеЗаказы;
                        // Ready orders are confirmed with btnOK, so the multi-action button is
                        // hidden.
                        btnMultiAction.Visible = false;
                        LoadOrderDone();
                        break;
                    case 18:
                        ApplicationLog.AddRecord(Lang.ОткрытоОкноВыбораКрана, ELogStatus.Information);
                        lblCaption.Text = Lang.ВыберитеКран;
                        LoadBeerTaps();
                        // A tap closes the dialog on the first click, so the multi-action button
                        // stays disabled.
                        btnMultiAction.Enabled = false;
                        isSelected = true;
                        break;
                    case 99:
                        ApplicationLog.AddRecord(Lang.ОткрытоОкноОтображенияУведомлений, ELogStatus.Information);
                        lblCaption.Text = Lang.Уведомления;
                        btnMultiAction.Visible = true;
                        btnMultiAction.Enabled = true;
                        // Here the multi-action button clears every notification at once.
                        btnMultiAction.BackColor = Color.Tomato;
                        btnMultiAction.Text = Lang.ОчиститьВсё;
                        LoadNotifications();
                        break;
                    case 102:
                        ApplicationLog.AddRecord(Lang.ОткрытоОкноВыбораГотовыхНаборов, ELogStatus.Information);
                        lblCaption.Text = Lang.ВыберитеНабор;
                        LoadSets();
                        break;
                    default:
                        break;
                }
            }

            protected override CreateParams CreateParams
            {
                get
                {
                    // Reading base.CreateParams first keeps the window styles set by Form; only
                    // the extended style gets an extra bit.
                    CreateParams createParams = base.CreateParams;

                    // Turn on WS_EX_COMPOSITED style bit
                    createParams.ExStyle |= 0x02000000;
                    // That style makes Windows paint the form and its child controls bottom-to-top
                    // with double buffering, which lessens flicker when many generated buttons
                    // redraw.
                    return createParams;
                }
            }

            /// <summary>
            /// Key handling relies on KeyPreview, set in the designer, so keys reach the form even
            /// when a child control has focus. Escape always cancels; Enter and digits act only in
            /// deferred-receipt mode.
            /// </summary>
            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        DialogResult = DialogResult.Cancel;
                        break;

                    case Keys.Enter:
                        if (startType != 2) return;
                        isNewReceipt = true;
                        DialogResult = DialogResult.OK;
                        break;

                    case Keys.D1:
                    case Keys.D2:
                    case Keys.D3:
                    case Keys.D4:
                    case Keys.D5:
                    case Keys.D6:
                    case Keys.D7:
                    case Keys.D8:
                    case Keys.D9:
                    case Keys.NumPad1:
                    case Keys.NumPad2:
                    case Keys.NumPad3:
                    case Keys.NumPad4:
                    case Keys.NumPad5:
                    case Keys.NumPad6:
                    case Keys.NumPad7:
                    case Keys.NumPad8:
                    case Keys.NumPad9:
                        if (startType != 2) return;
                        // The key name becomes a digit: "NumPad3" minus "NumPad" gives "3", and
                        // "D3" minus "D" gives "3". Zero keys are not listed, so num ranges from 1
                        // to 9.
                        if (!int.TryParse(e.KeyCode.ToString().StartsWith("NumPad") ? e.KeyCode.ToString().Replace("NumPad", "") : e.KeyCode.ToString().Replace("D", ""), out var num)) return;
                        // num is 1-based: pressing 3 with at least three receipt buttons clicks
                        // flpMain.Controls[2]; with fewer buttons the key does nothing.
                        if (flpMain.Controls.Count < num) return;
                        var btn = (Button)flpMain.Controls[num - 1];

                        // Passing the button as sender reuses the click path, so the digit
                        // shortcut sets deferReceipt and closes with OK just like a mouse click.
                        BtnAction_Click(btn, null);

                        break;

                    default:
                        return;
                }
            }


            private void LoadBeerTaps()
            {
                // Non-table modes hide the location row and collapse its height to 0, so the
                // centre panel takes the freed 56 pixels.
                flpTop.Visible = false;
                tlpMain.RowStyles[1].Height = 0;

                flpMain.SuspendLayout();

                // Only available taps for the good in recordID are shown; if none match, the grid
                // stays empty and the user can only cancel.
                foreach (var item in TeltaRexData.BeerTaps.Where(b => b.EStatus == EDictionaryStatus.Available && b.GoodID == recordID))
                {
                    var btn = new TeltaRexBeerTap(item, false)
                    {
                        Margin = new Padding(0, 0, 3, 3)
                    };
                    // Removing the handler before adding it keeps exactly one ClickSpecial
                    // subscription per tap control.
                    btn.ClickSpecial -= BtnAction_Click;
                    btn.ClickSpecial += BtnAction_Click;

                    flpMain.Controls.Add(btn);
                }

                flpMain.ResumeLayout();
            }

            private void LoadUsers()
            {
                flpTop.Visible = false;
                tlpMain.RowStyles[1].Height = 0;

                // With groups configured as "2,7", only available users whose GroupID prints as
                // "2" or "7" are listed; entries are compared as written, so a space after a comma
                // prevents a match. Without groups every available user is listed.
                var groups = !string.IsNullOrWhiteSpace(CurrentSettings_v2.EmployeesGroups) ? CurrentSettings_v2.EmployeesGroups.Split(',') : new string[] { null };
                var data = string.IsNullOrWhiteSpace(CurrentSettings_v2.EmployeesGroups) ? TeltaRexData.Users.Where(u => u.Status == (int)EDictionaryStatus.Available).ToList<IDictionary_v2>() : TeltaRexData.Users.Where(u => u.Status == (int)EDictionaryStatus.Available && groups.Any(g => g == u.GroupID.ToString())).ToList<IDictionary_v2>();

                CreateButtons(data);
            }

            private void LoadPartners()
            {
                flpTop.Visible = false;
                tlpMain.RowStyles[1].Height = 0;

                // Only available partners of Universal or Client type are offered.
                var data = TeltaRexData.Partners.Where(u => u.Status == (int)EDictionaryStatus.Available && (u.TypeID == (int)EPartnerType.Universal || u.TypeID == (int)EPartnerType.Client)).ToList<IDictionary_v2>();
                CreateButtons(data);
            }

            /// <summary>
            /// Shared by user and partner modes: one fixed-width button per item, whose Tag holds
            /// the ID that BtnAction_Click converts back into recordID and whose text becomes
            /// recordValue.
            /// </summary>
            private void CreateButtons(List<IDictionary_v2> items)
            {
                // Suspending layout while adding buttons lets the flow panel lay them out once at
                // ResumeLayout instead of after every Add.
                flpMain.SuspendLayout();

                foreach (var obj in items)
                {
                    var btn = new ButtonNotFocus
                    {
                        FlatStyle = FlatStyle.Flat,
                        BackColor = Color.YellowGreen,
                        Font = new Font("Century Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, 204),
                        ForeColor = Color.White,
                        Margin = new Padding(0),
                        Width = 110,
                        Height = CurrentSettings_v2.GoodButtonHeight,
                        Name = string.Format("ItemID{0}", obj.ID),
                        Tag = obj.ID,
                        Text = obj.DisplayName,
                        Cursor = Cursors.Hand
                    };
                    btn.FlatAppearance.BorderSize = 1;
                    btn.FlatAppearance.BorderColor = Color.White;
                    btn.Click += BtnAction_Click;

                    flpMain.Controls.Add(btn);
                }
                flpMain.ResumeLayout();
            }

            /// <summary>
            /// Tag holds the whole Set so BtnAction_Click can return it; the label puts InStock in
            /// square brackets before the name, e.g. "[4] Lunch".
            /// </summary>
            private void LoadSets()
            {
                flpTop.Visible = false;
                tlpMain.RowStyles[1].Height = 0;

                flpMain.SuspendLayout();

                foreach (var set in TeltaRexData.Sets)
                {
                    var btn = new ButtonNotFocus
                    {
                        FlatStyle = FlatStyle.Flat,
                        BackColor = Color.YellowGreen,
                        Font = new Font("Century Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, 204),
                        ForeColor = Color.White,
                        Margin = new Padding(0),
                        Width = 110,
                        Height = CurrentSettings_v2.GoodButtonHeight,
                        Name = string.Format("ItemID{0}", set.Good.ID),
                        Tag = set,
                        Text = $"[{set.InStock}] {set.Name}",
                        Cursor = Cursors.Hand
                    };

                    btn.FlatAppearance.BorderSize = 1;
                    btn.FlatAppearance.BorderColor = Color.White;
                    btn.Click += BtnAction_Click;

                    flpMain.Controls.Add(btn);
                }

                flpMain.ResumeLayout();
            }

            private void LoadNotifications()
            {
                flpTop.Visible = false;
                tlpMain.RowStyles[1].Height = 0;

                flpMain.SuspendLayout();
                // Items are read dynamically, so each needs Type, TableID and Table members; Type
                // 0 is shown orange with "Вызов", Type 1 green with "Оплата", and any other type
                // green with only the table in brackets.
                foreach (dynamic item in listNotification)
                {
                    var btn = new ButtonNotFocus
                    {
                        FlatStyle = FlatStyle.Flat,
                        BackColor = item.Type == 0 ? Color.DarkOrange : Color.ForestGreen,
                        Font = new Font("Century Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, 204),
                        ForeColor = Color.White,
                        Margin = new Padding(0),
                        Width = 110,
                        Height = CurrentSettings_v2.GoodButtonHeight,
                        Name = string.Format("ItemID{0}", (object)item.TableID),
                        Tag = item,
                        Cursor = Cursors.Hand
                    };

                    var textTag = string.Empty;
                    // Casting to object makes the switch test the boxed value against the int
                    // constants 0 and 1.
                    switch ((object)item.Type)
                    {
                        case 0:
                            textTag = "Вызов";
                            break;
                        case 1:
                            textTag = "Оплата";
                            break;
                    }

                    btn.Text = string.Format("[{0}] {1}", (object)item.Table, textTag);
                    btn.FlatAppearance.BorderSize = 1;
                    btn.FlatAppearance.BorderColor = Color.White;
                    btn.Click += BtnAction_Click;

                    flpMain.Controls.Add(btn);
                }

                flpMain.ResumeLayout();
            }

            /// <summary>
            /// Check buttons let several modifiers be toggled without closing the form; the Tag
            /// keeps the good ID that btnMultiAction_Click collects, and CheckedBackColor paints
            /// selected ones YellowGreen.
            /// </summary>
            private void LoadModifiers(List<int> modifiers)
            {
                flpTop.Visible = false;
                tlpMain.RowStyles[1].Height = 0;

                flpMain.SuspendLayout();

                foreach (var modifierID in modifiers)
                {
                    // Each modifier ID is looked up in the goods list to get its display name.
                    var good = TeltaRexData.Goods.FirstOrDefault(g => g.ID == modifierID);

                    var btn = new CheckBox
                    {
                        Appearance = Appearance.Button,
                        FlatStyle = FlatStyle.Flat,
                        BackColor = Color.DarkGray,
                        Font = new Font("Century Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, 204),
                        ForeColor = Color.White,
                        Margin = new Padding(0),
                        Width = 110,
                        Height = CurrentSettings_v2.GoodButtonHeight,
                        Tag = good.ID,
                        Text = good.DisplayName ?? "",
                        Cursor = Cursors.Hand,
                    };
                    btn.FlatAppearance.BorderSize = 1;
                    btn.FlatAppearance.BorderColor = Color.White;
                    btn.FlatAppearance.CheckedBackColor = Color.YellowGreen;
                    btn.Click += BtnAction_Click;

                    flpMain.Controls.Add(btn);
                }

                flpMain.ResumeLayout();
            }

            private void LoadDeferReceipts()
            {
                flpTop.Visible = false;
                tlpMain.RowStyles[1].Height = 0;

                flpMain.SuspendLayout();

                // In this mode bsData must enumerate DeferReceipt objects; each becomes a
                // 330-pixel-wide button labelled with its text and receipt time on two lines.
                foreach (DeferReceipt defReceipt in bsData)
                {
                    var btn = new ButtonNotFocus
                    {
                        FlatStyle = FlatStyle.Flat,
                        BackColor = Color.ForestGreen,
                        Font = new Font("Century Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, 204),
                        ForeColor = Color.White,
                        Margin = new Padding(0),
                        Width = 330,
                        Height = 56,
                        Tag = defReceipt,
                        Text = string.Format("{0} \n {1}", defReceipt.Text, defReceipt.DateTimeReceipt),
                        Cursor = Cursors.Hand
                    };
                    btn.FlatAppearance.BorderSize = 1;
                    btn.FlatAppearance.BorderColor = Color.White;
                    btn.Click += BtnAction_Click;

                    flpMain.Controls.Add(btn);
                }

                flpMain.ResumeLayout();
            }

            /// <summary>
            /// Height grows with the number of lines: "Soup\nBread" has 2 lines, giving 16 + 2 × 26
            /// = 68; null or empty text counts as one line, giving 42.
            /// </summary>
            private static int ReadyDishHeight(string text)
            {
                var lines = 1;
                if (!string.IsNullOrEmpty(text))
                    lines = text.Split('\n').Length;

                return 16 + (lines * 26);
            }

            private void LoadOrderDone()
            {
                flpTop.Visible = false;
                tlpMain.RowStyles[1].Height = 0;

                flpMain.SuspendLayout();

                // Ready orders use check buttons so several can be ticked; handling CheckedChanged
                // rather than Click keeps orderDetails in step with every change of state.
                foreach (var order in orderList)
                {
                    var btn = new CheckBox
                    {
                        Appearance = Appearance.Button,
                        FlatStyle = FlatStyle.Flat,
                        BackColor = Color.DarkGray,
                        Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204),
                        ForeColor = Color.Black,
                        Margin = new Padding(0),
                        Width = 310,
                        Height = ReadyDishHeight(order.DisplayName),
                        Tag = order,
                        Text = order.DisplayName ?? string.Empty,
                        TextAlign = ContentAlignment.MiddleLeft,
                        Cursor = Cursors.Hand,
                    };

                    btn.FlatAppearance.BorderSize = 1;
                    btn.FlatAppearance.BorderColor = Color.White;
                    btn.CheckedChanged += BtnDeferReceipt_CheckedChanged;

                    flpMain.Controls.Add(btn);
                }

                flpMain.ResumeLayout();
            }

            /// <summary>
            /// The sender's Tag is the OrderDetails; checking paints it YellowGreen and appends it,
            /// unchecking paints it DarkGray and removes it, so the list ends with only ticked
            /// orders, in tick order.
            /// </summary>
            private void BtnDeferReceipt_CheckedChanged(object sender, EventArgs e)
            {
                if (((CheckBox)sender).Checked)
                {
                    ((CheckBox)sender).BackColor = Color.YellowGreen;
                    orderDetails.Add((OrderDetails)((CheckBox)sender).Tag);
                }
                else
                {
                    ((CheckBox)sender).BackColor = Color.DarkGray;
                    orderDetails.Remove((OrderDetails)((CheckBox)sender).Tag);
                }
            }

            private void LoadTables()
            {
                // Bookings passed in are kept; otherwise today's tasks for the current object are
                // fetched, which needs opData.Object to be set.
                bookings = bookings ?? Scheduler.GetTasks(ETypeTask.Other, DateTime.Now.Date, DateTime.Now.Date, opData.Object.ID);

                // DataSource must be a List<Table>; tables are grouped by Location to get the
                // distinct location names shown as tabs in flpTop.
                var locations = ((List<Table>)opData.BsTables.DataSource).GroupBy(p => p.Location).Select(g => new
                {
                    Name = g.Key
                });
                // The query is deferred, so Count() and the foreach below each evaluate it again.
                int locCount = locations.Count();
                if (locCount > 1)
                {
                    foreach (var loc in locations)
                    {
                        // If no location was restored, the first location becomes current; a
                        // restored name is kept as it is.
                        currentLocation = currentLocation ?? loc.Name;

                        var btn = new ButtonNotFocus
                        {
                            FlatStyle = FlatStyle.Flat,
                            BackColor = Color.DarkOrange,
                            Margin = new Padding(0),
                            Width = 110,
                            Height = 56,
                            Text = loc.Name,
                            Cursor = Cursors.Hand
                        };

                        btn.Click += BtnLocation_Click;
                        btn.FlatAppearance.BorderSize = 1;
                        btn.FlatAppearance.BorderColor = Color.White;

                        flpTop.Controls.Add(btn);
                    }
                    currentLocation = currentLocation ?? string.Empty;
                }
                else
                {
                    // With a single location, or none, the location row is hidden and every table
                    // button stays visible.
                    flpTop.Visible = false;
                    tlpMain.RowStyles[1].Height = 0;
                }

                flpMain.SuspendLayout();
                foreach (Table table in opData.BsTables)
                {
                    // With TablesGroups like "1,3", tables whose GroupID does not print as exactly
                    // one of the entries are skipped before any button is made.
                    if (!string.IsNullOrWhiteSpace(CurrentSettings_v2.TablesGroups))
                    {
                        var groups = CurrentSettings_v2.TablesGroups.Split(',').ToArray();
                        if (Array.IndexOf(groups, table.GroupID.ToString()) == -1)
                            continue;
                    }

                    var btn = new ButtonNotFocus
                    {
                        FlatStyle = FlatStyle.Flat,
                        BackColor = Color.YellowGreen,
                        Font = new Font("Century Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, 204),
                        ForeColor = Color.White,
                        Margin = new Padding(0),
                        Width = 110,
                        Height = CurrentSettings_v2.GoodButtonHeight,
                        Name = string.Format("TableID{0}", table.ID.ToString()),
                        Tag = table,
                        Text = table.DisplayName,
                        Cursor = Cursors.Hand
                    };

                    // Only tables of the current location are shown; BtnLocation_Click later
                    // toggles visibility without rebuilding the buttons.
                    if (locCount > 1)
                        btn.Visible = table.Location == currentLocation;

                    // Occupied tables are painted Tomato in every blocking mode; Block also adds a
                    // lock image and disables the button, while Booking and None leave it
                    // clickable.
                    if (table.IsUsed)
                    {
                        switch (eBlockingTable)
                        {
                            case EBlockingTable.Block:
                                btn.BackColor = Color.Tomato;
                                btn.Image = Properties.Resources.btnLock;
                                btn.ImageAlign = ContentAlignment.MiddleLeft;
                                btn.TextImageRelation = TextImageRelation.ImageBeforeText;
                                btn.Enabled = false;
                                break;

                            case EBlockingTable.Booking:
                                btn.BackColor = Color.Tomato;
                                btn.ImageAlign = ContentAlignment.MiddleLeft;
                                btn.TextImageRelation = TextImageRelation.ImageBeforeText;
                                break;

                            case EBlockingTable.None:
                                btn.BackColor = Color.Tomato;
                                break;
                        }
                    }
                    else
                    {
                        // A free table with a booking of status 2 is painted DimGray and gets the
                        // booking start time on a second line, e.g. "Table 5\n[19:30]".
                        var booking = this.bookings.FirstOrDefault(t => t.Table.ID == table.ID && t.Status == 2);
                        if (booking != null)
                        {
                            btn.BackColor = Color.DimGray;
                            btn.ImageAlign = ContentAlignment.MiddleLeft;
                            btn.TextImageRelation = TextImageRelation.ImageBeforeText;
                            btn.Text = string.Format("{0}\n[{1:HH:mm}]", table.DisplayName, booking.StartDate);
                        }
                    }

                    btn.FlatAppearance.BorderSize = 1;
                    btn.FlatAppearance.BorderColor = Color.White;
                    btn.Click += BtnAction_Click;
                    flpMain.Controls.Add(btn);
                }

                flpMain.ResumeLayout();
            }

            /// <summary>
            /// Records the clicked item for the current mode and ends with DialogResult = OK, which
            /// closes the modal form; branches that return early keep the form open.
            /// </summary>
            private void BtnAction_Click(object sender, EventArgs e)
            {
                switch (startType)
                {
                    case 0:
                        selectedTable = (Table)((ButtonNotFocus)sender).Tag;
                        string action = "Выбран " + selectedTable.DisplayName;
                        // A booking of status 2 on the chosen table triggers a confirmation;
                        // refusing returns without closing. If the guest is confirmed as arrived,
                        // the booking gets status 1 and is saved through UpdateTaskStatusType.
                        var booking = bookings.FirstOrDefault(t => t.Table.ID == selectedTable.ID && t.Status == 2);
                        if (booking != null)
                        {
                            if (!MessageFront.ShowBool("Вы действительно хотите его выбрать?", "Данный столик зарезервирован.", Lang.Выбрать, "", "Отмена"))
                                return;
                            if (MessageFront.ShowBool("Пришёл гость, зарезервировавший столик?", "", Lang.Пришёл, "", Lang.Нет))
                            {
                                booking.Status = 1;
                                booking.UpdateTaskStatusType();
                            }
                            action = "Выбран зарезервированный " + selectedTable.DisplayName;
                        }
                        else if (!selectedTable.IsCheck(opData.Object.ID))
                        {
                            // IsCheck with the object ID decides whether the table counts as
                            // taken; in non-Block modes the user may still confirm it, in Block
                            // mode the button turns Tomato and the form stays open.
                            if (eBlockingTable != EBlockingTable.Block)
                            {
                                if (!MessageFront.ShowBool("Выбранный столик уже занят. Вы действительно хотите его выбрать?", "", "Выбрать", "", "Отмена"))
                                    return;
                                action = "Выбран занятый " + selectedTable.DisplayName;
                            }
                            else
                            {
                                ((ButtonNotFocus)sender).BackColor = Color.Tomato;
                                MessageFront.Show("Выбранный столик уже занят.", "Пожалуйста выберите другой свободный стол.", "", "Понятно", "");
                                return;
                            }
                        }
                        // The location is saved only for a completed selection, so the next
                        // opening of this mode starts on the same location tab.
                        Serializing();
                        ApplicationLog.AddRecord(action, ELogStatus.Information);
                        break;

                    case 4:
                        selectedTable = (Table)((ButtonNotFocus)sender).Tag;
                        // Mode 4 only asks about reservations; it neither changes booking status,
                        // checks occupancy nor logs the choice.
                        booking = bookings.FirstOrDefault(t => t.Table.ID == selectedTable.ID && t.Status == 2);
                        if (booking != null)
                            if (!MessageFront.ShowBool("Вы действительно хотите его выбрать?", "Данный столик зарезервирован.", Lang.Выбрать, "", "Отмена"))
                                return;
                        Serializing();
                        break;

                    case 1:
                        // Tag holds the ID set by CreateButtons and Text the display name, so
                        // recordValue is the name shown on the button.
                        recordID = Convert.ToInt32(((ButtonNotFocus)sender).Tag);
                        recordValue = ((ButtonNotFocus)sender).Text;
                        ApplicationLog.Add("Выбран консультант {0}", recordValue);
                        break;

                    case 2:
                        deferReceipt = (DeferReceipt)((ButtonNotFocus)sender).Tag;
                        break;

                    case 3:
                        recordID = Convert.ToInt32(((ButtonNotFocus)sender).Tag);
                        recordValue = ((ButtonNotFocus)sender).Text;
                        ApplicationLog.Add("Выбран партнёр {0}", recordValue);
                        break;

                    // Modifier check buttons only toggle; returning here keeps the form open until
                    // Add is pressed.
                    case 16:
                        return;

                    case 102:
                        selectedSet = (Set)((ButtonNotFocus)sender).Tag;
                        ApplicationLog.Add("Выбран набор {0}", selectedSet.Name);
                        break;

                    case 18:
                        // The sender is cast to Control rather than ButtonNotFocus, so the tap
                        // control only needs a BeerTap in its Tag.
                        selectedBeerTap = (BeerTap)((Control)sender).Tag;
                        ApplicationLog.Add("Выбран [{0}] с маркой [{1}] для товара [{2}]", selectedBeerTap.DisplayName, selectedBeerTap.Mark, selectedBeerTap.GoodName);
                        break;

                    case 99:
                        // The clicked notification is removed from the shared list and its button
                        // hidden; the dialog closes only once the list is empty, so three
                        // notifications need three clicks.
                        listNotification.Remove(((Control)sender).Tag);
                        ((Control)sender).Visible = false;
                        if (listNotification.Any()) return;
                        break;
                    default:
                        break;
                }
                DialogResult = DialogResult.OK;
            }

            /// <summary>
            /// Switches the visible location: every table button stays in flpMain and only its
            /// Visible flag changes, matched against the tab's text; the new currentLocation is
            /// saved later by Serializing.
            /// </summary>
            private void BtnLocation_Click(object sender, EventArgs e)
            {
                currentLocation = ((ButtonNotFocus)sender).Text;
                foreach (var item in flpMain.Controls)
                {
                    var btn = (Control)(ButtonNotFocus)item;
                    btn.Visible = ((Table)btn.Tag).Location == ((ButtonNotFocus)sender).Text;
                }
            }

            /// <summary>
            /// Logs a cancel message chosen by mapping startType onto ECodeDataType, then closes
            /// with Cancel.
            /// </summary>
            private void btnCancel_Click(object sender, EventArgs e)
            {
                switch ((ECodeDataType)startType)
                {
                    case ECodeDataType.Users:
                        ApplicationLog.AddRecord(Lang.ОтменаВыбораКонсультанта, ELogStatus.Information);
                        break;
                    case ECodeDataType.Tables:
                        ApplicationLog.AddRecord(Lang.ОтменаВыбораСтола, ELogStatus.Information);
                        break;
                    case ECodeDataType.Sets:
                        ApplicationLog.AddRecord(Lang.ОтменаВыбораНабора, ELogStatus.Information);
                        break;
                    case ECodeDataType.Modifiers:
                        ApplicationLog.AddRecord(Lang.ОтменаВыбораМодификаторов, ELogStatus.Information);
                        break;
                    default:
                        ApplicationLog.AddRecord(Lang.ОтменаВыбора, ELogStatus.Information);
                        break;
                }
                DialogResult = DialogResult.Cancel;
            }

            private void buttonNotFocus3_Click(object sender, EventArgs e)
            {
                // Scrolls down by the whole button rows that fit: with flpMain 237 pixels high and
                // buttons 60 high, 237 / 60 is 3 in integer division, so the step is 180 pixels.
                int height = Convert.ToInt32(Math.Floor(Convert.ToDecimal(flpMain.Height / CurrentSettings_v2.GoodButtonHeight)) * CurrentSettings_v2.GoodButtonHeight);
                int value = flpMain.VerticalScroll.Value + height;
                flpMain.AutoScrollPosition = new Point(0, value);
            }

            private void buttonNotFocus4_Click(object sender, EventArgs e)
            {
                // Same step as scrolling down, subtracted from the current position to move up.
                int height = Convert.ToInt32(Math.Floor(Convert.ToDecimal(flpMain.Height / CurrentSettings_v2.GoodButtonHeight)) * CurrentSettings_v2.GoodButtonHeight);
                int value = flpMain.VerticalScroll.Value - height;
                flpMain.AutoScrollPosition = new Point(0, value);
            }

            /// <summary>
            /// Handles the mode-specific extra button; most branches finish with OK, while mode 1
            /// only toggles and mode 3 returns without closing if partner creation is cancelled.
            /// </summary>
            private void btnMultiAction_Click(object sender, EventArgs e)
            {
                switch (startType)
                {
                    case 16:
                        // Clears and refills modifiers with the Tag IDs of checked buttons; with
                        // nothing checked the dialog closes with Cancel instead of OK.
                        modifiers.Clear();
                        foreach (var item in flpMain.Controls)
                            if (item is CheckBox && ((CheckBox)item).Checked)
                                modifiers.Add(Convert.ToInt32(((CheckBox)item).Tag));

                        if (modifiers.Count == 0)
                        {
                            DialogResult = DialogResult.Cancel;
                            return;
                        }
                        break;
                    case 3:
                        // Opens the new-partner form as a child dialog; its partnerId becomes
                        // recordID and the dialog closes as if a partner were picked, while
                        // recordValue stays unset.
                        using (FCreatePartner f = new FCreatePartner(EBonusesService.None, "", "", ""))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK) return;

                            recordID = f.partnerId;
                        }
                        break;
                    case 1:
                        // Toggles between Silver and YellowGreen; isSelected follows Silver, so
                        // the first press sets it false and shows "К товару". The form stays open.
                        btnMultiAction.BackColor = btnMultiAction.BackColor == Color.Silver ? Color.YellowGreen : Color.Silver;
                        isSelected = btnMultiAction.BackColor == Color.Silver;
                        btnMultiAction.Text = isSelected ? "К операции" : "К товару";
                        return;
                    case 99:
                        listNotification.Clear();
                        DialogResult = DialogResult.OK;
                        return;
                    default:
                        // Reached in mode 2 and any other mode not listed; isNewReceipt tells the
                        // caller that no existing receipt was chosen.
                        isNewReceipt = true;
                        break;
                }
                DialogResult = DialogResult.OK;
            }

            private void btnOK_Click(object sender, EventArgs e)
            {
                // Used only for ready orders, where the ticked items are already collected in
                // orderDetails.
                DialogResult = DialogResult.OK;
            }

            #region Сериализация

            /// <summary>
            /// Stores only the current location, under a key made of the form Name and mode, e.g.
            /// "FSelectButton0", so modes 0 and 4 keep separate last locations.
            /// </summary>
            private void Serializing()
            {
                var formPlanOfTables = new SerializationData
                {
                    FormPlanTables = new FormPlanTables
                    {
                        LastLocation = currentLocation
                    }
                };
                Serializing_v2.Save(Name + startType.ToString(), formPlanOfTables, false);
            }

            private void Deserializing()
            {
                // When nothing is stored yet, currentLocation stays null and LoadTables falls back
                // to the first location.
                if (!Serializing_v2.Load(Name + startType.ToString(), out SerializationData saveSettings)) return;
                currentLocation = saveSettings.FormPlanTables.LastLocation;
            }

            #endregion
        }
    }
