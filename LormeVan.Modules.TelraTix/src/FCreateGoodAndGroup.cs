/*
 * A modal Windows Forms dialog that creates either a goods group or a product, depending on which
 * constructor built it. Both constructors fill the name combo box from a JSON file under
 * Paths.GetPathTelraTix, and Deserializing first writes that file from a built-in default list
 * when it is missing. Apply is reached from the OK button or F9. It checks the name for the
 * current mode, calls the business layer to create the record, and only then sets DialogResult to
 * OK. After an OK result the caller reads recordId in group mode or good in product mode, and
 * Escape or the Cancel button closes the dialog with Cancel.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.Modules.TelraTix
{
    public class FCreateGoodAndGroup : Form
    {
        /// <summary>
        /// Target group for a new product. Only the product constructor sets it; in group mode it
        /// stays 0 and Apply never reads it.
        /// </summary>
        private int groupId;
        /// <summary>
        /// Output in group mode: the id returned by CreateGroup. The product branch of Apply never
        /// assigns it.
        /// </summary>
        public int recordId;
        /// <summary>
        /// Public so the caller can read, after the dialog closes, the name that was checked and
        /// created in either mode.
        /// </summary>
        public string recordName;
        /// <summary>
        /// Wraps the group list only in group mode, where Apply searches it by Name. The product
        /// constructor leaves it with no data source.
        /// </summary>
        BindingSource bsData = new BindingSource();
        /// <summary>
        /// Output in product mode: the Good_v3 built by Apply. Apply's local variable of the same
        /// name shadows it, so only the assignment through this.good sets this field.
        /// </summary>
        public BusinesLogic.Good_v3 good;
        private IContainer components;
        private Panel pBottom;
        private Button btnCancel;
        private Button btnOK;
        private TableLayoutPanel tlpMain;
        private Panel pMain;
        private Label lblName;
        private ComboBox cbName;
        private Label lblDescription;
        /// <summary>
        /// Chooses Apply's branch. Only the group constructor sets it, so a form built with a group
        /// id stays in product mode.
        /// </summary>
        private bool IsCreateGroup { get; set; }
        /// <summary>
        /// Group mode: the given list backs the duplicate check, and names load from the
        /// "GoodsGroups" file by default.
        /// </summary>
        public FCreateGoodAndGroup(BusinesLogic.TeltaRexBindingList<BusinesLogic.DictionaryGroups> goodsGroups)
        {
            // The data source is set before the flag and before the names load, so Apply can
            // search it on first use.
            bsData.DataSource = goodsGroups;
            IsCreateGroup = true;
            InitializeComponent();
            Deserializing();
        }
        /// <summary>
        /// Product mode: IsCreateGroup stays false, and the new product is placed in groupId.
        /// </summary>
        public FCreateGoodAndGroup(int groupId )
        {
            this.groupId = groupId;
            InitializeComponent();
            KeyPreview = true;
            lblName.Text = "Имя товара";
            this.Text = "Создать товар";
            // Labels are changed after InitializeComponent, since it sets the group texts.
            Deserializing(FileName: "Goods");
        }

        /// <summary>
        /// The designer gives btnOK no DialogResult, unlike btnCancel, so a click alone never
        /// closes the form. It closes only when Apply sets DialogResult after a successful create.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Apply();
        }

        /// <summary>
        /// Every failure path logs a critical message and returns before DialogResult is set. The
        /// dialog therefore stays open, and the user can change the name and try again in the same
        /// form.
        /// </summary>
        private void Apply()
        {
            // The typed or chosen text is kept in recordName even when a check later fails.
            recordName = cbName.Text;
            if (IsCreateGroup)
            {
                // Find on "Name" compares against the bound group list; a hit means the group
                // exists and nothing is created.
                if (bsData.Find("Name", recordName) != -1)
                {
                    BusinesLogic.AppLogs.MessageLog("Группа [" + recordName + "] уже существует", BusinesLogic.ELogStatus.Critical, true);
                    return;
                }
                // CreateGroup receives the Goods data type, the same text as recordName and 0 as
                // its last argument. Its return value is both the caller's output and the success
                // test below.
                recordId = BusinesLogic.DictionaryGroups.CreateGroup(BusinesLogic.ECodeDataType.Goods, cbName.Text, 0);
                // A zero id is taken as a failed create; the dialog stays open, so the caller sees
                // no OK result.
                if (recordId == 0) return;
            }
            else
            {
                // Product names must match an item in the list exactly; free text typed into the
                // combo box is refused here, while groups have no such check.
                if (cbName.Items.IndexOf(recordName) == -1)
                {
                    // Reached, for example, by typing "юбка" when only "Юбка" is listed.
                    // Items.IndexOf compares strings with ordinary equality, so case and extra
                    // spaces both count as differences.
                    BusinesLogic.AppLogs.MessageLog("Выбранное имя [" + recordName + "] не присутствует в списке разрешенных имён. Товар с таким именем не может быть создан.", BusinesLogic.ELogStatus.Critical, true);
                    return;
                }
                // Duplicates are judged per group: the same name may exist in another group, but
                // not twice in groupId.
                BusinesLogic.Good_v3 good = BusinesLogic.TeltaRexData.Goods.FirstOrDefault(g => g.DisplayName == recordName && g.GroupID == groupId);
                if (good != null)
                {
                    BusinesLogic.AppLogs.MessageLog("Товар [" + recordName + "] в выбранной группе уже существует", BusinesLogic.ELogStatus.Critical, true);
                    return;
                }
                // VATs is refreshed before use so the first entry below comes from current data.
                BusinesLogic.VAT.GetAll();
                // DisplayName and PrintName both take the checked name. VatGroupID takes the ID of
                // whichever VAT comes first in TeltaRexData.VATs after the refresh above.
                this.good = new BusinesLogic.Good_v3()
                {
                    DisplayName = recordName,
                    PrintName = recordName,
                    VatGroupID = BusinesLogic.TeltaRexData.VATs.FirstOrDefault().ID,
                    GroupID = this.groupId
                };
                // If Add fails the dialog stays open and good keeps the unsaved object.
                if (!this.good.Add("[MelneRex] Создание товара из списка"))
                    return;
            }
            // Reached only when every check and the create call succeed; setting DialogResult
            // closes a modal dialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Despite its name, this is the Load handler wired in InitializeComponent. It runs before
        /// the form is first shown, after the constructor has already filled the list.
        /// </summary>
        private void FSelectObject_Load(object sender, EventArgs e)
        {
            // Focus goes to the name box so typing can start at once.
            cbName.Select();
        }
        #region Сериализация

        /// <summary>
        /// Builds one SerializationData holding the default names and writes it as JSON. It has no
        /// try block of its own, so a write error goes up to the catch in Deserializing, its only
        /// caller here.
        /// </summary>
        private void Serializing(string FileName)
        {
            // serialObj2 is the same object as serialObj1, so setting its list below also sets
            // what gets serialized.
            BusinesLogic.SerializationData serialObj1 = new BusinesLogic.SerializationData();
            BusinesLogic.SerializationData serialObj2 = serialObj1;
            BusinesLogic.FixedTelraTixList fixedList1 = new BusinesLogic.FixedTelraTixList();
            // The list is chosen only by comparing FileName with "GoodsGroups"; any other name,
            // including "Goods", gets the product-name list. The file on disk is named after
            // FileName, so the two must stay in step with the names passed to Deserializing.
            fixedList1.Name = FileName == "GoodsGroups" ? new string[]
            {

        "A.MIX/S",
        "A.MIX/S/W",
        "A.MIX/W",
        "ADAM/AMSTERDAM",
        "ALTA",
        "ANO EX",
        "ANO WINTER",
        "ANO/R",
        "ANO/Z",
        "BADJ/BAD.JAS-X",
        "BOOTS",
        "BADMIX",
        "BAGS EXTRA",
        "BC",
        "BH/NR",
        "BIKE",
        "BLANKETS",
        "BLH/DBL",
        "BWK/KAT JURK",
        "BWR",
        "CANOV",
        "CAP/PET",
        "CAPIE",
        "CARGO",
        "CARNAVALX",
        "CCR",
        "CEMAAT",
        "CH S",
        "CH S/W",
        "CH W",
        "CHORAP",
        "CR+EX S/W",
        "CR+EX W",
        "CR+EX/S",
        "CREAM Mix Big Size",
        "Cream SHOES",
        "Cream Summer Mix",
       "Cream Winter Mix",
        "CURTAINX",
        "CW",
        "DEKENS",
        "EX 1",
        "EX 1/S",
        "EX 1/W",
        "EX/SAHL",
        "EX/TLG",
        "EX/WINTER",
        "EX/ZIP",
        "EX/ZOMMER",
        "Extra 1 W/LVE W",
        "Extra 1S/LVE S",
        "Extra 1S/W/LVE SW",
        "EXTRA SPRING MIX/EU S/W",
        "Extra Summer Mix/EU S",
        "EXTRA WINTER MIX/EU W",
        "FAMILY",
        "FAMILY/S",
        "FAMILY/W",
        "FEEST",
        "FH",
        "FH/BRK",
        "FL OVH",
        "FLEECE XX",
        "FLEECE-2",
        "FLEECE.R",
        "FLTRUI EX",
        "GEM",
        "GLOVES",
        "HAVLU",
        "HEAVY MIX",
        "HM.S",
        "НМ",
        "НМ.W",
        "HHR",
        "HHR/Е",
        "H.SOCKS",
        "Home/HHR",
        "HOODED",
        "IMBO",
        "JEANS",
        "JOG EX",
        "JOGG L",
        "JOGG X",
        "JOGGBRK",
        "JOGGBRK+",
        "KIN.ANO-X",
        "KRM",
        "KRM/W",
        "L.MIX BIG SIZE",
        "L.T/SHIRT BIG SIZE",
        "LC",
        "LCH",
        "LED/BRK",
        "LEDF/M",
        "LEG",
        "LEVIS",
        "LHB/TAS",
        "LHP/HBRK",
        "LINGERIE",
        "LMPO",
        "LN",
        "LN-2",
        "LN/EX",
        "LNDR/NH",
        "LVK S",
        "LVK S/W",
        "LVK W",
        "M.SUIT",
        "MAN MIX",
        "MAN MIX W",
        "MAS",
        "MAS.S",
        "MAS.W",
        "MCP",
        "MC",
        "MC/S",
        "MC/W",
        "MCSH",
        "MEN MIX BIG SIZE",
        "MHS/S XXL",
        "MHS/W",
        "MILIT",
        "MILITARY",
        "MIX AVS",
        "MRS",
        "MRS/S",
        "MRS/W",
        "MWCO",
        "OAPR",
        "ODG",
        "ODG-x",
        "ORL-W",
        "ORL-W 2",
        "ORL-X",
        "ORL-X 2",
        "ORL-Z",
        "ORL-Z 2",
        "OVERALL",
        "OVERALL/D",
        "OVHF/MCSH",
        "PANTY",
        "PFIJN/ANGORA",
        "PIYAM",
        "SAHL",
        "SHO",
        "SHOES",
        "SHOES A",
        "SKI Boots",
        "SKI/O/SKIBM",
        "SKI/P",
        "SKIP.R",
        "SLPZAK",
        "SPORT",
        "SPORT TR",
        "SPREI",
        "SPREI/D",
        "SS",
        "SWT",
        "SWT.R",
        "SWT/L",
        "T-SHI",
        "TAGESDECKEN",
        "TCHIBO A/W",
        "TLGF",
        "TOWEL/N",
        "TOYS/N",
        "TOYS/SPG",
        "UNDERWEAR",
        "VUF",
        "VUF/L/VUF/S",
        "VUF/W",
        "W.JACK/NLJACK",
        "W.SAHL",
        "VESTIS MEN MIX CREAM",
        "WLK",
        "WORK",
        "WOL",
        "WTF",
        "WTF/L",
        "WTF/W",
        "WTT",
        "XXL",
        "XXL/N",
        "ZIP",
        "ZIP-ANO",
        "ZIP.R",
        "ZIP/D",
        "СТИ78",
        "CHORAP",
        "YORGAN",
        "CANTA"
    } : new string[]
            {

        "Аксессуар",
        "Бейсболка",
        "Бижутерия",
        "Блуза",
        "Блуза дет",
        "Боди",
        "Боди дет",
        "Ботинки",
        "Бриджи дет",
        "Бриджи жен",
        "Бриджи муж",
        "Брюки дет",
        "Брюки жен",
        "Брюки муж",
        "Бюстгалтер",
        "Варежки",
        "Ветровка (куртка) дет",
        "Ветровка (куртка) жен",
        "Ветровка (куртка) муж",
        "Гидрокостюм",
        "Гольфы",
        "Джинсы дет",
        "Джинсы жен",
        "Джинсы муж",
        "Дождевик",
        "Дубленка дет",
        "Дубленка иск",
        "Дубленка натур",
        "Жилет дет",
        "Жилет жен",
        "Жилет муж",
        "Жилет утепл дет",
        "Жилет утепл жен",
        "Жилет утепл муж",
        "Игрушка",
        "Коврик",
        "Колготки",
        "Колготки дет",
        "Комбинезон дет",
        "Комбинезон жен",
        "Комбинезон муж",
        "Корректирующее белье",
        "Косметичка",
        "Костюм дет",
        "Костюм жен",
        "Костюм муж",
        "Кофта дет",
        "Кофта жен",
        "Кофта муж",
        "Кофта муж.",
        "Кошелек",
        "Кроссовки",
        "Купальник",
        "Купальник дет",
        "Куртка демисезон дет",
        "Куртка демисезон жен",
        "Куртка демисезон муж",
        "Куртка джинсовая дет",
        "Куртка джинсовая жен",
        "Куртка джинсовая муж",
        "Куртка зимняя дет",
        "Куртка зимняя жен",
        "Куртка зимняя муж",
        "Куртка натур кожа",
        "Леггинсы",
        "Леггинсы дет",
        "Майка дет",
        "Майка жен",
        "Майка муж",
        "Мешок",
        "Наволочка",
        "Наматрасник",
        "Носки",
        "Одежда для новорожденных",
        "Одеяло (фиксированная цена)",
        "Одеяло 1,5 сп",
        "Одеяло 2 сп",
        "Одеяло евро",
        "Пакет большой",
        "Пакет малый",
        "Пакет средний",
        "Пальто дет",
        "Пальто жен",
        "Пальто муж",
        "Панама",
        "Перчатки",
        "Пиджак дет",
        "Пиджак жен",
        "Пиджак муж",
        "Пижама дет",
        "Пижама жен",
        "Пижама муж",
        "Плавки",
        "Платок",
        "Платье дет",
        "Платье жен",
        "Плащ",
        "Плащ дет",
        "Плед 1,5 сп",
        "Плед 2 сп",
        "Плед евро",
        "Пододеяльник 1,5 сп",
        "Пододеяльник 2 сп",
        "Пододеяльник евро",
        "Подушка",
        "Покрывало 1,5 сп",
        "Покрывало 2 сп",
        "Покрывало евро",
        "Полотенце",
        "Пончо",
        "Простынь 1,5 сп",
        "Простынь 2 сп",
        "Простынь евро",
        "Пряжа",
        "Ремень",
        "Рубашка дет",
        "Рубашка жен",
        "Рубашка муж",
        "Рюкзак",
        "Салфетка",
        "Сандалии",
        "Сапоги",
        "Сапоги кожа",
        "Сарафан дет",
        "Сарафан жен",
        "Свитер дет",
        "Свитер жен",
        "Свитер муж",
        "Сланцы",
        "Сорочка",
        "Спальный мешок",
        "Спецодежда",
        "Сумка",
        "Сумка шоппер",
        "Тапочки",
        "Текстиль",
        "Толстовка дет",
        "Толстовка жен",
        "Толстовка муж",
        "Топ",
        "Топ дет",
        "Трусы дет",
        "Трусы жен",
        "Трусы муж",
        "Туфли дет",
        "Туфли жен",
        "Туфли муж",
        "Тюль",
        "Фартук",
        "Футболка длин рукав жен",
        "Футболка дет",
        "Футболка длин рукав дет",
        "Футболка жен",
        "Футболка длин рукав муж",
        "Футболка муж",
        "Халат",
        "Халат дет",
        "Чулки",
        "Шапка",
        "Шапка дет",
        "Шарф",
        "Шарф дет",
        "Шляпа",
        "Шорты дет",
        "Шорты жен",
        "Шорты муж",
        "Штаны горнолыж дет",
        "Штаны горнолыж жен",
        "Штаны горнолыж муж",
        "Штаны дет",
        "Штаны жен",
        "Штаны муж",
        "Шторы",
        "Шуба дет",
        "Шуба иск",
        "Шуба натур",
        "Юбка",
        "Юбка дет"
     };

            serialObj2.FixedTelraTixList = fixedList1;
            // Indented formatting puts each name on its own line in the file. The cast to object
            // only selects the object overload.
            string json = Newtonsoft.Json.JsonConvert.SerializeObject((object)serialObj1, Newtonsoft.Json.Formatting.Indented);
            // WriteAllText creates or overwrites the file. The path is a plain concatenation with
            // no separator added, built the same way as JsonName in Deserializing. If the two ever
            // differed, the second existence check there would return and the list would stay
            // empty.
            File.WriteAllText(BusinesLogic.Paths.GetPathTelraTix + FileName + ".json", json);
        }
        /// <summary>
        /// Both constructors call this after InitializeComponent, because it adds to cbName. The
        /// product constructor passes "Goods" in place of the default.
        /// </summary>
        private void Deserializing(string FileName = "GoodsGroups")
        {
            try
            {
                string JsonName = BusinesLogic.Paths.GetPathTelraTix + FileName + ".json";

                // The defaults are written only when the file is missing; once it exists its
                // contents win, so edits to the arrays above never reach a machine that already
                // has the file.
                if (!new FileInfo(JsonName).Exists)
                    Serializing(FileName);

                // Checked again because Serializing may have failed to write; without the file the
                // combo box stays empty and Apply will reject every product name.
                if (!new FileInfo(JsonName).Exists)  return;

                // An empty file, or one holding JSON null, gives a null object. A missing list or
                // Name array makes the next line throw. Each of these cases ends in the catch
                // below with no names added.
                BusinesLogic.SerializationData serialObj = Newtonsoft.Json.JsonConvert.DeserializeObject<BusinesLogic.SerializationData>(File.ReadAllText(JsonName));

                // Entries are added as they appear in the file, with no removal of duplicates, so
                // a name listed twice shows twice.
                cbName.Items.AddRange(serialObj.FixedTelraTixList.Name);
            }
            catch (Exception error)
            {
                // Read or parse errors are only logged; the dialog still opens, with whatever
                // names were loaded.
                BusinesLogic.AppLogs.MessageLog(error);
            }
        }

        #endregion
        /// <summary>
        /// KeyPreview is on, so the form sees F9 and Escape before the focused control does.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // base.OnKeyDown first raises the KeyDown event for any subscribers. The key is then
            // handled below whether or not a subscriber marked it handled.
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F9)
            {
                // F9 runs the same checks as the OK button.
                Apply();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // The form's CancelButton is not set, so Escape closes the dialog only through
                // this branch, with the same result as btnCancel.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel already carries DialogResult.Cancel from the designer, which closes a
            // modal dialog by itself. This handler sets the same value again.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Standard form disposal: the designer container is disposed only when disposing is true,
        /// and then the base class releases the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-column TableLayoutPanel with three rows: the name panel, the 50-pixel
        /// description label and the 50-pixel button strip. With a client height of 169, the first
        /// row gets 169 − 50 − 50 = 69 pixels. The texts set here are the group-mode ones, which
        /// the product constructor overwrites afterwards. cbName keeps the default DropDown style,
        /// so free text can be typed, and SuggestAppend suggests only from the loaded items.
        /// </summary>
        private void InitializeComponent()
        {
            this.pBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pMain = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.cbName = new System.Windows.Forms.ComboBox();
            this.pBottom.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.pMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBottom
            // 
            this.pBottom.BackColor = System.Drawing.Color.White;
            this.pBottom.Controls.Add(this.btnCancel);
            this.pBottom.Controls.Add(this.btnOK);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBottom.Location = new System.Drawing.Point(0, 119);
            this.pBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(369, 50);
            this.pBottom.TabIndex = 13;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Gray;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(234, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(132, 44);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Отмена (ESC)";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.ForestGreen;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(135, 44);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "Создать (F9)";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblDescription, 0, 1);
            this.tlpMain.Controls.Add(this.pBottom, 0, 2);
            this.tlpMain.Controls.Add(this.pMain, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(369, 169);
            this.tlpMain.TabIndex = 14;
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.AntiqueWhite;
            this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDescription.Location = new System.Drawing.Point(3, 69);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(363, 50);
            this.lblDescription.TabIndex = 16;
            this.lblDescription.Text = "Если нет нужного имени товара в списке пожалуйста обратитесь к вашему системному администратору.";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.lblName);
            this.pMain.Controls.Add(this.cbName);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Margin = new System.Windows.Forms.Padding(0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(369, 69);
            this.pMain.TabIndex = 15;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblName.Location = new System.Drawing.Point(12, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(81, 14);
            this.lblName.TabIndex = 15;
            this.lblName.Text = "Имя группы";
            // 
            // cbName
            // 
            this.cbName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbName.FormattingEnabled = true;
            this.cbName.Location = new System.Drawing.Point(15, 26);
            this.cbName.Name = "cbName";
            this.cbName.Size = new System.Drawing.Size(342, 22);
            this.cbName.TabIndex = 0;
            // 
            // FCreateGoodAndGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 169);
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCreateGoodAndGroup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Создать группу";
            this.Load += new System.EventHandler(this.FSelectObject_Load);
            this.pBottom.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.pMain.ResumeLayout(false);
            this.pMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
