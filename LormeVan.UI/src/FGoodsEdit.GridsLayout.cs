/*
 * Sets the layout, styles, column data bindings and event handlers for the goods form's balance,
 * analog, recipe, property, attribute, barcode and price-history grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClosedXML.Excel;
using Ookii.Dialogs.WinForms;
using DataGridViewAutoFilter;
using Krypton.Navigator;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.UI.Components;
using LormeVan.UI.Reports;

namespace LormeVan.UI
{
    public partial class FGoodsEdit : ThemeForm
    {
        /// <summary>
        /// Only sets properties on existing fields, so the controls must be created before this
        /// runs; the history date pickers reuse the balance period handlers.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGoodsEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle129 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle131 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle132 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle134 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle135 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle136 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle137 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle138 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle139 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle140 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle141 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle142 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle143 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle144 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle145 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle146 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle147 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle148 = new System.Windows.Forms.DataGridViewCellStyle();

            this.kdtpEnd.Name = "kdtpEnd";
            this.kdtpEnd.Size = new System.Drawing.Size(120, 16);
            this.kdtpEnd.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kdtpEnd.TabIndex = 13;
            this.kdtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(126, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(8, 22);
            this.label5.TabIndex = 4;
            this.label5.Text = "-";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            
            this.kgbObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbObjects.Location = new System.Drawing.Point(273, 3);
            
            this.kgbObjects.Panel.Controls.Add(this.kcbObjects);
            this.kgbObjects.Size = new System.Drawing.Size(137, 46);
            this.kgbObjects.TabIndex = 14;
            this.kgbObjects.Values.Heading = "Объект";
            
            this.kcbObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbObjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbObjects.DropDownWidth = 146;
            this.kcbObjects.Location = new System.Drawing.Point(0, 0);
            this.kcbObjects.Name = "kcbObjects";
            this.kcbObjects.Size = new System.Drawing.Size(133, 22);
            this.kcbObjects.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbObjects.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbObjects.TabIndex = 14;
        
            this.kgbOperations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbOperations.Location = new System.Drawing.Point(416, 3);
            
            this.kgbOperations.Panel.Controls.Add(this.kcbOperations);
            this.kgbOperations.Size = new System.Drawing.Size(137, 46);
            this.kgbOperations.TabIndex = 15;
            this.kgbOperations.Values.Heading = "Операция";
            
            this.kcbOperations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbOperations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbOperations.DropDownWidth = 121;
            this.kcbOperations.Location = new System.Drawing.Point(0, 0);
            this.kcbOperations.Name = "kcbOperations";
            this.kcbOperations.Size = new System.Drawing.Size(133, 22);
            this.kcbOperations.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbOperations.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbOperations.TabIndex = 0;
        
            this.dgvBalance.AllowUserToAddRows = false;
            this.dgvBalance.AllowUserToDeleteRows = false;
            this.dgvBalance.AllowUserToResizeColumns = false;
            this.dgvBalance.AllowUserToResizeRows = false;
            dataGridViewCellStyle129.BackColor = System.Drawing.Color.Wheat;
            this.dgvBalance.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle129;
            this.dgvBalance.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.dgvBalance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvBalance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlpBalance.SetColumnSpan(this.dgvBalance, 4);
            this.dgvBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBalance.Location = new System.Drawing.Point(0, 52);
            this.dgvBalance.Margin = new System.Windows.Forms.Padding(0);
            this.dgvBalance.Name = "dgvBalance";
            this.dgvBalance.ReadOnly = true;
            this.dgvBalance.RowHeadersVisible = false;
            this.dgvBalance.RowHeadersWidth = 51;
            this.dgvBalance.RowTemplate.Height = 24;
            this.dgvBalance.Size = new System.Drawing.Size(608, 280);
            this.dgvBalance.TabIndex = 13;
            this.dgvBalance.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvBalance_CellPainting);
            
            this.lblQuantityStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQuantityStart.Location = new System.Drawing.Point(3, 332);
            this.lblQuantityStart.Name = "lblQuantityStart";
            this.lblQuantityStart.Size = new System.Drawing.Size(264, 20);
            this.lblQuantityStart.TabIndex = 11;
            this.lblQuantityStart.Text = "Количество на начало: 0.00";
            this.lblQuantityStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            this.tlpBalance.SetColumnSpan(this.lblQuantityEnd, 3);
            this.lblQuantityEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQuantityEnd.Location = new System.Drawing.Point(273, 332);
            this.lblQuantityEnd.Name = "lblQuantityEnd";
            this.lblQuantityEnd.Size = new System.Drawing.Size(332, 20);
            this.lblQuantityEnd.TabIndex = 12;
            this.lblQuantityEnd.Text = "Количество на конец: 0";
            this.lblQuantityEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        
            this.ilMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMain.ImageStream")));
            this.ilMain.TransparentColor = System.Drawing.Color.Transparent;
            this.ilMain.Images.SetKeyName(0, "Ingredients16.png");
            this.ilMain.Images.SetKeyName(1, "Analogs16.png");
            this.ilMain.Images.SetKeyName(2, "Barcodes16.png");
            this.ilMain.Images.SetKeyName(3, "Properties16.png");
            this.ilMain.Images.SetKeyName(4, "Attributies16.png");
            this.ilMain.Images.SetKeyName(5, "Info16.png");
            this.ilMain.Images.SetKeyName(6, "Modifiers16.png");
            this.ilMain.Images.SetKeyName(7, "GoodsQuantity.png");
            this.ilMain.Images.SetKeyName(8, "PriceChange32.png");
            
            this.dgvAnalogs.AllowUserToResizeColumns = false;
            this.dgvAnalogs.AllowUserToResizeRows = false;
            this.dgvAnalogs.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvAnalogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAnalogs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAnalogs.Columns.AddRange(this.colAnalogCode, this.colAnalogName,
                this.colAnalogMeasure, this.colAnalogOpen,
                this.colAnalogRemove);
            this.dgvAnalogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAnalogs.Location = new System.Drawing.Point(0, 0);
            this.dgvAnalogs.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAnalogs.MultiSelect = false;
            this.dgvAnalogs.Name = "dgvAnalogs";
            this.dgvAnalogs.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvAnalogs.RowHeadersVisible = false;
            this.dgvAnalogs.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgvAnalogs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAnalogs.Size = new System.Drawing.Size(768, 352);
            this.dgvAnalogs.TabIndex = 8;
            this.dgvAnalogs.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAnalogs_CellContentClick);

            this.colAnalogCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colAnalogCode.DataPropertyName = "Code";
            this.colAnalogCode.HeaderText = "Код";
            this.colAnalogCode.MinimumWidth = 6;
            this.colAnalogCode.Name = "colAnalogCode";
            this.colAnalogCode.Visible = false;

            this.colAnalogName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAnalogName.DataPropertyName = "DisplayName";
            this.colAnalogName.HeaderText = "Наименование";
            this.colAnalogName.MinimumWidth = 6;
            this.colAnalogName.Name = "colAnalogName";

            this.colAnalogMeasure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colAnalogMeasure.DataPropertyName = "MeasureMain";
            this.colAnalogMeasure.HeaderText = "Ед. изм.";
            this.colAnalogMeasure.MinimumWidth = 6;
            this.colAnalogMeasure.Name = "colAnalogMeasure";
            this.colAnalogMeasure.Width = 74;

            this.colAnalogOpen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle131.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle131.BackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle131.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle131.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle131.NullValue = "...";
            dataGridViewCellStyle131.SelectionBackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle131.SelectionForeColor = System.Drawing.Color.White;
            this.colAnalogOpen.DefaultCellStyle = dataGridViewCellStyle131;
            this.colAnalogOpen.FillWeight = 42F;
            this.colAnalogOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colAnalogOpen.HeaderText = "";
            this.colAnalogOpen.MinimumWidth = 42;
            this.colAnalogOpen.Name = "colAnalogOpen";
            this.colAnalogOpen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colAnalogOpen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAnalogOpen.Text = "Открыть справочник товаров";
            this.colAnalogOpen.ToolTipText = "Открыть справочник товаров";
            this.colAnalogOpen.Width = 42;

            this.colAnalogRemove.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle132.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle132.BackColor = System.Drawing.Color.Tomato;
            dataGridViewCellStyle132.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle132.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle132.NullValue = "X";
            dataGridViewCellStyle132.SelectionBackColor = System.Drawing.Color.Tomato;
            dataGridViewCellStyle132.SelectionForeColor = System.Drawing.Color.White;
            this.colAnalogRemove.DefaultCellStyle = dataGridViewCellStyle132;
            this.colAnalogRemove.FillWeight = 21F;
            this.colAnalogRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colAnalogRemove.HeaderText = "";
            this.colAnalogRemove.MinimumWidth = 21;
            this.colAnalogRemove.Name = "colAnalogRemove";
            this.colAnalogRemove.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colAnalogRemove.Text = "Удалить аналог";
            this.colAnalogRemove.ToolTipText = "Удалить аналог";
            this.colAnalogRemove.Width = 21;
            
            this.tlpRecipe.BackColor = System.Drawing.Color.Transparent;
            this.tlpRecipe.ColumnCount = 1;
            this.tlpRecipe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRecipe.Controls.Add(this.lblWeightNetto, 0, 2);
            this.tlpRecipe.Controls.Add(this.lblWeightBrutto, 0, 1);
            this.tlpRecipe.Controls.Add(this.pRecipe, 0, 0);
            this.tlpRecipe.Controls.Add(this.tlpRecipeInfo, 0, 4);
            this.tlpRecipe.Controls.Add(this.kgRecipe, 0, 3);
            this.tlpRecipe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRecipe.Location = new System.Drawing.Point(0, 0);
            this.tlpRecipe.Name = "tlpRecipe";
            this.tlpRecipe.RowCount = 5;
            this.tlpRecipe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRecipe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRecipe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRecipe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRecipe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpRecipe.Size = new System.Drawing.Size(772, 356);
            this.tlpRecipe.TabIndex = 9;

            this.lblWeightNetto.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightNetto.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblWeightNetto.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWeightNetto.Location = new System.Drawing.Point(473, 54);
            this.lblWeightNetto.Name = "lblWeightNetto";
            this.lblWeightNetto.Size = new System.Drawing.Size(296, 27);
            this.lblWeightNetto.TabIndex = 11;
            this.lblWeightNetto.Text = "Вес с учётом потерь: 0.000";
            this.lblWeightNetto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.lblWeightBrutto.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightBrutto.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblWeightBrutto.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWeightBrutto.Location = new System.Drawing.Point(473, 27);
            this.lblWeightBrutto.Name = "lblWeightBrutto";
            this.lblWeightBrutto.Size = new System.Drawing.Size(296, 27);
            this.lblWeightBrutto.TabIndex = 10;
            this.lblWeightBrutto.Text = "Вес Брутто: 0.000";
            this.lblWeightBrutto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.pRecipe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pRecipe.Controls.Add(this.cbRecipeInfo);
            this.pRecipe.Controls.Add(this.lblPriceIn);
            this.pRecipe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pRecipe.Location = new System.Drawing.Point(0, 0);
            this.pRecipe.Margin = new System.Windows.Forms.Padding(0);
            this.pRecipe.Name = "pRecipe";
            this.pRecipe.Size = new System.Drawing.Size(772, 27);
            this.pRecipe.TabIndex = 8;

            this.cbRecipeInfo.AutoSize = true;
            this.cbRecipeInfo.Location = new System.Drawing.Point(4, 3);
            this.cbRecipeInfo.Name = "cbRecipeInfo";
            this.cbRecipeInfo.Size = new System.Drawing.Size(188, 19);
            this.cbRecipeInfo.TabIndex = 1;
            this.cbRecipeInfo.Text = "Показать описание к рецепту";
            this.cbRecipeInfo.UseVisualStyleBackColor = true;
            this.cbRecipeInfo.CheckedChanged += new System.EventHandler(this.cbRecipeInfo_CheckedChanged);

            this.lblPriceIn.BackColor = System.Drawing.Color.Transparent;
            this.lblPriceIn.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPriceIn.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPriceIn.Location = new System.Drawing.Point(474, 0);
            this.lblPriceIn.Name = "lblPriceIn";
            this.lblPriceIn.Size = new System.Drawing.Size(296, 25);
            this.lblPriceIn.TabIndex = 0;
            this.lblPriceIn.Text = "Себестоимость: 0.00";
            this.lblPriceIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.tlpRecipeInfo.ColumnCount = 2;
            this.tlpRecipeInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRecipeInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 228F));
            this.tlpRecipeInfo.Controls.Add(this.lblRecipeDescription, 0, 1);
            this.tlpRecipeInfo.Controls.Add(this.knudCookingTime, 1, 1);
            this.tlpRecipeInfo.Controls.Add(this.lblCookingTime, 1, 0);
            this.tlpRecipeInfo.Controls.Add(this.tbRecipeDescription, 0, 2);
            this.tlpRecipeInfo.Controls.Add(this.lblRecipePreparation, 0, 3);
            this.tlpRecipeInfo.Controls.Add(this.tbRecipePreparation, 0, 4);
            this.tlpRecipeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRecipeInfo.Location = new System.Drawing.Point(0, 356);
            this.tlpRecipeInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRecipeInfo.Name = "tlpRecipeInfo";
            this.tlpRecipeInfo.RowCount = 5;
            this.tlpRecipeInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRecipeInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRecipeInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpRecipeInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRecipeInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpRecipeInfo.Size = new System.Drawing.Size(772, 1);
            this.tlpRecipeInfo.TabIndex = 63;

            this.lblRecipeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRecipeDescription.Location = new System.Drawing.Point(3, 20);
            this.lblRecipeDescription.Name = "lblRecipeDescription";
            this.lblRecipeDescription.Size = new System.Drawing.Size(538, 30);
            this.lblRecipeDescription.TabIndex = 56;
            this.lblRecipeDescription.Text = "Описание рецепта";
            this.lblRecipeDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            this.knudCookingTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knudCookingTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.knudCookingTime.Location = new System.Drawing.Point(547, 23);
            this.knudCookingTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.knudCookingTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.knudCookingTime.Name = "knudCookingTime";
            this.knudCookingTime.Size = new System.Drawing.Size(222, 24);
            this.knudCookingTime.StateCommon.Border.Rounding = 4F;
            this.knudCookingTime.TabIndex = 61;
            this.knudCookingTime.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});

            this.lblCookingTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCookingTime.Location = new System.Drawing.Point(547, 0);
            this.lblCookingTime.Name = "lblCookingTime";
            this.lblCookingTime.Size = new System.Drawing.Size(222, 20);
            this.lblCookingTime.TabIndex = 62;
            this.lblCookingTime.Text = "Время приготовления (в минутах)";

            this.tbRecipeDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpRecipeInfo.SetColumnSpan(this.tbRecipeDescription, 2);
            this.tbRecipeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRecipeDescription.Location = new System.Drawing.Point(3, 53);
            this.tbRecipeDescription.Multiline = true;
            this.tbRecipeDescription.Name = "tbRecipeDescription";
            this.tbRecipeDescription.Size = new System.Drawing.Size(766, 1);
            this.tbRecipeDescription.TabIndex = 59;

            this.lblRecipePreparation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRecipePreparation.Location = new System.Drawing.Point(3, 16);
            this.lblRecipePreparation.Name = "lblRecipePreparation";
            this.lblRecipePreparation.Size = new System.Drawing.Size(538, 20);
            this.lblRecipePreparation.TabIndex = 58;
            this.lblRecipePreparation.Text = "Приготовление";
            this.lblRecipePreparation.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            this.tbRecipePreparation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpRecipeInfo.SetColumnSpan(this.tbRecipePreparation, 2);
            this.tbRecipePreparation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRecipePreparation.Location = new System.Drawing.Point(3, 39);
            this.tbRecipePreparation.Multiline = true;
            this.tbRecipePreparation.Name = "tbRecipePreparation";
            this.tbRecipePreparation.Size = new System.Drawing.Size(766, 1);
            this.tbRecipePreparation.TabIndex = 60;

            this.kgRecipe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgRecipe.Location = new System.Drawing.Point(3, 84);
            this.kgRecipe.StateCommon.Border.Rounding = 4F;
            this.kgRecipe.TabIndex = 12;
            this.kgRecipe.Panel.Controls.Add(this.dgvRecipe);
            this.kgRecipe.Size = new System.Drawing.Size(766, 269);

            this.dgvRecipe.AllowUserToOrderColumns = true;
            this.dgvRecipe.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.dgvRecipe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRecipe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRecipe.Columns.AddRange(this.colRecipeID, this.colComponentID,
                this.colComponentName, this.colOpen,
                this.colComponentMeasure, this.colComponentPriceIn,
                this.colComponentQuantity, this.colProteins, this.colFats,
                this.colCarbohydrates, this.colCalories, this.colColdLoss,
                this.colHotLoss, this.colDescription, this.colPreparation);
            this.dgvRecipe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecipe.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRecipe.Location = new System.Drawing.Point(0, 0);
            this.dgvRecipe.Margin = new System.Windows.Forms.Padding(0);
            this.dgvRecipe.MultiSelect = false;
            this.dgvRecipe.Name = "dgvRecipe";
            this.dgvRecipe.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvRecipe.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgvRecipe.Size = new System.Drawing.Size(762, 265);
            this.dgvRecipe.TabIndex = 7;
            this.dgvRecipe.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellClick);
            this.dgvRecipe.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRecipe_CellContentClick);
            this.dgvRecipe.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRecipe_CellEndEdit);
            this.dgvRecipe.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRecipe_ColumnHeaderMouseClick);
            this.dgvRecipe.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvRecipe_DataError);
            this.dgvRecipe.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            this.dgvRecipe.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGrid_RowHeaderMouseClick);

            this.colRecipeID.DataPropertyName = "RecipeID";
            this.colRecipeID.HeaderText = "RecipeID";
            this.colRecipeID.MinimumWidth = 6;
            this.colRecipeID.Name = "colRecipeID";
            this.colRecipeID.Visible = false;
            this.colRecipeID.Width = 125;

            this.colComponentID.DataPropertyName = "ComponentID";
            dataGridViewCellStyle134.NullValue = "0";
            this.colComponentID.DefaultCellStyle = dataGridViewCellStyle134;
            this.colComponentID.HeaderText = "ComponentID";
            this.colComponentID.MinimumWidth = 6;
            this.colComponentID.Name = "colComponentID";
            this.colComponentID.Visible = false;
            this.colComponentID.Width = 125;

            this.colComponentName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colComponentName.DataPropertyName = "DisplayName";
            this.colComponentName.HeaderText = "Ингредиент";
            this.colComponentName.MaxInputLength = 255;
            this.colComponentName.MinimumWidth = 6;
            this.colComponentName.Name = "colComponentName";

            this.colOpen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle135.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle135.BackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle135.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle135.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle135.NullValue = "...";
            dataGridViewCellStyle135.SelectionBackColor = System.Drawing.Color.DarkOrange;
            this.colOpen.DefaultCellStyle = dataGridViewCellStyle135;
            this.colOpen.FillWeight = 20F;
            this.colOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colOpen.HeaderText = "";
            this.colOpen.MinimumWidth = 20;
            this.colOpen.Name = "colOpen";
            this.colOpen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colOpen.Text = "";
            this.colOpen.Width = 20;

            this.colComponentMeasure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colComponentMeasure.DataPropertyName = "MeasureMain";
            this.colComponentMeasure.HeaderText = "Ед. изм.";
            this.colComponentMeasure.MaxInputLength = 255;
            this.colComponentMeasure.MinimumWidth = 30;
            this.colComponentMeasure.Name = "colComponentMeasure";
            this.colComponentMeasure.ReadOnly = true;
            this.colComponentMeasure.Width = 74;

            this.colComponentPriceIn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colComponentPriceIn.DataPropertyName = "PriceIn";
            dataGridViewCellStyle136.Format = "C2";
            dataGridViewCellStyle136.NullValue = null;
            this.colComponentPriceIn.DefaultCellStyle = dataGridViewCellStyle136;
            this.colComponentPriceIn.HeaderText = "Прих.цена";
            this.colComponentPriceIn.MinimumWidth = 6;
            this.colComponentPriceIn.Name = "colComponentPriceIn";
            this.colComponentPriceIn.ReadOnly = true;
            this.colComponentPriceIn.Width = 90;

            this.colComponentQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle137.Format = "N3";
            dataGridViewCellStyle137.NullValue = null;
            this.colComponentQuantity.DefaultCellStyle = dataGridViewCellStyle137;
            this.colComponentQuantity.HeaderText = "Кол-во";
            this.colComponentQuantity.MaxInputLength = 13;
            this.colComponentQuantity.MinimumWidth = 60;
            this.colComponentQuantity.Name = "colComponentQuantity";
            this.colComponentQuantity.Width = 60;

            this.colProteins.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colProteins.DataPropertyName = "Proteins";
            this.colProteins.HeaderText = "Белки";
            this.colProteins.MaxInputLength = 13;
            this.colProteins.MinimumWidth = 60;
            this.colProteins.Name = "colProteins";
            this.colProteins.Visible = false;

            this.colFats.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colFats.DataPropertyName = "Fats";
            this.colFats.HeaderText = "Жиры";
            this.colFats.MaxInputLength = 13;
            this.colFats.MinimumWidth = 60;
            this.colFats.Name = "colFats";
            this.colFats.Visible = false;

            this.colCarbohydrates.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colCarbohydrates.DataPropertyName = "Carbohydrates";
            this.colCarbohydrates.HeaderText = "Углеводы";
            this.colCarbohydrates.MaxInputLength = 13;
            this.colCarbohydrates.MinimumWidth = 60;
            this.colCarbohydrates.Name = "colCarbohydrates";
            this.colCarbohydrates.Visible = false;

            this.colCalories.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colCalories.DataPropertyName = "Calories";
            this.colCalories.HeaderText = "Калории";
            this.colCalories.MaxInputLength = 13;
            this.colCalories.MinimumWidth = 60;
            this.colCalories.Name = "colCalories";
            this.colCalories.Visible = false;

            this.colColdLoss.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colColdLoss.DataPropertyName = "ColdLoss"; 
            this.colColdLoss.HeaderText = "Хол. обр. %";
            this.colColdLoss.MaxInputLength = 13;
            this.colColdLoss.MinimumWidth = 60;
            this.colColdLoss.Name = "colColdLoss";
            this.colColdLoss.Visible = false;

            this.colHotLoss.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colHotLoss.DataPropertyName = "HotLoss";
            this.colHotLoss.HeaderText = "Гор. обр. %";
            this.colHotLoss.MaxInputLength = 13;
            this.colHotLoss.MinimumWidth = 60;
            this.colHotLoss.Name = "colHotLoss";
            this.colHotLoss.Visible = false;

            this.colDescription.DataPropertyName = "Description";
            this.colDescription.HeaderText = "Описание";
            this.colDescription.MinimumWidth = 6;
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = false;
            this.colDescription.Width = 125;

            this.colPreparation.DataPropertyName = "Preparation";
            this.colPreparation.HeaderText = "Приготовление";
            this.colPreparation.MinimumWidth = 6;
            this.colPreparation.Name = "colPreparation";
            this.colPreparation.Visible = false;
            this.colPreparation.Width = 125;
            
            this.dgvProperties.AllowUserToAddRows = false;
            this.dgvProperties.AllowUserToDeleteRows = false;
            this.dgvProperties.AllowUserToResizeRows = false;
            this.dgvProperties.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvProperties.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProperties.Columns.AddRange(this.colTypePropertyName,
                this.colValueProperty);
            this.dgvProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProperties.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvProperties.Location = new System.Drawing.Point(0, 18);
            this.dgvProperties.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProperties.MultiSelect = false;
            this.dgvProperties.Name = "dgvProperties";
            this.dgvProperties.RowHeadersVisible = false;
            this.dgvProperties.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvProperties.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvProperties.Size = new System.Drawing.Size(638, 364);
            this.dgvProperties.TabIndex = 1;
            this.dgvProperties.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellClick);
            this.dgvProperties.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGrid_RowHeaderMouseClick);

            this.colTypePropertyName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTypePropertyName.DataPropertyName = "Name";
            dataGridViewCellStyle138.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colTypePropertyName.DefaultCellStyle = dataGridViewCellStyle138;
            this.colTypePropertyName.HeaderText = "Тип";
            this.colTypePropertyName.MaxInputLength = 255;
            this.colTypePropertyName.MinimumWidth = 6;
            this.colTypePropertyName.Name = "colTypePropertyName";
            this.colTypePropertyName.ReadOnly = true;
            this.colTypePropertyName.Width = 52;

            this.colValueProperty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValueProperty.DataPropertyName = "Value";
            this.colValueProperty.HeaderText = "Значение";
            this.colValueProperty.MaxInputLength = 255;
            this.colValueProperty.MinimumWidth = 6;
            this.colValueProperty.Name = "colValueProperty";
            
            this.llGoodFile.BackColor = System.Drawing.Color.Transparent;
            this.llGoodFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llGoodFile.LinkColor = System.Drawing.Color.DarkOrange;
            this.llGoodFile.Location = new System.Drawing.Point(3, 0);
            this.llGoodFile.Name = "llGoodFile";
            this.llGoodFile.Size = new System.Drawing.Size(632, 18);
            this.llGoodFile.TabIndex = 67;
            this.llGoodFile.TabStop = true;
            this.llGoodFile.Text = "Прикрепить файл к товару";
            this.llGoodFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.llGoodFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llGoodFile_LinkClicked);
            
            this.dgvAttributes.AllowUserToAddRows = false;
            this.dgvAttributes.AllowUserToDeleteRows = false;
            this.dgvAttributes.AllowUserToResizeRows = false;
            dataGridViewCellStyle139.BackColor = System.Drawing.Color.Wheat;
            this.dgvAttributes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle139;
            this.dgvAttributes.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvAttributes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAttributes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAttributes.Columns.AddRange(this.colAttributeInfo,
                this.colValueAttribute, this.comAttributeMeasure,
                this.colPriceInAttribute, this.colPriceAttribute,
                this.colBarcodeAttribute, this.colExpirationDateAttribute,
                this.colGroupingAttribute, this.colQuantityAttribute,
                this.colAttributeQuantityWithMeasure, this.colEditAttribute,
                this.colDeleteAttribute);
            this.dgvAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAttributes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvAttributes.Location = new System.Drawing.Point(0, 0);
            this.dgvAttributes.MultiSelect = false;
            this.dgvAttributes.Name = "dgvAttributes";
            this.dgvAttributes.ReadOnly = true;
            this.dgvAttributes.RowHeadersVisible = false;
            this.dgvAttributes.RowHeadersWidth = 25;
            this.dgvAttributes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAttributes.RowTemplate.Height = 34;
            this.dgvAttributes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAttributes.Size = new System.Drawing.Size(607, 308);
            this.dgvAttributes.TabIndex = 18;
            this.dgvAttributes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttributes_CellContentClick);
            this.dgvAttributes.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvAttributes_DataError);
            this.dgvAttributes.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvAttributes_UserDeletingRow);

            this.colAttributeInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAttributeInfo.DataPropertyName = "Info";
            dataGridViewCellStyle140.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle140.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colAttributeInfo.DefaultCellStyle = dataGridViewCellStyle140;
            this.colAttributeInfo.HeaderText = "Характеристика";
            this.colAttributeInfo.Name = "colAttributeInfo";
            this.colAttributeInfo.ReadOnly = true;

            this.colValueAttribute.DataPropertyName = "Value";
            this.colValueAttribute.HeaderText = "Значение";
            this.colValueAttribute.MaxInputLength = 255;
            this.colValueAttribute.MinimumWidth = 6;
            this.colValueAttribute.Name = "colValueAttribute";
            this.colValueAttribute.ReadOnly = true;
            this.colValueAttribute.Visible = false;
            this.colValueAttribute.Width = 125;

            this.comAttributeMeasure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.comAttributeMeasure.DataPropertyName = "Measure";
            this.comAttributeMeasure.HeaderText = "Ед.изм.";
            this.comAttributeMeasure.MaxInputLength = 50;
            this.comAttributeMeasure.MinimumWidth = 6;
            this.comAttributeMeasure.Name = "comAttributeMeasure";
            this.comAttributeMeasure.ReadOnly = true;
            this.comAttributeMeasure.Visible = false;

            this.colPriceInAttribute.DataPropertyName = "PriceIn";
            this.colPriceInAttribute.HeaderText = "Приходная цена";
            this.colPriceInAttribute.MinimumWidth = 6;
            this.colPriceInAttribute.Name = "colPriceInAttribute";
            this.colPriceInAttribute.ReadOnly = true;
            this.colPriceInAttribute.Visible = false;
            this.colPriceInAttribute.Width = 80;

            this.colPriceAttribute.DataPropertyName = "PriceOut";
            dataGridViewCellStyle141.Format = "C2";
            dataGridViewCellStyle141.NullValue = null;
            this.colPriceAttribute.DefaultCellStyle = dataGridViewCellStyle141;
            this.colPriceAttribute.HeaderText = "Цена";
            this.colPriceAttribute.MinimumWidth = 6;
            this.colPriceAttribute.Name = "colPriceAttribute";
            this.colPriceAttribute.ReadOnly = true;
            this.colPriceAttribute.Visible = false;
            this.colPriceAttribute.Width = 80;

            this.colBarcodeAttribute.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colBarcodeAttribute.DataPropertyName = "Barcode";
            this.colBarcodeAttribute.HeaderText = "Штрихкод";
            this.colBarcodeAttribute.MaxInputLength = 255;
            this.colBarcodeAttribute.MinimumWidth = 100;
            this.colBarcodeAttribute.Name = "colBarcodeAttribute";
            this.colBarcodeAttribute.ReadOnly = true;

            this.colExpirationDateAttribute.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colExpirationDateAttribute.DataPropertyName = "ExpirationDate";
            dataGridViewCellStyle142.Format = "d";
            dataGridViewCellStyle142.NullValue = "1900-01-01";
            this.colExpirationDateAttribute.DefaultCellStyle = dataGridViewCellStyle142;
            this.colExpirationDateAttribute.HeaderText = "Срок годности";
            this.colExpirationDateAttribute.MinimumWidth = 6;
            this.colExpirationDateAttribute.Name = "colExpirationDateAttribute";
            this.colExpirationDateAttribute.ReadOnly = true;
            this.colExpirationDateAttribute.Visible = false;

            this.colGroupingAttribute.DataPropertyName = "Grouping";
            this.colGroupingAttribute.HeaderText = "Группировка";
            this.colGroupingAttribute.MinimumWidth = 6;
            this.colGroupingAttribute.Name = "colGroupingAttribute";
            this.colGroupingAttribute.ReadOnly = true;
            this.colGroupingAttribute.Visible = false;
            this.colGroupingAttribute.Width = 125;

            this.colQuantityAttribute.DataPropertyName = "Quantity";
            dataGridViewCellStyle143.Format = "N3";
            dataGridViewCellStyle143.NullValue = null;
            this.colQuantityAttribute.DefaultCellStyle = dataGridViewCellStyle143;
            this.colQuantityAttribute.HeaderText = "Кол-во";
            this.colQuantityAttribute.MinimumWidth = 6;
            this.colQuantityAttribute.Name = "colQuantityAttribute";
            this.colQuantityAttribute.ReadOnly = true;
            this.colQuantityAttribute.Visible = false;
            this.colQuantityAttribute.Width = 80;

            this.colAttributeQuantityWithMeasure.DataPropertyName = "QuantityWithMeasure";
            dataGridViewCellStyle144.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colAttributeQuantityWithMeasure.DefaultCellStyle = dataGridViewCellStyle144;
            this.colAttributeQuantityWithMeasure.HeaderText = "Кол-во";
            this.colAttributeQuantityWithMeasure.Name = "colAttributeQuantityWithMeasure";
            this.colAttributeQuantityWithMeasure.ReadOnly = true;

            this.colEditAttribute.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle145.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle145.BackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle145.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle145.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle145.NullValue = "...";
            dataGridViewCellStyle145.SelectionBackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle145.SelectionForeColor = System.Drawing.Color.White;
            this.colEditAttribute.DefaultCellStyle = dataGridViewCellStyle145;
            this.colEditAttribute.FillWeight = 42F;
            this.colEditAttribute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colEditAttribute.HeaderText = "";
            this.colEditAttribute.MinimumWidth = 42;
            this.colEditAttribute.Name = "colEditAttribute";
            this.colEditAttribute.ReadOnly = true;
            this.colEditAttribute.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colEditAttribute.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colEditAttribute.Text = "Редактировать";
            this.colEditAttribute.ToolTipText = "Редактировать";
            this.colEditAttribute.Width = 42;

            this.colDeleteAttribute.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle146.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle146.BackColor = System.Drawing.Color.Tomato;
            dataGridViewCellStyle146.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle146.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle146.NullValue = "X";
            dataGridViewCellStyle146.SelectionBackColor = System.Drawing.Color.Tomato;
            dataGridViewCellStyle146.SelectionForeColor = System.Drawing.Color.White;
            this.colDeleteAttribute.DefaultCellStyle = dataGridViewCellStyle146;
            this.colDeleteAttribute.FillWeight = 21F;
            this.colDeleteAttribute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colDeleteAttribute.HeaderText = "";
            this.colDeleteAttribute.MinimumWidth = 21;
            this.colDeleteAttribute.Name = "colDeleteAttribute";
            this.colDeleteAttribute.ReadOnly = true;
            this.colDeleteAttribute.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDeleteAttribute.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDeleteAttribute.Text = "Удалить";
            this.colDeleteAttribute.ToolTipText = "Удалить";
            this.colDeleteAttribute.Width = 21;
            
            this.kdbAddAtribute.KryptonContextMenu = this.kcmAttrubutes;
            this.kdbAddAtribute.Location = new System.Drawing.Point(3, 3);
            this.kdbAddAtribute.Name = "kdbAddAtribute";
            this.kdbAddAtribute.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kdbAddAtribute.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kdbAddAtribute.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbAddAtribute.Size = new System.Drawing.Size(129, 32);
            this.kdbAddAtribute.Splitter = false;
            this.kdbAddAtribute.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kdbAddAtribute.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kdbAddAtribute.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbAddAtribute.StateCommon.Border.Rounding = 20F;
            this.kdbAddAtribute.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kdbAddAtribute.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kdbAddAtribute.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kdbAddAtribute.StateTracking.Border.Rounding = 20F;
            this.kdbAddAtribute.TabIndex = 117;
            this.kdbAddAtribute.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kdbAddAtribute.Values.Image = ((System.Drawing.Image)(resources.GetObject("kdbAddAtribute.Values.Image")));
            this.kdbAddAtribute.Values.Text = "Добавить";
            
            this.dgvBarcodeList.AllowUserToResizeColumns = false;
            this.dgvBarcodeList.AllowUserToResizeRows = false;
            this.dgvBarcodeList.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvBarcodeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvBarcodeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBarcodeList.Columns.AddRange(this.colBarcode, this.colBarcodeEdit);
            this.dgvBarcodeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBarcodeList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvBarcodeList.Location = new System.Drawing.Point(0, 0);
            this.dgvBarcodeList.MultiSelect = false;
            this.dgvBarcodeList.Name = "dgvBarcodeList";
            this.dgvBarcodeList.RowHeadersWidth = 25;
            this.dgvBarcodeList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvBarcodeList.Size = new System.Drawing.Size(638, 382);
            this.dgvBarcodeList.TabIndex = 1;
            this.dgvBarcodeList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellClick);
            this.dgvBarcodeList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBarcodeList_CellContentClick);
            this.dgvBarcodeList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBarcodeList_CellEndEdit);
            this.dgvBarcodeList.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGrid_RowHeaderMouseClick);
            
            this.colBarcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBarcode.DataPropertyName = "Barcode";
            this.colBarcode.HeaderText = "Штрихкод";
            this.colBarcode.MaxInputLength = 255;
            this.colBarcode.MinimumWidth = 6;
            this.colBarcode.Name = "colBarcode";

            this.colBarcodeEdit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colBarcodeEdit.DataPropertyName = "Info";
            dataGridViewCellStyle147.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle147.BackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle147.ForeColor = System.Drawing.Color.White;
            this.colBarcodeEdit.DefaultCellStyle = dataGridViewCellStyle147;
            this.colBarcodeEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colBarcodeEdit.HeaderText = "";
            this.colBarcodeEdit.MinimumWidth = 30;
            this.colBarcodeEdit.Name = "colBarcodeEdit";
            this.colBarcodeEdit.Text = "";
            this.colBarcodeEdit.Width = 30;
            
            this.tlpPricesHistory.BackColor = System.Drawing.Color.Transparent;
            this.tlpPricesHistory.ColumnCount = 4;
            this.tlpPricesHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            this.tlpPricesHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPricesHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPricesHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpPricesHistory.Controls.Add(this.kgbPeriodHistory, 0, 0);
            this.tlpPricesHistory.Controls.Add(this.kgbObjectsHist, 1, 0);
            this.tlpPricesHistory.Controls.Add(this.kgbPricesGroups, 2, 0);
            this.tlpPricesHistory.Controls.Add(this.dgvPricesHistory, 0, 1);
            this.tlpPricesHistory.Controls.Add(this.lblDiffSum, 1, 2);
            this.tlpPricesHistory.Controls.Add(this.kbGetPricesGistory, 3, 0);
            this.tlpPricesHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPricesHistory.Location = new System.Drawing.Point(0, 0);
            this.tlpPricesHistory.Name = "tlpPricesHistory";
            this.tlpPricesHistory.RowCount = 1;
            this.tlpPricesHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpPricesHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPricesHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPricesHistory.Size = new System.Drawing.Size(608, 352);
            this.tlpPricesHistory.TabIndex = 1;
           
            this.kgbPeriodHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPeriodHistory.Location = new System.Drawing.Point(3, 3);
            this.kgbPeriodHistory.Panel.Controls.Add(this.tlpPeriodHistory);
            this.kgbPeriodHistory.Size = new System.Drawing.Size(264, 46);
            this.kgbPeriodHistory.TabIndex = 12;
            this.kgbPeriodHistory.Values.Heading = "Период";
            
            this.tlpPeriodHistory.ColumnCount = 3;
            this.tlpPeriodHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPeriodHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpPeriodHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPeriodHistory.Controls.Add(this.kdtpStartHist, 0, 0);
            this.tlpPeriodHistory.Controls.Add(this.kdtpEndHist, 2, 0);
            this.tlpPeriodHistory.Controls.Add(this.label12, 1, 0);
            this.tlpPeriodHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPeriodHistory.Location = new System.Drawing.Point(0, 0);
            this.tlpPeriodHistory.Name = "tlpPeriodHistory";
            this.tlpPeriodHistory.RowCount = 1;
            this.tlpPeriodHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPeriodHistory.Size = new System.Drawing.Size(260, 22);
            this.tlpPeriodHistory.TabIndex = 3;
            
            this.kdtpStartHist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdtpStartHist.Location = new System.Drawing.Point(3, 3);
            this.kdtpStartHist.Name = "kdtpStartHist";
            this.kdtpStartHist.Size = new System.Drawing.Size(120, 16);
            this.kdtpStartHist.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kdtpStartHist.TabIndex = 2;
            this.kdtpStartHist.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            
            this.kdtpEndHist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdtpEndHist.Location = new System.Drawing.Point(137, 3);
            this.kdtpEndHist.Name = "kdtpEndHist";
            this.kdtpEndHist.Size = new System.Drawing.Size(120, 16);
            this.kdtpEndHist.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kdtpEndHist.TabIndex = 13;
            this.kdtpEndHist.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(126, 0);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(8, 22);
            this.label12.TabIndex = 4;
            this.label12.Text = "-";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            
            this.kgbObjectsHist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbObjectsHist.Location = new System.Drawing.Point(273, 3);
            
            this.kgbObjectsHist.Panel.Controls.Add(this.kcbObjectsHist);
            this.kgbObjectsHist.Size = new System.Drawing.Size(137, 46);
            this.kgbObjectsHist.TabIndex = 13;
            this.kgbObjectsHist.Values.Heading = "Объект";
            
            this.kcbObjectsHist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbObjectsHist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbObjectsHist.DropDownWidth = 146;
            this.kcbObjectsHist.Location = new System.Drawing.Point(0, 0);
            this.kcbObjectsHist.Name = "kcbObjectsHist";
            this.kcbObjectsHist.Size = new System.Drawing.Size(133, 22);
            this.kcbObjectsHist.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbObjectsHist.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbObjectsHist.TabIndex = 14;

            this.kgbPricesGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPricesGroups.Location = new System.Drawing.Point(416, 3);
            this.kgbPricesGroups.Panel.Controls.Add(this.kcbPricesGroups);
            this.kgbPricesGroups.Size = new System.Drawing.Size(137, 46);
            this.kgbPricesGroups.TabIndex = 14;
            this.kgbPricesGroups.Values.Heading = "Ценовая группа";

            this.kcbPricesGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbPricesGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbPricesGroups.DropDownWidth = 121;
            this.kcbPricesGroups.Location = new System.Drawing.Point(0, 0);
            this.kcbPricesGroups.Name = "kcbPricesGroups";
            this.kcbPricesGroups.Size = new System.Drawing.Size(133, 22);
            this.kcbPricesGroups.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbPricesGroups.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbPricesGroups.TabIndex = 0;
            
            this.dgvPricesHistory.AllowUserToAddRows = false;
            this.dgvPricesHistory.AllowUserToDeleteRows = false;
            this.dgvPricesHistory.AllowUserToResizeRows = false;
            dataGridViewCellStyle148.BackColor = System.Drawing.Color.Wheat;
            this.dgvPricesHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle148;
            this.dgvPricesHistory.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.dgvPricesHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPricesHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlpPricesHistory.SetColumnSpan(this.dgvPricesHistory, 4);
            this.dgvPricesHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPricesHistory.Location = new System.Drawing.Point(0, 52);
            this.dgvPricesHistory.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPricesHistory.Name = "dgvPricesHistory";
            this.dgvPricesHistory.ReadOnly = true;
            this.dgvPricesHistory.RowHeadersVisible = false;
            this.dgvPricesHistory.RowHeadersWidth = 51;
            this.dgvPricesHistory.RowTemplate.Height = 24;
            this.dgvPricesHistory.Size = new System.Drawing.Size(608, 280);
            this.dgvPricesHistory.TabIndex = 13;
            this.dgvPricesHistory.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvPricesHistory_CellPainting);
        }
    }
}
