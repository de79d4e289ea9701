/*
 * Sets the layout, styling and event wiring for the form's fields, its property menu and its
 * nested navigator pages and grids.
 */
namespace LormeVan.UI
{
    using Components;
    using System;
    using System.ComponentModel;
    using Krypton.Toolkit;
    using System.Drawing;
    using Krypton.Navigator;
    using System.Windows.Forms;
    using Ookii.Dialogs.WinForms;

    public partial class FGoodsEdit : ThemeForm
    {
        /// <summary>
        /// Both "apply" menu items in cmsProperties share the UpdateDataGoods_Click handler.
        /// </summary>
        private void InitializeComponentPart4()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FGoodsEdit));
            (kgbType.Panel as KryptonPanel).Padding = new Padding(0, 0, 3, 0);
            kgbType.Size = new Size(193, 47);
            kgbType.TabIndex = 59;
            kgbType.Tag = "kgbType";
            kgbType.Values.Heading = "Тип";
            kcbType.Dock = DockStyle.Fill;
            kcbType.DropDownStyle = ComboBoxStyle.DropDownList;
            kcbType.DropDownWidth = 278;
            kcbType.Location = new Point(0, 0);
            kcbType.Name = "kcbType";
            kcbType.Size = new Size(186, 23);
            kcbType.StateCommon.ComboBox.Border.Draw = InheritBool.False;
            kcbType.StateCommon.ComboBox.Content.TextH = PaletteRelativeAlign.Near;
            kcbType.StateCommon.Item.Border.Rounding = 4F;
            kcbType.TabIndex = 0;
            kcbType.SelectionChangeCommitted += new EventHandler(cbType_SelectionChangeCommitted);
            tlpMainData.SetColumnSpan(kgbCode, 2);
            kgbCode.ContextMenuStrip = cmsLike;
            kgbCode.Dock = DockStyle.Fill;
            kgbCode.Location = new Point(243, 3);
            kgbCode.Panel.Controls.Add(ktbCode);
            kgbCode.Size = new Size(193, 47);
            kgbCode.TabIndex = 59;
            kgbCode.Tag = "kgbCode";
            kgbCode.Values.Heading = "Код";
            ktbCode.ButtonSpecs.Add(bsaAutoCode);
            ktbCode.ButtonSpecs.Add(bsaRefreshMaxCode);
            ktbCode.Dock = DockStyle.Fill;
            ktbCode.Location = new Point(0, 0);
            ktbCode.Name = "ktbCode";
            ktbCode.Size = new Size(189, 21);
            ktbCode.StateCommon.Border.Draw = InheritBool.False;
            ktbCode.TabIndex = 0;
            ktbCode.TextChanged += new EventHandler(TextBox_TextChanged);
            ktbCode.KeyDown += new KeyEventHandler(tbCode_KeyDown);
            bsaAutoCode.Checked = ButtonCheckState.Checked;
            bsaAutoCode.Edge = PaletteRelativeEdgeAlign.Near;
            bsaAutoCode.Enabled = ButtonEnabled.True;
            bsaAutoCode.Image = (Image)resources.GetObject("bsaAutoCode.Image");
            bsaAutoCode.ImageStates.ImageCheckedNormal = (Image)resources.GetObject("bsaAutoCode.ImageStates.ImageCheckedNormal");
            bsaAutoCode.ImageStates.ImageDisabled = (Image)resources.GetObject("bsaAutoCode.ImageStates.ImageDisabled");
            bsaAutoCode.ToolTipBody = "При установке опции сгенерирует автоматически код товара";
            bsaAutoCode.ToolTipStyle = LabelStyle.SuperTip;
            bsaAutoCode.ToolTipTitle = "Автоматический код товара";
            bsaAutoCode.UniqueName = "72828739e74e464bac25f0c1aad0787d";
            bsaAutoCode.Click += new EventHandler(chbAutoCode_CheckedChanged);
            bsaRefreshMaxCode.Image = (Image)resources.GetObject("bsaRefreshMaxCode.Image");
            bsaRefreshMaxCode.UniqueName = "fddd0adda9f2471b826c609d3b58416d";
            bsaRefreshMaxCode.Click += new EventHandler(btnRefreshMaxCode_Click);
            tlpMainData.SetColumnSpan(kgbVatGroups, 2);
            kgbVatGroups.ContextMenuStrip = cmsLike;
            kgbVatGroups.Dock = DockStyle.Fill;
            kgbVatGroups.Location = new Point(243, 162);
            kgbVatGroups.Panel.Controls.Add(kcbVatGroups);
            (kgbVatGroups.Panel as KryptonPanel).Padding = new Padding(0, 0, 3, 0);
            kgbVatGroups.Size = new Size(193, 47);
            kgbVatGroups.TabIndex = 61;
            kgbVatGroups.Tag = "kgbVatGroups";
            kgbVatGroups.Values.Heading = "Группа НДС";
            kcbVatGroups.ContextMenuStrip = cmsAdvanced;
            kcbVatGroups.Dock = DockStyle.Fill;
            kcbVatGroups.DropDownStyle = ComboBoxStyle.DropDownList;
            kcbVatGroups.DropDownWidth = 163;
            kcbVatGroups.Location = new Point(0, 0);
            kcbVatGroups.Name = "kcbVatGroups";
            kcbVatGroups.Size = new Size(186, 23);
            kcbVatGroups.StateCommon.ComboBox.Border.Draw = InheritBool.False;
            kcbVatGroups.StateCommon.ComboBox.Content.TextH = PaletteRelativeAlign.Near;
            kcbVatGroups.TabIndex = 0;
            tlpMainData.SetColumnSpan(kgbMarkProductionType, 2);
            kgbMarkProductionType.ContextMenuStrip = cmsLike;
            kgbMarkProductionType.Dock = DockStyle.Fill;
            kgbMarkProductionType.Location = new Point(243, 215);
            kgbMarkProductionType.Panel.Controls.Add(kcbMarkProductionType);
            (kgbMarkProductionType.Panel as KryptonPanel).Padding = new Padding(0, 0, 3, 0);
            kgbMarkProductionType.Size = new Size(193, 47);
            kgbMarkProductionType.TabIndex = 62;
            kgbMarkProductionType.Tag = "kgbMarkProductionType";
            kgbMarkProductionType.Values.Heading = "Тип маркировки";
            kcbMarkProductionType.ContextMenuStrip = cmsAdvanced;
            kcbMarkProductionType.Dock = DockStyle.Fill;
            kcbMarkProductionType.DropDownStyle = ComboBoxStyle.DropDownList;
            kcbMarkProductionType.DropDownWidth = 240;
            kcbMarkProductionType.Location = new Point(0, 0);
            kcbMarkProductionType.Name = "kcbMarkProductionType";
            kcbMarkProductionType.Size = new Size(186, 23);
            kcbMarkProductionType.StateCommon.ComboBox.Border.Draw = InheritBool.False;
            kcbMarkProductionType.StateCommon.ComboBox.Content.TextH = PaletteRelativeAlign.Near;
            kcbMarkProductionType.TabIndex = 0;
            kcbMarkProductionType.ToolTipValues.Description = "Тип маркированной продукции указывается только для маркируемых товаров";
            kcbMarkProductionType.ToolTipValues.EnableToolTips = true;
            kcbMarkProductionType.ToolTipValues.Heading = "Тип маркировки";
            kcbMarkProductionType.SelectionChangeCommitted += new EventHandler(cbMarkProductionType_SelectionChangeCommitted);
            kgbMeasureMain.ContextMenuStrip = cmsLike;
            kgbMeasureMain.Dock = DockStyle.Fill;
            kgbMeasureMain.Location = new Point(561, 109);
            kgbMeasureMain.Panel.Controls.Add(kcbMeasureMain);
            kgbMeasureMain.Panel.Padding = new Padding(0, 0, 3, 0);
            kgbMeasureMain.Size = new Size(74, 47);
            kgbMeasureMain.TabIndex = 64;
            kgbMeasureMain.Tag = "kgbMeasureMain";
            kgbMeasureMain.Values.Heading = "Ед.изм.";
            kcbMeasureMain.ContextMenuStrip = cmsAdvanced;
            kcbMeasureMain.Dock = DockStyle.Fill;
            kcbMeasureMain.DropDownWidth = 165;
            kcbMeasureMain.Location = new Point(0, 0);
            kcbMeasureMain.Name = "kcbMeasureMain";
            kcbMeasureMain.Size = new Size(67, 23);
            kcbMeasureMain.StateCommon.ComboBox.Border.Draw = InheritBool.False;
            kcbMeasureMain.StateCommon.ComboBox.Content.TextH = PaletteRelativeAlign.Near;
            kcbMeasureMain.TabIndex = 0;
            kcbMeasureMain.Leave += new EventHandler(MeasureMain_Leave);
            tlpMainData.SetColumnSpan(kgbOptionsCommon, 4);
            kgbOptionsCommon.ContextMenuStrip = cmsLike;
            kgbOptionsCommon.Dock = DockStyle.Fill;
            kgbOptionsCommon.Location = new Point(243, 268);
            kgbOptionsCommon.Panel.Controls.Add(flpOptinosCommon);
            tlpMainData.SetRowSpan(kgbOptionsCommon, 2);
            kgbOptionsCommon.Size = new Size(392, 81);
            kgbOptionsCommon.TabIndex = 65;
            kgbOptionsCommon.Tag = "kgbOptionsCommon";
            kgbOptionsCommon.Values.Heading = "Опции";
            flpOptinosCommon.Controls.Add(chbWeight);
            flpOptinosCommon.Controls.Add(chbAskAge);
            flpOptinosCommon.Dock = DockStyle.Fill;
            flpOptinosCommon.Location = new Point(0, 0);
            flpOptinosCommon.Margin = new Padding(0);
            flpOptinosCommon.Name = "flpOptinosCommon";
            flpOptinosCommon.Size = new Size(388, 57);
            flpOptinosCommon.TabIndex = 63;
            chbWeight.AutoSize = true;
            chbWeight.ContextMenuStrip = cmsAdvanced;
            chbWeight.Location = new Point(3, 3);
            chbWeight.Name = "chbWeight";
            chbWeight.Size = new Size(142, 19);
            chbWeight.TabIndex = 1;
            chbWeight.Text = "Дробное количество";
            chbWeight.UseVisualStyleBackColor = true;
            chbAskAge.AutoSize = true;
            chbAskAge.ContextMenuStrip = cmsAdvanced;
            chbAskAge.Location = new Point(151, 3);
            chbAskAge.Name = "chbAskAge";
            chbAskAge.Size = new Size(117, 19);
            chbAskAge.TabIndex = 4;
            chbAskAge.Text = "Запрос возраста";
            chbAskAge.UseVisualStyleBackColor = true;
            cmsProperties.Font = new Font("Segoe UI", 9F);
            cmsProperties.ImageScalingSize = new Size(20, 20);
            cmsProperties.Items.AddRange(new ToolStripItem[]
            {
                tsmiAlkohol,
                tsmiTabacсo,
                tsmiShoes,
                toolStripMenuItem1,
                tsmiDrugs,
                toolStripMenuItem2,
                tsmiApplyForGroups2,
                tsmiApplyForAllGoods2
            });
            cmsProperties.Name = "cmsProperties";
            cmsProperties.Size = new Size(282, 172);
            cmsProperties.ItemClicked += new ToolStripItemClickedEventHandler(cmsProperties_ItemClicked);
            tsmiAlkohol.Image = Properties.Resources.EGAIS;
            tsmiAlkohol.Name = "tsmiAlkohol";
            tsmiAlkohol.Size = new Size(281, 26);
            tsmiAlkohol.Tag = "1";
            tsmiAlkohol.Text = "[1] Алкоголь";
            tsmiTabacсo.Image = Properties.Resources.Tabacсo64;
            tsmiTabacсo.Name = "tsmiTabacсo";
            tsmiTabacсo.Size = new Size(281, 26);
            tsmiTabacсo.Tag = "5";
            tsmiTabacсo.Text = "[5] Табак";
            tsmiShoes.Image = Properties.Resources.Shoes64;
            tsmiShoes.Name = "tsmiShoes";
            tsmiShoes.Size = new Size(281, 26);
            tsmiShoes.Tag = "1520";
            tsmiShoes.Text = "[1520] Обувь";
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(278, 6);
            tsmiDrugs.Image = Properties.Resources.Goods;
            tsmiDrugs.Name = "tsmiDrugs";
            tsmiDrugs.Size = new Size(281, 26);
            tsmiDrugs.Tag = "3";
            tsmiDrugs.Text = "[3] Общий (одежда,  лекарства и т.д.)";
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(278, 6);
            tsmiApplyForGroups2.Name = "tsmiApplyForGroups2";
            tsmiApplyForGroups2.Size = new Size(281, 26);
            tsmiApplyForGroups2.Text = "Применить для товаров из группы";
            tsmiApplyForGroups2.Click += new EventHandler(UpdateDataGoods_Click);
            tsmiApplyForAllGoods2.Image = Properties.Resources.Goods;
            tsmiApplyForAllGoods2.Name = "tsmiApplyForAllGoods2";
            tsmiApplyForAllGoods2.Size = new Size(281, 26);
            tsmiApplyForAllGoods2.Text = "Применить для  всех товаров";
            tsmiApplyForAllGoods2.Click += new EventHandler(UpdateDataGoods_Click);
            cdGoodButton.AnyColor = true;
            cdGoodButton.Color = Color.AntiqueWhite;
            fdGoodButton.ShowColor = true;
            ofdImportFile.Filter = "Все файлы|*.*";
            knMain.AllowPageReorder = false;
            knMain.Bar.BarMapExtraText = MapKryptonPageText.None;
            knMain.Bar.BarMapImage = MapKryptonPageImage.Small;
            knMain.Bar.BarMapText = MapKryptonPageText.TextTitle;
            knMain.Bar.BarMultiline = BarMultiline.Singleline;
            knMain.Bar.BarOrientation = VisualOrientation.Top;
            knMain.Bar.CheckButtonStyle = ButtonStyle.Standalone;
            knMain.Bar.ItemAlignment = RelativePositionAlign.Near;
            knMain.Bar.ItemMaximumSize = new Size(200, 200);
            knMain.Bar.ItemMinimumSize = new Size(20, 20);
            knMain.Bar.ItemOrientation = ButtonOrientation.Auto;
            knMain.Bar.ItemSizing = BarItemSizing.SameWidthAndHeight;
            knMain.Bar.TabBorderStyle = TabBorderStyle.RoundedOutsizeMedium;
            knMain.Bar.TabStyle = TabStyle.HighProfile;
            knMain.Button.ButtonDisplayLogic = ButtonDisplayLogic.Context;
            knMain.Button.CloseButtonAction = CloseButtonAction.None;
            knMain.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            knMain.Button.ContextButtonAction = ContextButtonAction.SelectPage;
            knMain.Button.ContextButtonDisplay = ButtonDisplay.Logic;
            knMain.Button.ContextMenuMapImage = MapKryptonPageImage.Small;
            knMain.Button.ContextMenuMapText = MapKryptonPageText.TextTitle;
            knMain.Button.NextButtonAction = DirectionButtonAction.ModeAppropriateAction;
            knMain.Button.NextButtonDisplay = ButtonDisplay.Logic;
            knMain.Button.PreviousButtonAction = DirectionButtonAction.ModeAppropriateAction;
            knMain.Button.PreviousButtonDisplay = ButtonDisplay.Logic;
            knMain.ControlKryptonFormFeatures = false;
            knMain.Dock = DockStyle.Fill;
            knMain.Location = new Point(3, 83);
            knMain.NavigatorMode = NavigatorMode.BarCheckButtonGroupInside;
            knMain.Owner = null;
            knMain.PageBackStyle = PaletteBackStyle.ControlClient;
            knMain.Pages.AddRange(new KryptonPage[]
            {
                kpSummary,
                kpMain,
                kpAttributes,
                kpRecipe,
                kpAnalogs,
                kpModifiers
            });
            knMain.SelectedIndex = 1;
            knMain.Size = new Size(772, 392);
            knMain.StateCommon.CheckButton.Back.Color1 = Color.Transparent;
            knMain.StateCommon.CheckButton.Back.Color2 = Color.Transparent;
            knMain.StateCommon.CheckButton.Border.Color1 = Color.Silver;
            knMain.StateCommon.CheckButton.Border.Color2 = Color.Silver;
            knMain.StateCommon.CheckButton.Border.Rounding = 4F;
            knMain.StateCommon.CheckButton.Content.Image.Effect = PaletteImageEffect.DarkDark;
            knMain.StateCommon.CheckButton.Content.ShortText.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            knMain.StateCommon.HeaderGroup.Back.Color1 = Color.Transparent;
            knMain.StateCommon.HeaderGroup.Border.Draw = InheritBool.False;
            knMain.StateCommon.Page.Color1 = Color.Transparent;
            knMain.StateCommon.Page.Color2 = Color.Transparent;
            knMain.StateSelected.CheckButton.Back.Color1 = Color.DarkOrange;
            knMain.StateSelected.CheckButton.Back.Color2 = Color.DarkOrange;
            knMain.StateSelected.CheckButton.Border.Color1 = Color.White;
            knMain.StateSelected.CheckButton.Border.Color2 = Color.White;
            knMain.StateSelected.CheckButton.Content.Image.Effect = PaletteImageEffect.Normal;
            knMain.StateSelected.CheckButton.Content.ShortText.Color1 = Color.White;
            knMain.TabIndex = 14;
            knMain.Selected += new EventHandler<KryptonPageEventArgs>(knMain_Selected);
            knMain.VisibleChanged += new EventHandler(knMain_VisibleChanged);
            kpSummary.AutoHiddenSlideSize = new Size(200, 200);
            kpSummary.Controls.Add(knSummary);
            kpSummary.Flags = 65534;
            kpSummary.ImageSmall = (Bitmap)resources.GetObject("kpSummary.ImageSmall");
            kpSummary.LastVisibleSet = true;
            kpSummary.MinimumSize = new Size(50, 58);
            kpSummary.Name = "kpSummary";
            kpSummary.Size = new Size(772, 356);
            kpSummary.Text = "Сводка";
            kpSummary.ToolTipTitle = "Page ToolTip";
            kpSummary.UniqueName = "24780c82f838475a9927c7c4de870d44";
            knSummary.AllowPageReorder = false;
            knSummary.Bar.BarMapExtraText = MapKryptonPageText.None;
            knSummary.Bar.BarMapImage = MapKryptonPageImage.Small;
            knSummary.Bar.BarMapText = MapKryptonPageText.TextTitle;
            knSummary.Bar.BarMultiline = BarMultiline.Singleline;
            knSummary.Bar.BarOrientation = VisualOrientation.Right;
            knSummary.Bar.CheckButtonStyle = ButtonStyle.Standalone;
            knSummary.Bar.ItemAlignment = RelativePositionAlign.Near;
            knSummary.Bar.ItemMaximumSize = new Size(200, 50);
            knSummary.Bar.ItemMinimumSize = new Size(160, 20);
            knSummary.Bar.ItemOrientation = ButtonOrientation.FixedTop;
            knSummary.Bar.ItemSizing = BarItemSizing.SameWidthAndHeight;
            knSummary.Bar.TabBorderStyle = TabBorderStyle.RoundedEqualSmall;
            knSummary.Bar.TabStyle = TabStyle.StandardProfile;
            knSummary.Button.ButtonDisplayLogic = ButtonDisplayLogic.Context;
            knSummary.Button.CloseButtonAction = CloseButtonAction.None;
            knSummary.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            knSummary.Button.ContextButtonAction = ContextButtonAction.SelectPage;
            knSummary.Button.ContextButtonDisplay = ButtonDisplay.Logic;
            knSummary.Button.ContextMenuMapImage = MapKryptonPageImage.Small;
            knSummary.Button.ContextMenuMapText = MapKryptonPageText.TextTitle;
            knSummary.Button.NextButtonAction = DirectionButtonAction.ModeAppropriateAction;
            knSummary.Button.NextButtonDisplay = ButtonDisplay.Logic;
            knSummary.Button.PreviousButtonAction = DirectionButtonAction.ModeAppropriateAction;
            knSummary.Button.PreviousButtonDisplay = ButtonDisplay.Logic;
            knSummary.ControlKryptonFormFeatures = false;
            knSummary.Dock = DockStyle.Fill;
            knSummary.Location = new Point(0, 0);
            knSummary.NavigatorMode = NavigatorMode.BarTabGroup;
            knSummary.Owner = null;
            knSummary.PageBackStyle = PaletteBackStyle.ControlClient;
            knSummary.Pages.AddRange(new KryptonPage[]
            {
                kpBalance,
                kpPricesHistory
            });
            knSummary.SelectedIndex = 1;
            knSummary.Size = new Size(772, 356);
            knSummary.StateCommon.HeaderGroup.Back.Color1 = Color.Transparent;
            knSummary.StateCommon.HeaderGroup.Back.Color2 = Color.Transparent;
            knSummary.StateCommon.HeaderGroup.Border.Rounding = 4F;
            knSummary.StateCommon.Panel.Color1 = Color.Transparent;
            knSummary.StateCommon.Panel.Color2 = Color.Transparent;
            knSummary.StateCommon.Panel.Draw = InheritBool.False;
            knSummary.StateCommon.Tab.Content.Image.Effect = PaletteImageEffect.DarkDark;
            knSummary.StateCommon.Tab.Content.Image.ImageH = PaletteRelativeAlign.Far;
            knSummary.StateCommon.Tab.Content.ShortText.TextH = PaletteRelativeAlign.Near;
            knSummary.StateSelected.Tab.Back.Color1 = Color.DarkOrange;
            knSummary.StateSelected.Tab.Back.ColorStyle = PaletteColorStyle.Solid;
            knSummary.StateSelected.Tab.Content.Image.Effect = PaletteImageEffect.Normal;
            knSummary.TabIndex = 0;
            kpBalance.AutoHiddenSlideSize = new Size(200, 200);
            kpBalance.Controls.Add(tlpBalance);
            kpBalance.Flags = 65534;
            kpBalance.ImageSmall = (Bitmap)resources.GetObject("kpBalance.ImageSmall");
            kpBalance.LastVisibleSet = true;
            kpBalance.MinimumSize = new Size(50, 58);
            kpBalance.Name = "kpBalance";
            kpBalance.Size = new Size(608, 352);
            kpBalance.Text = "Движение товаров";
            kpBalance.ToolTipTitle = "Page ToolTip";
            kpBalance.UniqueName = "4010b6aec1a34d078662f557b74a373b";
            kpPricesHistory.AutoHiddenSlideSize = new Size(200, 200);
            kpPricesHistory.Controls.Add(tlpPricesHistory);
            kpPricesHistory.Flags = 65534;
            kpPricesHistory.ImageSmall = (Bitmap)resources.GetObject("kpPricesHistory.ImageSmall");
            kpPricesHistory.LastVisibleSet = true;
            kpPricesHistory.MinimumSize = new Size(50, 58);
            kpPricesHistory.Name = "kpPricesHistory";
            kpPricesHistory.Size = new Size(608, 352);
            kpPricesHistory.Text = "История цен";
            kpPricesHistory.ToolTipTitle = "Page ToolTip";
            kpPricesHistory.UniqueName = "6f2bd4b790ca43568118fb36904eb71a";
            kpMain.AutoHiddenSlideSize = new Size(200, 200);
            kpMain.Controls.Add(knCommon);
            kpMain.Flags = 65534;
            kpMain.ImageSmall = (Bitmap)resources.GetObject("kpMain.ImageSmall");
            kpMain.LastVisibleSet = true;
            kpMain.MinimumSize = new Size(50, 58);
            kpMain.Name = "kpMain";
            kpMain.Size = new Size(772, 356);
            kpMain.Text = "Основные";
            kpMain.ToolTipTitle = "Page ToolTip";
            kpMain.UniqueName = "7355397d8c1d4d23bbab984a5d0c0152";
            knCommon.AllowPageReorder = false;
            knCommon.Bar.BarMapExtraText = MapKryptonPageText.None;
            knCommon.Bar.BarMapImage = MapKryptonPageImage.Small;
            knCommon.Bar.BarMapText = MapKryptonPageText.TextTitle;
            knCommon.Bar.BarMultiline = BarMultiline.Singleline;
            knCommon.Bar.BarOrientation = VisualOrientation.Right;
            knCommon.Bar.CheckButtonStyle = ButtonStyle.Standalone;
            knCommon.Bar.ItemAlignment = RelativePositionAlign.Near;
            knCommon.Bar.ItemMaximumSize = new Size(200, 50);
            knCommon.Bar.ItemMinimumSize = new Size(130, 20);
            knCommon.Bar.ItemOrientation = ButtonOrientation.FixedTop;
            knCommon.Bar.ItemSizing = BarItemSizing.SameWidthAndHeight;
            knCommon.Bar.TabBorderStyle = TabBorderStyle.RoundedEqualSmall;
            knCommon.Bar.TabStyle = TabStyle.StandardProfile;
            knCommon.Button.ButtonDisplayLogic = ButtonDisplayLogic.Context;
            knCommon.Button.CloseButtonAction = CloseButtonAction.None;
            knCommon.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            knCommon.Button.ContextButtonAction = ContextButtonAction.SelectPage;
            knCommon.Button.ContextButtonDisplay = ButtonDisplay.Logic;
            knCommon.Button.ContextMenuMapImage = MapKryptonPageImage.Small;
            knCommon.Button.ContextMenuMapText = MapKryptonPageText.TextTitle;
            knCommon.Button.NextButtonAction = DirectionButtonAction.ModeAppropriateAction;
            knCommon.Button.NextButtonDisplay = ButtonDisplay.Logic;
            knCommon.Button.PreviousButtonAction = DirectionButtonAction.ModeAppropriateAction;
            knCommon.Button.PreviousButtonDisplay = ButtonDisplay.Logic;
            knCommon.ControlKryptonFormFeatures = false;
            knCommon.Dock = DockStyle.Fill;
            knCommon.Location = new Point(0, 0);
            knCommon.NavigatorMode = NavigatorMode.BarTabGroup;
            knCommon.Owner = null;
            knCommon.PageBackStyle = PaletteBackStyle.ControlClient;
            knCommon.Pages.AddRange(new KryptonPage[]
            {
                kpFavorites,
                kpCommon,
                kpAdvanced,
                kpPrices,
                kpBarcodes,
                kpAlcoholInfo,
                kpProperties,
                kpMinQuantity
            });
            knCommon.SelectedIndex = 1;
            knCommon.Size = new Size(772, 356);
            knCommon.StateCommon.HeaderGroup.Back.Color1 = Color.Transparent;
            knCommon.StateCommon.HeaderGroup.Back.Color2 = Color.Transparent;
            knCommon.StateCommon.HeaderGroup.Border.Rounding = 4F;
            knCommon.StateCommon.Panel.Color1 = Color.Transparent;
            knCommon.StateCommon.Panel.Color2 = Color.Transparent;
            knCommon.StateCommon.Panel.Draw = InheritBool.False;
            knCommon.StateCommon.Tab.Content.Image.Effect = PaletteImageEffect.DarkDark;
            knCommon.StateCommon.Tab.Content.Image.ImageH = PaletteRelativeAlign.Far;
            knCommon.StateCommon.Tab.Content.ShortText.TextH = PaletteRelativeAlign.Near;
            knCommon.StateSelected.Tab.Back.Color1 = Color.DarkOrange;
            knCommon.StateSelected.Tab.Back.ColorStyle = PaletteColorStyle.Solid;
            knCommon.StateSelected.Tab.Content.Image.Effect = PaletteImageEffect.Normal;
            knCommon.StateTracking.Tab.Content.Image.Effect = PaletteImageEffect.DarkDark;
            knCommon.TabIndex = 100;
            knCommon.Selected += new EventHandler<KryptonPageEventArgs>(knCommon_Selected);
            kpFavorites.AutoHiddenSlideSize = new Size(200, 200);
            kpFavorites.Controls.Add(flpFavorites);
            kpFavorites.Flags = 65534;
            kpFavorites.ImageLarge = (Bitmap)resources.GetObject("kpFavorites.ImageLarge");
            kpFavorites.ImageSmall = (Bitmap)resources.GetObject("kpFavorites.ImageSmall");
            kpFavorites.LastVisibleSet = true;
            kpFavorites.MinimumSize = new Size(150, 58);
            kpFavorites.Name = "kpFavorites";
            kpFavorites.Size = new Size(638, 382);
            kpFavorites.Text = "Избранные";
            kpFavorites.ToolTipTitle = "Page ToolTip";
            kpFavorites.UniqueName = "6640c2b3a21c4084ad189e559ef10943";
            kpFavorites.Visible = false;
            flpFavorites.BackColor = Color.Transparent;
            flpFavorites.Dock = DockStyle.Fill;
            flpFavorites.Location = new Point(0, 0);
            flpFavorites.Name = "flpFavorites";
            flpFavorites.Size = new Size(638, 382);
            flpFavorites.TabIndex = 0;
            kpCommon.AutoHiddenSlideSize = new Size(200, 200);
            kpCommon.Controls.Add(tlpMainData);
            kpCommon.Flags = 65534;
            kpCommon.ImageSmall = (Bitmap)resources.GetObject("kpCommon.ImageSmall");
            kpCommon.LastVisibleSet = true;
            kpCommon.MinimumSize = new Size(50, 58);
            kpCommon.Name = "kpCommon";
            kpCommon.Size = new Size(638, 352);
            kpCommon.Text = "Общие";
            kpCommon.ToolTipTitle = "Page ToolTip";
            kpCommon.UniqueName = "27ef6436b44944cfbd5b6a018d559d6b";
            kpAdvanced.AutoHiddenSlideSize = new Size(200, 200);
            kpAdvanced.Controls.Add(tlpCommonData);
            kpAdvanced.Flags = 65534;
            kpAdvanced.ImageSmall = (Bitmap)resources.GetObject("kpAdvanced.ImageSmall");
            kpAdvanced.LastVisibleSet = true;
            kpAdvanced.MinimumSize = new Size(50, 58);
            kpAdvanced.Name = "kpAdvanced";
            kpAdvanced.Size = new Size(638, 352);
            kpAdvanced.Text = "Другие";
            kpAdvanced.ToolTipTitle = "Page ToolTip";
            kpAdvanced.UniqueName = "75a0128369a2437086fe5e2cfa1f5b80";
            kpPrices.AutoHiddenSlideSize = new Size(200, 200);
            kpPrices.Controls.Add(dgvPrices);
            kpPrices.Controls.Add(pMargin);
            kpPrices.Flags = 65534;
            kpPrices.ImageSmall = (Bitmap)resources.GetObject("kpPrices.ImageSmall");
            kpPrices.LastVisibleSet = true;
            kpPrices.MinimumSize = new Size(50, 58);
            kpPrices.Name = "kpPrices";
            kpPrices.Size = new Size(638, 382);
            kpPrices.Text = "Цены";
            kpPrices.ToolTipTitle = "Page ToolTip";
            kpPrices.UniqueName = "63e84506018046cba1020a9c03ce3112";
            kpBarcodes.AutoHiddenSlideSize = new Size(200, 200);
            kpBarcodes.Controls.Add(dgvBarcodeList);
            kpBarcodes.Flags = 65534;
            kpBarcodes.ImageSmall = (Bitmap)resources.GetObject("kpBarcodes.ImageSmall");
            kpBarcodes.LastVisibleSet = true;
            kpBarcodes.MinimumSize = new Size(50, 58);
            kpBarcodes.Name = "kpBarcodes";
            kpBarcodes.Size = new Size(638, 382);
            kpBarcodes.Text = "Штрихкоды";
            kpBarcodes.ToolTipTitle = "Page ToolTip";
            kpBarcodes.UniqueName = "3b3610d39b4245e7b723e77063679934";
            kpAlcoholInfo.AutoHiddenSlideSize = new Size(200, 200);
            kpAlcoholInfo.Controls.Add(tlpAlcohol);
            kpAlcoholInfo.Flags = 65534;
            kpAlcoholInfo.ImageSmall = (Bitmap)resources.GetObject("kpAlcoholInfo.ImageSmall");
            kpAlcoholInfo.LastVisibleSet = true;
            kpAlcoholInfo.MinimumSize = new Size(50, 58);
            kpAlcoholInfo.Name = "kpAlcoholInfo";
            kpAlcoholInfo.Size = new Size(638, 382);
            kpAlcoholInfo.Text = "Алкоголь";
            kpAlcoholInfo.ToolTipTitle = "Page ToolTip";
            kpAlcoholInfo.UniqueName = "df5b673e2ce04365a94f2b31cc727b87";
            kpAlcoholInfo.Visible = false;
            tlpAlcohol.BackColor = Color.Transparent;
            tlpAlcohol.ColumnCount = 1;
            tlpAlcohol.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpAlcohol.Controls.Add(dgvAlcohol, 0, 1);
            tlpAlcohol.Controls.Add(kbAddGoodAlcohol, 0, 0);
            tlpAlcohol.Dock = DockStyle.Fill;
            tlpAlcohol.Location = new Point(0, 0);
            tlpAlcohol.Name = "tlpAlcohol";
            tlpAlcohol.RowCount = 2;
            tlpAlcohol.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tlpAlcohol.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpAlcohol.Size = new Size(638, 382);
            tlpAlcohol.TabIndex = 115;
            dgvAlcohol.AllowUserToAddRows = false;
            dgvAlcohol.AllowUserToResizeRows = false;
            dgvAlcohol.BackgroundColor = Color.WhiteSmoke;
            dgvAlcohol.BorderStyle = BorderStyle.None;
            dgvAlcohol.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvAlcohol.Columns.AddRange(new DataGridViewColumn[]
            {
                colAlcoCode,
                colCodeAP,
                colCapacity,
                colVolume,
                colProducer,
                colImporter,
                colAlcoholEdit,
                colAlcoholRemove
            });
            dgvAlcohol.Dock = DockStyle.Fill;
            dgvAlcohol.Location = new Point(0, 38);
            dgvAlcohol.Margin = new Padding(0);
            dgvAlcohol.MultiSelect = false;
            dgvAlcohol.Name = "dgvAlcohol";
            dgvAlcohol.ReadOnly = true;
            dgvAlcohol.RowHeadersVisible = false;
            dgvAlcohol.RowHeadersWidth = 51;
            dgvAlcohol.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvAlcohol.Size = new Size(638, 344);
            dgvAlcohol.TabIndex = 0;
            dgvAlcohol.CellContentClick += new DataGridViewCellEventHandler(dgvAlcohol_CellContentClick);
            dgvAlcohol.DataError += new DataGridViewDataErrorEventHandler(dgvAlcohol_DataError);
            dgvAlcohol.UserDeletingRow += new DataGridViewRowCancelEventHandler(dgvAlcohol_UserDeletingRow);
            colAlcoCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colAlcoCode.DataPropertyName = "AlcoCode";
            colAlcoCode.HeaderText = "Алко код";
            colAlcoCode.MaxInputLength = 19;
            colAlcoCode.MinimumWidth = 6;
            colAlcoCode.Name = "colAlcoCode";
            colAlcoCode.ReadOnly = true;
            colCodeAP.DataPropertyName = "CodeAP";
            colCodeAP.HeaderText = "Код АП";
            colCodeAP.MaxInputLength = 6;
            colCodeAP.MinimumWidth = 6;
            colCodeAP.Name = "colCodeAP";
            colCodeAP.ReadOnly = true;
            colCodeAP.Width = 70;
            colCapacity.DataPropertyName = "Capacity";
            colCapacity.DefaultCellStyle = new DataGridViewCellStyle
            {
                Format = "N4",
                NullValue = null
            };
            colCapacity.HeaderText = "Литраж";
            colCapacity.MaxInputLength = 9;
            colCapacity.MinimumWidth = 6;
            colCapacity.Name = "colCapacity";
            colCapacity.ReadOnly = true;
            colCapacity.Width = 60;
            colVolume.DataPropertyName = "Volume";
            colVolume.DefaultCellStyle = new DataGridViewCellStyle
            {
                Format = "N4",
                NullValue = null
            };
            colVolume.HeaderText = "Градусы";
            colVolume.MaxInputLength = 9;
            colVolume.MinimumWidth = 6;
            colVolume.Name = "colVolume";
            colVolume.ReadOnly = true;
            colVolume.Width = 65;
            colProducer.DataPropertyName = "Producer";
            colProducer.HeaderText = "Производитель";
            colProducer.MinimumWidth = 6;
            colProducer.Name = "colProducer";
            colProducer.ReadOnly = true;
            colProducer.Width = 125;
            colImporter.DataPropertyName = "Importer";
            colImporter.HeaderText = "Импортёр";
            colImporter.MinimumWidth = 6;
            colImporter.Name = "colImporter";
            colImporter.ReadOnly = true;
            colImporter.Width = 125;
            colAlcoholEdit.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colAlcoholEdit.DefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                BackColor = Color.DarkOrange,
                Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204),
                ForeColor = Color.White,
                NullValue = "...",
                SelectionBackColor = Color.DarkOrange,
                SelectionForeColor = Color.White
            };
            colAlcoholEdit.FillWeight = 42F;
            colAlcoholEdit.FlatStyle = FlatStyle.Flat;
            colAlcoholEdit.HeaderText = "";
            colAlcoholEdit.MinimumWidth = 42;
            colAlcoholEdit.Name = "colAlcoholEdit";
            colAlcoholEdit.ReadOnly = true;
            colAlcoholEdit.Resizable = DataGridViewTriState.False;
            colAlcoholEdit.SortMode = DataGridViewColumnSortMode.Automatic;
            colAlcoholEdit.Width = 42;
            colAlcoholRemove.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colAlcoholRemove.DefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                BackColor = Color.Tomato,
                Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204),
                ForeColor = Color.White,
                NullValue = "X",
                SelectionBackColor = Color.Tomato,
                SelectionForeColor = Color.White
            };
            colAlcoholRemove.FillWeight = 21F;
            colAlcoholRemove.FlatStyle = FlatStyle.Flat;
            colAlcoholRemove.HeaderText = "";
            colAlcoholRemove.MinimumWidth = 21;
            colAlcoholRemove.Name = "colAlcoholRemove";
            colAlcoholRemove.ReadOnly = true;
            colAlcoholRemove.Resizable = DataGridViewTriState.False;
            colAlcoholRemove.SortMode = DataGridViewColumnSortMode.Automatic;
            colAlcoholRemove.Width = 21;
            kbAddGoodAlcohol.Cursor = Cursors.Hand;
            kbAddGoodAlcohol.Location = new Point(3, 3);
            kbAddGoodAlcohol.Name = "kbAddGoodAlcohol";
            kbAddGoodAlcohol.OverrideDefault.Back.Color1 = Color.White;
            kbAddGoodAlcohol.OverrideDefault.Back.Color2 = Color.White;
            kbAddGoodAlcohol.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kbAddGoodAlcohol.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            kbAddGoodAlcohol.Size = new Size(115, 32);
            kbAddGoodAlcohol.StateCommon.Back.Color1 = Color.White;
            kbAddGoodAlcohol.StateCommon.Back.Color2 = Color.White;
            kbAddGoodAlcohol.StateCommon.Border.Color1 = Color.Gainsboro;
            kbAddGoodAlcohol.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kbAddGoodAlcohol.StateCommon.Border.Rounding = 20F;
            kbAddGoodAlcohol.StateCommon.Content.ShortText.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            kbAddGoodAlcohol.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            kbAddGoodAlcohol.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            kbAddGoodAlcohol.StateTracking.Back.Color1 = Color.Transparent;
            kbAddGoodAlcohol.StateTracking.Border.Color1 = Color.DarkOrange;
            kbAddGoodAlcohol.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            kbAddGoodAlcohol.StateTracking.Border.Rounding = 20F;
            kbAddGoodAlcohol.TabIndex = 114;
            kbAddGoodAlcohol.Values.DropDownArrowColor = Color.Empty;
            kbAddGoodAlcohol.Values.Image = (Image)resources.GetObject("kbAddGoodAlcohol.Values.Image");
            kbAddGoodAlcohol.Values.Text = "Добавить";
            kbAddGoodAlcohol.Click += new EventHandler(btnAddGoodAlcohol_Click);
            kpProperties.AutoHiddenSlideSize = new Size(200, 200);
            kpProperties.Controls.Add(tlpProperties);
            kpProperties.Flags = 65534;
            kpProperties.ImageSmall = (Bitmap)resources.GetObject("kpProperties.ImageSmall");
            kpProperties.LastVisibleSet = true;
            kpProperties.MinimumSize = new Size(50, 58);
            kpProperties.Name = "kpProperties";
            kpProperties.Size = new Size(638, 382);
            kpProperties.Text = "Свойства";
            kpProperties.ToolTipTitle = "Page ToolTip";
            kpProperties.UniqueName = "632e47a08a534622bf4a0fd60333aeed";
            kpMinQuantity.AutoHiddenSlideSize = new Size(200, 200);
            kpMinQuantity.Controls.Add(dgvMinQuantity);
            kpMinQuantity.Flags = 65534;
            kpMinQuantity.ImageSmall = (Bitmap)resources.GetObject("kpMinQuantity.ImageSmall");
            kpMinQuantity.LastVisibleSet = true;
            kpMinQuantity.MinimumSize = new Size(50, 58);
            kpMinQuantity.Name = "kpMinQuantity";
            kpMinQuantity.Size = new Size(638, 382);
            kpMinQuantity.Text = "Мин. кол-во";
            kpMinQuantity.ToolTipTitle = "Page ToolTip";
            kpMinQuantity.UniqueName = "16e5d70e4b3d4a21932595191fa28170";
            dgvMinQuantity.AllowUserToAddRows = false;
            dgvMinQuantity.AllowUserToDeleteRows = false;
            dgvMinQuantity.AllowUserToResizeColumns = false;
            dgvMinQuantity.AllowUserToResizeRows = false;
            dgvMinQuantity.BackgroundColor = Color.FromArgb(242, 242, 249);
            dgvMinQuantity.BorderStyle = BorderStyle.None;
            dgvMinQuantity.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvMinQuantity.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMinQuantity.Columns.AddRange(new DataGridViewColumn[]
            {
                colObject,
                colQuantity
            });
            dgvMinQuantity.Dock = DockStyle.Fill;
            dgvMinQuantity.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvMinQuantity.Location = new Point(0, 0);
            dgvMinQuantity.Name = "dgvMinQuantity";
            dgvMinQuantity.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgvMinQuantity.RowHeadersVisible = false;
            dgvMinQuantity.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dgvMinQuantity.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvMinQuantity.Size = new Size(638, 382);
            dgvMinQuantity.TabIndex = 14;
            dgvMinQuantity.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvMinQuantity_EditingControlShowing);
            colObject.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colObject.DataPropertyName = "Object";
            colObject.HeaderText = "Объект";
            colObject.Name = "colObject";
            colObject.ReadOnly = true;
            colQuantity.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            colQuantity.DataPropertyName = "Quantity";
            colQuantity.HeaderText = "Количество";
            colQuantity.Name = "colQuantity";
            colQuantity.Width = 97;
            kpAttributes.AutoHiddenSlideSize = new Size(200, 200);
            kpAttributes.Controls.Add(tlpAttributes);
            kpAttributes.Flags = 65534;
            kpAttributes.ImageSmall = (Bitmap)resources.GetObject("kpAttributes.ImageSmall");
            kpAttributes.LastVisibleSet = true;
            kpAttributes.MinimumSize = new Size(50, 58);
            kpAttributes.Name = "kpAttributes";
            kpAttributes.Size = new Size(772, 356);
            kpAttributes.Text = "Характеристики";
            kpAttributes.ToolTipTitle = "Page ToolTip";
            kpAttributes.UniqueName = "a82c5a95afa5447291e76fc75a12c47a";
            tlpAttributes.BackColor = Color.Transparent;
            tlpAttributes.ColumnCount = 2;
            tlpAttributes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80F));
            tlpAttributes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpAttributes.Controls.Add(pbImageAttribute, 1, 1);
            tlpAttributes.Controls.Add(kdbAddAtribute, 0, 0);
            tlpAttributes.Controls.Add(kgAttributes, 0, 1);
            tlpAttributes.Dock = DockStyle.Fill;
            tlpAttributes.Location = new Point(0, 0);
            tlpAttributes.Name = "tlpAttributes";
            tlpAttributes.RowCount = 2;
            tlpAttributes.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tlpAttributes.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpAttributes.Size = new Size(772, 356);
            tlpAttributes.TabIndex = 110;
            pbImageAttribute.BorderStyle = BorderStyle.FixedSingle;
            pbImageAttribute.Dock = DockStyle.Fill;
            pbImageAttribute.Location = new Point(620, 41);
            pbImageAttribute.Name = "pbImageAttribute";
            pbImageAttribute.Size = new Size(149, 312);
            pbImageAttribute.SizeMode = PictureBoxSizeMode.Zoom;
            pbImageAttribute.TabIndex = 109;
            pbImageAttribute.TabStop = false;
            kgAttributes.Dock = DockStyle.Fill;
            kgAttributes.Location = new Point(3, 41);
            kgAttributes.Panel.Controls.Add(dgvAttributes);
            kgAttributes.Size = new Size(611, 312);
            kgAttributes.StateCommon.Border.Rounding = 4F;
            kgAttributes.TabIndex = 118;
            kpRecipe.AutoHiddenSlideSize = new Size(200, 200);
            kpRecipe.Controls.Add(tlpRecipe);
            kpRecipe.Flags = 65534;
            kpRecipe.ImageSmall = (Bitmap)resources.GetObject("kpRecipe.ImageSmall");
            kpRecipe.LastVisibleSet = true;
            kpRecipe.MinimumSize = new Size(50, 58);
            kpRecipe.Name = "kpRecipe";
            kpRecipe.Size = new Size(772, 356);
            kpRecipe.Text = "Рецепт";
            kpRecipe.ToolTipTitle = "Page ToolTip";
            kpRecipe.UniqueName = "f0f1015b04524ca68a2723bc3a4fd137";
            kpAnalogs.AutoHiddenSlideSize = new Size(200, 200);
            kpAnalogs.Controls.Add(kgAnalogs);
            kpAnalogs.Flags = 65534;
            kpAnalogs.ImageSmall = (Bitmap)resources.GetObject("kpAnalogs.ImageSmall");
            kpAnalogs.LastVisibleSet = true;
            kpAnalogs.MinimumSize = new Size(50, 58);
            kpAnalogs.Name = "kpAnalogs";
            kpAnalogs.Size = new Size(772, 356);
            kpAnalogs.Text = "Аналоги";
            kpAnalogs.ToolTipTitle = "Page ToolTip";
            kpAnalogs.UniqueName = "7b607f8f94f24ffbbb7354ef4aa88002";
            kgAnalogs.Dock = DockStyle.Fill;
            kgAnalogs.Location = new Point(0, 0);
            kgAnalogs.Panel.Controls.Add(dgvAnalogs);
            kgAnalogs.Size = new Size(772, 356);
            kgAnalogs.StateCommon.Border.Rounding = 4F;
            kgAnalogs.TabIndex = 9;
            kpModifiers.AutoHiddenSlideSize = new Size(200, 200);
            kpModifiers.Controls.Add(kgModifiers);
            kpModifiers.Flags = 65534;
            kpModifiers.ImageSmall = (Bitmap)resources.GetObject("kpModifiers.ImageSmall");
            kpModifiers.LastVisibleSet = true;
            kpModifiers.MinimumSize = new Size(50, 58);
            kpModifiers.Name = "kpModifiers";
            kpModifiers.Size = new Size(772, 356);
            kpModifiers.Text = "Модификаторы";
            kpModifiers.ToolTipTitle = "Page ToolTip";
            kpModifiers.UniqueName = "f6b997c3216741d182e56f1505f4e196";
            kgModifiers.Dock = DockStyle.Fill;
        }
    }
}
