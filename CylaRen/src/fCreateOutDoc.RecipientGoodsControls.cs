/*
 * Lays out the buyer address fields, buyer and consignee details, goods grid with totals, and
 * document header.
 */
using ZalvaLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace CylaRen
{
    public partial class fCreateOutDoc : Form
    {
        #region InitializeComponent

        /// <summary>
        /// The buyer and consignee organisation combo boxes share the
        /// cbTypeOrg_SelectedIndexChanged handler.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fCreateOutDoc));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mdtbhBuyerName.TextPreview = "Имя";
            this.mdtbhBuyerName.UseSystemPasswordChar = false;
            this.mdtbhBuyerFam.BackColor = System.Drawing.Color.White;
            this.mdtbhBuyerFam.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerFam.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerFam.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhBuyerFam.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdtbhBuyerFam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerFam.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            this.mdtbhBuyerFam.ForeColor = System.Drawing.Color.Black;
            this.mdtbhBuyerFam.Location = new System.Drawing.Point(4, 0);
            this.mdtbhBuyerFam.Margin = new System.Windows.Forms.Padding(0);
            this.mdtbhBuyerFam.Name = "mdtbhBuyerFam";
            this.mdtbhBuyerFam.ReadOnly = true;
            this.mdtbhBuyerFam.SelectionStart = 0;
            this.mdtbhBuyerFam.Size = new System.Drawing.Size(222, 44);
            this.mdtbhBuyerFam.TabIndex = 18;
            this.mdtbhBuyerFam.TextInput = "";
            this.mdtbhBuyerFam.TextPreview = "Фамилия";
            this.mdtbhBuyerFam.UseSystemPasswordChar = false;
            // 
            // kgbBuyerAddress
            // 
            this.tlpInfoRecipient.SetColumnSpan(this.kgbBuyerAddress, 2);
            this.kgbBuyerAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbBuyerAddress.Location = new System.Drawing.Point(4, 105);
            this.kgbBuyerAddress.Margin = new System.Windows.Forms.Padding(4);
            this.kgbBuyerAddress.Name = "kgbBuyerAddress";
            // 
            // kgbBuyerAddress.Panel
            // 
            this.kgbBuyerAddress.Panel.Controls.Add(this.tlpBuyerAddress);
            this.tlpInfoRecipient.SetRowSpan(this.kgbBuyerAddress, 2);
            this.kgbBuyerAddress.Size = new System.Drawing.Size(246, 308);
            this.kgbBuyerAddress.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kgbBuyerAddress.TabIndex = 48;
            this.kgbBuyerAddress.Values.Heading = "Адрес";
            // 
            // tlpBuyerAddress
            // 
            this.tlpBuyerAddress.AutoSize = true;
            this.tlpBuyerAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpBuyerAddress.ColumnCount = 4;
            this.tlpBuyerAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBuyerAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpBuyerAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBuyerAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpBuyerAddress.Controls.Add(this.tbBuyerAddress, 0, 5);
            this.tlpBuyerAddress.Controls.Add(this.mdtbhBuyerCodeRegion, 0, 0);
            this.tlpBuyerAddress.Controls.Add(this.mdtbhBuyerIndex, 2, 0);
            this.tlpBuyerAddress.Controls.Add(this.mdtbhBuyerHouse, 0, 4);
            this.tlpBuyerAddress.Controls.Add(this.mdtbhBuyerCity, 0, 1);
            this.tlpBuyerAddress.Controls.Add(this.mdtbhBuyerStreet, 0, 3);
            this.tlpBuyerAddress.Controls.Add(this.mdtbhBuyerNasPunkt, 2, 1);
            this.tlpBuyerAddress.Controls.Add(this.mdtbhBuyerRaion, 0, 2);
            this.tlpBuyerAddress.Controls.Add(this.mdtbhBuyerAppartament, 2, 4);
            this.tlpBuyerAddress.Controls.Add(this.mdtbhBuyerKorpus, 1, 4);
            this.tlpBuyerAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBuyerAddress.Location = new System.Drawing.Point(0, 0);
            this.tlpBuyerAddress.Margin = new System.Windows.Forms.Padding(4);
            this.tlpBuyerAddress.Name = "tlpBuyerAddress";
            this.tlpBuyerAddress.RowCount = 6;
            this.tlpBuyerAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuyerAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuyerAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuyerAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuyerAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuyerAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBuyerAddress.Size = new System.Drawing.Size(242, 280);
            this.tlpBuyerAddress.TabIndex = 0;
            // 
            // tbBuyerAddress
            // 
            this.tbBuyerAddress.BackColor = System.Drawing.Color.White;
            this.tbBuyerAddress.BorderColor = System.Drawing.Color.DarkGray;
            this.tbBuyerAddress.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpBuyerAddress.SetColumnSpan(this.tbBuyerAddress, 4);
            this.tbBuyerAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbBuyerAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBuyerAddress.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbBuyerAddress.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbBuyerAddress.ForeColor = System.Drawing.Color.Black;
            this.tbBuyerAddress.Location = new System.Drawing.Point(4, 222);
            this.tbBuyerAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbBuyerAddress.Name = "tbBuyerAddress";
            this.tbBuyerAddress.ReadOnly = false;
            this.tbBuyerAddress.SelectionStart = 0;
            this.tbBuyerAddress.Size = new System.Drawing.Size(234, 58);
            this.tbBuyerAddress.TabIndex = 48;
            this.tbBuyerAddress.TextInput = "";
            this.tbBuyerAddress.TextPreview = "Адрес";
            this.tbBuyerAddress.UseSystemPasswordChar = false;
            // 
            // mdtbhBuyerCodeRegion
            // 
            this.mdtbhBuyerCodeRegion.BackColor = System.Drawing.Color.White;
            this.mdtbhBuyerCodeRegion.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerCodeRegion.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpBuyerAddress.SetColumnSpan(this.mdtbhBuyerCodeRegion, 2);
            this.mdtbhBuyerCodeRegion.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhBuyerCodeRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhBuyerCodeRegion.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerCodeRegion.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerCodeRegion.ForeColor = System.Drawing.Color.Black;
            this.mdtbhBuyerCodeRegion.Location = new System.Drawing.Point(4, 0);
            this.mdtbhBuyerCodeRegion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhBuyerCodeRegion.Name = "mdtbhBuyerCodeRegion";
            this.mdtbhBuyerCodeRegion.ReadOnly = false;
            this.mdtbhBuyerCodeRegion.SelectionStart = 0;
            this.mdtbhBuyerCodeRegion.Size = new System.Drawing.Size(124, 44);
            this.mdtbhBuyerCodeRegion.TabIndex = 27;
            this.mdtbhBuyerCodeRegion.TextInput = "";
            this.mdtbhBuyerCodeRegion.TextPreview = "Код региона";
            this.mdtbhBuyerCodeRegion.UseSystemPasswordChar = false;
            // 
            // mdtbhBuyerIndex
            // 
            this.mdtbhBuyerIndex.BackColor = System.Drawing.Color.White;
            this.mdtbhBuyerIndex.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerIndex.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpBuyerAddress.SetColumnSpan(this.mdtbhBuyerIndex, 2);
            this.mdtbhBuyerIndex.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhBuyerIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhBuyerIndex.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerIndex.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerIndex.ForeColor = System.Drawing.Color.Black;
            this.mdtbhBuyerIndex.Location = new System.Drawing.Point(136, 0);
            this.mdtbhBuyerIndex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhBuyerIndex.Name = "mdtbhBuyerIndex";
            this.mdtbhBuyerIndex.ReadOnly = false;
            this.mdtbhBuyerIndex.SelectionStart = 0;
            this.mdtbhBuyerIndex.Size = new System.Drawing.Size(102, 44);
            this.mdtbhBuyerIndex.TabIndex = 28;
            this.mdtbhBuyerIndex.TextInput = "";
            this.mdtbhBuyerIndex.TextPreview = "Индекс";
            this.mdtbhBuyerIndex.UseSystemPasswordChar = false;
            // 
            // mdtbhBuyerHouse
            // 
            this.mdtbhBuyerHouse.BackColor = System.Drawing.Color.White;
            this.mdtbhBuyerHouse.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerHouse.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerHouse.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhBuyerHouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhBuyerHouse.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerHouse.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerHouse.ForeColor = System.Drawing.Color.Black;
            this.mdtbhBuyerHouse.Location = new System.Drawing.Point(4, 176);
            this.mdtbhBuyerHouse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhBuyerHouse.Name = "mdtbhBuyerHouse";
            this.mdtbhBuyerHouse.ReadOnly = false;
            this.mdtbhBuyerHouse.SelectionStart = 0;
            this.mdtbhBuyerHouse.Size = new System.Drawing.Size(52, 46);
            this.mdtbhBuyerHouse.TabIndex = 33;
            this.mdtbhBuyerHouse.TextInput = "";
            this.mdtbhBuyerHouse.TextPreview = "Дом";
            this.mdtbhBuyerHouse.UseSystemPasswordChar = false;
            // 
            // mdtbhBuyerCity
            // 
            this.mdtbhBuyerCity.BackColor = System.Drawing.Color.White;
            this.mdtbhBuyerCity.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerCity.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpBuyerAddress.SetColumnSpan(this.mdtbhBuyerCity, 2);
            this.mdtbhBuyerCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhBuyerCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhBuyerCity.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerCity.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerCity.ForeColor = System.Drawing.Color.Black;
            this.mdtbhBuyerCity.Location = new System.Drawing.Point(4, 44);
            this.mdtbhBuyerCity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhBuyerCity.Name = "mdtbhBuyerCity";
            this.mdtbhBuyerCity.ReadOnly = false;
            this.mdtbhBuyerCity.SelectionStart = 0;
            this.mdtbhBuyerCity.Size = new System.Drawing.Size(124, 44);
            this.mdtbhBuyerCity.TabIndex = 29;
            this.mdtbhBuyerCity.TextInput = "";
            this.mdtbhBuyerCity.TextPreview = "Город";
            this.mdtbhBuyerCity.UseSystemPasswordChar = false;
            // 
            // mdtbhBuyerStreet
            // 
            this.mdtbhBuyerStreet.BackColor = System.Drawing.Color.White;
            this.mdtbhBuyerStreet.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerStreet.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpBuyerAddress.SetColumnSpan(this.mdtbhBuyerStreet, 4);
            this.mdtbhBuyerStreet.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhBuyerStreet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhBuyerStreet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerStreet.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerStreet.ForeColor = System.Drawing.Color.Black;
            this.mdtbhBuyerStreet.Location = new System.Drawing.Point(4, 132);
            this.mdtbhBuyerStreet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhBuyerStreet.Name = "mdtbhBuyerStreet";
            this.mdtbhBuyerStreet.ReadOnly = false;
            this.mdtbhBuyerStreet.SelectionStart = 0;
            this.mdtbhBuyerStreet.Size = new System.Drawing.Size(234, 44);
            this.mdtbhBuyerStreet.TabIndex = 32;
            this.mdtbhBuyerStreet.TextInput = "";
            this.mdtbhBuyerStreet.TextPreview = "Улица";
            this.mdtbhBuyerStreet.UseSystemPasswordChar = false;
            // 
            // mdtbhBuyerNasPunkt
            // 
            this.mdtbhBuyerNasPunkt.BackColor = System.Drawing.Color.White;
            this.mdtbhBuyerNasPunkt.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerNasPunkt.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpBuyerAddress.SetColumnSpan(this.mdtbhBuyerNasPunkt, 2);
            this.mdtbhBuyerNasPunkt.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhBuyerNasPunkt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhBuyerNasPunkt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerNasPunkt.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerNasPunkt.ForeColor = System.Drawing.Color.Black;
            this.mdtbhBuyerNasPunkt.Location = new System.Drawing.Point(136, 44);
            this.mdtbhBuyerNasPunkt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhBuyerNasPunkt.Name = "mdtbhBuyerNasPunkt";
            this.mdtbhBuyerNasPunkt.ReadOnly = false;
            this.mdtbhBuyerNasPunkt.SelectionStart = 0;
            this.mdtbhBuyerNasPunkt.Size = new System.Drawing.Size(102, 44);
            this.mdtbhBuyerNasPunkt.TabIndex = 30;
            this.mdtbhBuyerNasPunkt.TextInput = "";
            this.mdtbhBuyerNasPunkt.TextPreview = "Нас пункт";
            this.mdtbhBuyerNasPunkt.UseSystemPasswordChar = false;
            // 
            // mdtbhBuyerRaion
            // 
            this.mdtbhBuyerRaion.BackColor = System.Drawing.Color.White;
            this.mdtbhBuyerRaion.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerRaion.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpBuyerAddress.SetColumnSpan(this.mdtbhBuyerRaion, 4);
            this.mdtbhBuyerRaion.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhBuyerRaion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhBuyerRaion.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerRaion.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerRaion.ForeColor = System.Drawing.Color.Black;
            this.mdtbhBuyerRaion.Location = new System.Drawing.Point(4, 88);
            this.mdtbhBuyerRaion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhBuyerRaion.Name = "mdtbhBuyerRaion";
            this.mdtbhBuyerRaion.ReadOnly = false;
            this.mdtbhBuyerRaion.SelectionStart = 0;
            this.mdtbhBuyerRaion.Size = new System.Drawing.Size(234, 44);
            this.mdtbhBuyerRaion.TabIndex = 31;
            this.mdtbhBuyerRaion.TextInput = "";
            this.mdtbhBuyerRaion.TextPreview = "Район";
            this.mdtbhBuyerRaion.UseSystemPasswordChar = false;
            // 
            // mdtbhBuyerAppartament
            // 
            this.mdtbhBuyerAppartament.BackColor = System.Drawing.Color.White;
            this.mdtbhBuyerAppartament.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerAppartament.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpBuyerAddress.SetColumnSpan(this.mdtbhBuyerAppartament, 2);
            this.mdtbhBuyerAppartament.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhBuyerAppartament.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhBuyerAppartament.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerAppartament.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerAppartament.ForeColor = System.Drawing.Color.Black;
            this.mdtbhBuyerAppartament.Location = new System.Drawing.Point(136, 176);
            this.mdtbhBuyerAppartament.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhBuyerAppartament.Name = "mdtbhBuyerAppartament";
            this.mdtbhBuyerAppartament.ReadOnly = false;
            this.mdtbhBuyerAppartament.SelectionStart = 0;
            this.mdtbhBuyerAppartament.Size = new System.Drawing.Size(102, 46);
            this.mdtbhBuyerAppartament.TabIndex = 35;
            this.mdtbhBuyerAppartament.TextInput = "";
            this.mdtbhBuyerAppartament.TextPreview = "Квартира";
            this.mdtbhBuyerAppartament.UseSystemPasswordChar = false;
            // 
            // mdtbhBuyerKorpus
            // 
            this.mdtbhBuyerKorpus.BackColor = System.Drawing.Color.White;
            this.mdtbhBuyerKorpus.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerKorpus.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerKorpus.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhBuyerKorpus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhBuyerKorpus.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerKorpus.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhBuyerKorpus.ForeColor = System.Drawing.Color.Black;
            this.mdtbhBuyerKorpus.Location = new System.Drawing.Point(64, 176);
            this.mdtbhBuyerKorpus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhBuyerKorpus.Name = "mdtbhBuyerKorpus";
            this.mdtbhBuyerKorpus.ReadOnly = false;
            this.mdtbhBuyerKorpus.SelectionStart = 0;
            this.mdtbhBuyerKorpus.Size = new System.Drawing.Size(64, 46);
            this.mdtbhBuyerKorpus.TabIndex = 34;
            this.mdtbhBuyerKorpus.TextInput = "";
            this.mdtbhBuyerKorpus.TextPreview = "Корпус";
            this.mdtbhBuyerKorpus.UseSystemPasswordChar = false;
            // 
            // tbBuyerEDO
            // 
            this.tbBuyerEDO.BackColor = System.Drawing.Color.White;
            this.tbBuyerEDO.BorderColor = System.Drawing.Color.DarkGray;
            this.tbBuyerEDO.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tbBuyerEDO.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbBuyerEDO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBuyerEDO.Font = new System.Drawing.Font("Verdana", 9F);
            this.tbBuyerEDO.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            this.tbBuyerEDO.ForeColor = System.Drawing.Color.Black;
            this.tbBuyerEDO.Location = new System.Drawing.Point(379, 57);
            this.tbBuyerEDO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbBuyerEDO.Name = "tbBuyerEDO";
            this.tbBuyerEDO.ReadOnly = false;
            this.tbBuyerEDO.SelectionStart = 0;
            this.tbBuyerEDO.Size = new System.Drawing.Size(113, 44);
            this.tbBuyerEDO.TabIndex = 49;
            this.tbBuyerEDO.TextInput = "";
            this.tbBuyerEDO.TextPreview = "ЭДО ИД";
            this.tbBuyerEDO.UseSystemPasswordChar = false;
            // 
            // cbBuyerOrg
            // 
            this.tlpInfoRecipient.SetColumnSpan(this.cbBuyerOrg, 2);
            this.cbBuyerOrg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbBuyerOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBuyerOrg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbBuyerOrg.FormattingEnabled = true;
            this.cbBuyerOrg.Items.AddRange(new object[] {
            "ИП (Индивидуальный предприниматель)",
            "ООО (Организация)"});
            this.cbBuyerOrg.Location = new System.Drawing.Point(257, 27);
            this.cbBuyerOrg.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbBuyerOrg.Name = "cbBuyerOrg";
            this.cbBuyerOrg.Size = new System.Drawing.Size(236, 26);
            this.cbBuyerOrg.TabIndex = 46;
            this.cbBuyerOrg.SelectedIndexChanged += new System.EventHandler(this.cbTypeOrg_SelectedIndexChanged);
            // 
            // pnlConsigne
            // 
            this.pnlConsigne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpInfoRecipient.SetColumnSpan(this.pnlConsigne, 4);
            this.pnlConsigne.Controls.Add(this.lblConsigne);
            this.pnlConsigne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConsigne.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pnlConsigne.ForeColor = System.Drawing.Color.White;
            this.pnlConsigne.Location = new System.Drawing.Point(497, 0);
            this.pnlConsigne.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pnlConsigne.Name = "pnlConsigne";
            this.pnlConsigne.Size = new System.Drawing.Size(499, 25);
            this.pnlConsigne.TabIndex = 8;
            // 
            // lblConsigne
            // 
            this.lblConsigne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblConsigne.ForeColor = System.Drawing.Color.White;
            this.lblConsigne.Location = new System.Drawing.Point(0, 0);
            this.lblConsigne.Margin = new System.Windows.Forms.Padding(0);
            this.lblConsigne.Name = "lblConsigne";
            this.lblConsigne.Size = new System.Drawing.Size(499, 25);
            this.lblConsigne.TabIndex = 0;
            this.lblConsigne.Text = "Грузополучатель";
            this.lblConsigne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBuyer
            // 
            this.lblBuyer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpInfoRecipient.SetColumnSpan(this.lblBuyer, 4);
            this.lblBuyer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBuyer.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblBuyer.ForeColor = System.Drawing.Color.White;
            this.lblBuyer.Location = new System.Drawing.Point(0, 0);
            this.lblBuyer.Margin = new System.Windows.Forms.Padding(0);
            this.lblBuyer.Name = "lblBuyer";
            this.lblBuyer.Size = new System.Drawing.Size(496, 25);
            this.lblBuyer.TabIndex = 0;
            this.lblBuyer.Text = "Покупатель";
            this.lblBuyer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ktbBuyerFullName
            // 
            this.ktbBuyerFullName.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaBuyerSelect});
            this.tlpInfoRecipient.SetColumnSpan(this.ktbBuyerFullName, 2);
            this.ktbBuyerFullName.CueHint.CueHintText = "Наименование";
            this.ktbBuyerFullName.CueHint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbBuyerFullName.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbBuyerFullName.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbBuyerFullName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbBuyerFullName.Location = new System.Drawing.Point(3, 27);
            this.ktbBuyerFullName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ktbBuyerFullName.Name = "ktbBuyerFullName";
            this.ktbBuyerFullName.ReadOnly = true;
            this.ktbBuyerFullName.Size = new System.Drawing.Size(248, 28);
            this.ktbBuyerFullName.TabIndex = 1;
            // 
            // bsaBuyerSelect
            // 
            this.bsaBuyerSelect.Text = "...";
            this.bsaBuyerSelect.UniqueName = "9bc9a4246daa410b98bbc8dac73b701b";
            this.bsaBuyerSelect.Click += new System.EventHandler(this.bsaBuyerSelect_Click);
            // 
            // cbConsigneOrg
            // 
            this.tlpInfoRecipient.SetColumnSpan(this.cbConsigneOrg, 2);
            this.cbConsigneOrg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbConsigneOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConsigneOrg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbConsigneOrg.FormattingEnabled = true;
            this.cbConsigneOrg.Items.AddRange(new object[] {
            "ИП (Индивидуальный предприниматель)",
            "ООО (Организация)"});
            this.cbConsigneOrg.Location = new System.Drawing.Point(753, 27);
            this.cbConsigneOrg.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbConsigneOrg.Name = "cbConsigneOrg";
            this.cbConsigneOrg.Size = new System.Drawing.Size(240, 26);
            this.cbConsigneOrg.TabIndex = 47;
            this.cbConsigneOrg.SelectedIndexChanged += new System.EventHandler(this.cbTypeOrg_SelectedIndexChanged);
            // 
            // ktbConsigneFullName
            // 
            this.ktbConsigneFullName.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaConsigneSelect});
            this.tlpInfoRecipient.SetColumnSpan(this.ktbConsigneFullName, 2);
            this.ktbConsigneFullName.CueHint.CueHintText = "Наименование";
            this.ktbConsigneFullName.CueHint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbConsigneFullName.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbConsigneFullName.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbConsigneFullName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbConsigneFullName.Location = new System.Drawing.Point(499, 27);
            this.ktbConsigneFullName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ktbConsigneFullName.Name = "ktbConsigneFullName";
            this.ktbConsigneFullName.ReadOnly = true;
            this.ktbConsigneFullName.Size = new System.Drawing.Size(248, 28);
            this.ktbConsigneFullName.TabIndex = 9;
            // 
            // bsaConsigneSelect
            // 
            this.bsaConsigneSelect.Text = "...";
            this.bsaConsigneSelect.UniqueName = "de89af78f99d46a3af2322512862a007";
            this.bsaConsigneSelect.Click += new System.EventHandler(this.bsaConsigneSelect_Click);
            // 
            // tbBuyerINN
            // 
            this.tbBuyerINN.BackColor = System.Drawing.Color.White;
            this.tbBuyerINN.BorderColor = System.Drawing.Color.DarkGray;
            this.tbBuyerINN.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpInfoRecipient.SetColumnSpan(this.tbBuyerINN, 2);
            this.tbBuyerINN.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbBuyerINN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBuyerINN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbBuyerINN.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbBuyerINN.ForeColor = System.Drawing.Color.Black;
            this.tbBuyerINN.Location = new System.Drawing.Point(4, 57);
            this.tbBuyerINN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbBuyerINN.Name = "tbBuyerINN";
            this.tbBuyerINN.ReadOnly = false;
            this.tbBuyerINN.SelectionStart = 0;
            this.tbBuyerINN.Size = new System.Drawing.Size(246, 44);
            this.tbBuyerINN.TabIndex = 3;
            this.tbBuyerINN.TextInput = "";
            this.tbBuyerINN.TextPreview = "ИНН";
            this.tbBuyerINN.UseSystemPasswordChar = false;
            // 
            // tbBuyerKPP
            // 
            this.tbBuyerKPP.BackColor = System.Drawing.Color.White;
            this.tbBuyerKPP.BorderColor = System.Drawing.Color.DarkGray;
            this.tbBuyerKPP.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tbBuyerKPP.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbBuyerKPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBuyerKPP.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbBuyerKPP.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbBuyerKPP.ForeColor = System.Drawing.Color.Black;
            this.tbBuyerKPP.Location = new System.Drawing.Point(258, 57);
            this.tbBuyerKPP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbBuyerKPP.Name = "tbBuyerKPP";
            this.tbBuyerKPP.ReadOnly = false;
            this.tbBuyerKPP.SelectionStart = 0;
            this.tbBuyerKPP.Size = new System.Drawing.Size(113, 44);
            this.tbBuyerKPP.TabIndex = 4;
            this.tbBuyerKPP.TextInput = "";
            this.tbBuyerKPP.TextPreview = "КПП";
            this.tbBuyerKPP.UseSystemPasswordChar = false;
            // 
            // tbConsigneINN
            // 
            this.tbConsigneINN.BackColor = System.Drawing.Color.White;
            this.tbConsigneINN.BorderColor = System.Drawing.Color.DarkGray;
            this.tbConsigneINN.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpInfoRecipient.SetColumnSpan(this.tbConsigneINN, 2);
            this.tbConsigneINN.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbConsigneINN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbConsigneINN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbConsigneINN.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbConsigneINN.ForeColor = System.Drawing.Color.Black;
            this.tbConsigneINN.Location = new System.Drawing.Point(500, 57);
            this.tbConsigneINN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbConsigneINN.Name = "tbConsigneINN";
            this.tbConsigneINN.ReadOnly = false;
            this.tbConsigneINN.SelectionStart = 0;
            this.tbConsigneINN.Size = new System.Drawing.Size(246, 44);
            this.tbConsigneINN.TabIndex = 11;
            this.tbConsigneINN.TextInput = "";
            this.tbConsigneINN.TextPreview = "ИНН";
            this.tbConsigneINN.UseSystemPasswordChar = false;
            // 
            // tbConsigneKPP
            // 
            this.tbConsigneKPP.BackColor = System.Drawing.Color.White;
            this.tbConsigneKPP.BorderColor = System.Drawing.Color.DarkGray;
            this.tbConsigneKPP.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpInfoRecipient.SetColumnSpan(this.tbConsigneKPP, 2);
            this.tbConsigneKPP.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbConsigneKPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbConsigneKPP.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbConsigneKPP.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbConsigneKPP.ForeColor = System.Drawing.Color.Black;
            this.tbConsigneKPP.Location = new System.Drawing.Point(754, 57);
            this.tbConsigneKPP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbConsigneKPP.Name = "tbConsigneKPP";
            this.tbConsigneKPP.ReadOnly = false;
            this.tbConsigneKPP.SelectionStart = 0;
            this.tbConsigneKPP.Size = new System.Drawing.Size(238, 44);
            this.tbConsigneKPP.TabIndex = 12;
            this.tbConsigneKPP.TextInput = "";
            this.tbConsigneKPP.TextPreview = "КПП";
            this.tbConsigneKPP.UseSystemPasswordChar = false;
            // 
            // kpInfoGoods
            //
            this.kpInfoGoods.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kpInfoGoods.Controls.Add(this.tlpInfoGoods);
            this.kpInfoGoods.Flags = 65534;
            this.kpInfoGoods.ImageSmall = ((System.Drawing.Bitmap)(resources.GetObject("kpInfoGoods.ImageSmall")));
            this.kpInfoGoods.LastVisibleSet = true;
            this.kpInfoGoods.Margin = new System.Windows.Forms.Padding(4);
            this.kpInfoGoods.MinimumSize = new System.Drawing.Size(67, 62);
            this.kpInfoGoods.Name = "kpInfoGoods";
            this.kpInfoGoods.Size = new System.Drawing.Size(986, 449);
            this.kpInfoGoods.Text = "Товары и услуги";
            this.kpInfoGoods.ToolTipTitle = "Page ToolTip";
            this.kpInfoGoods.UniqueName = "00932a4f34aa4a989431aeecd557985b";
            // 
            // tlpInfoGoods
            // 
            this.tlpInfoGoods.ColumnCount = 3;
            this.tlpInfoGoods.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpInfoGoods.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpInfoGoods.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpInfoGoods.Controls.Add(this.lblTotalVat, 1, 3);
            this.tlpInfoGoods.Controls.Add(this.lblTotal, 2, 3);
            this.tlpInfoGoods.Controls.Add(this.lblTotalNotVat, 0, 3);
            this.tlpInfoGoods.Controls.Add(this.lblTotalNotVatText, 0, 2);
            this.tlpInfoGoods.Controls.Add(this.lblTotalVatText, 1, 2);
            this.tlpInfoGoods.Controls.Add(this.lblTotalText, 2, 2);
            this.tlpInfoGoods.Controls.Add(this.dgvGoods, 0, 1);
            this.tlpInfoGoods.Controls.Add(this.mdtbhSearchGood, 0, 0);
            this.tlpInfoGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInfoGoods.Location = new System.Drawing.Point(0, 0);
            this.tlpInfoGoods.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlpInfoGoods.Name = "tlpInfoGoods";
            this.tlpInfoGoods.RowCount = 4;
            this.tlpInfoGoods.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfoGoods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInfoGoods.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfoGoods.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfoGoods.Size = new System.Drawing.Size(986, 449);
            this.tlpInfoGoods.TabIndex = 0;
            // 
            // lblTotalVat
            // 
            this.lblTotalVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalVat.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotalVat.ForeColor = System.Drawing.Color.DimGray;
            this.lblTotalVat.Location = new System.Drawing.Point(328, 419);
            this.lblTotalVat.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalVat.Name = "lblTotalVat";
            this.lblTotalVat.Size = new System.Drawing.Size(328, 30);
            this.lblTotalVat.TabIndex = 14;
            this.lblTotalVat.Text = "0.00";
            this.lblTotalVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotal.Font = new System.Drawing.Font("Century Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Location = new System.Drawing.Point(656, 419);
            this.lblTotal.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(330, 30);
            this.lblTotal.TabIndex = 13;
            this.lblTotal.Text = "0.00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalNotVat
            // 
            this.lblTotalNotVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalNotVat.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotalNotVat.ForeColor = System.Drawing.Color.DimGray;
            this.lblTotalNotVat.Location = new System.Drawing.Point(0, 419);
            this.lblTotalNotVat.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalNotVat.Name = "lblTotalNotVat";
            this.lblTotalNotVat.Size = new System.Drawing.Size(328, 30);
            this.lblTotalNotVat.TabIndex = 12;
            this.lblTotalNotVat.Text = "0.00";
            this.lblTotalNotVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalNotVatText
            // 
            this.lblTotalNotVatText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalNotVatText.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotalNotVatText.ForeColor = System.Drawing.Color.DimGray;
            this.lblTotalNotVatText.Location = new System.Drawing.Point(0, 389);
            this.lblTotalNotVatText.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalNotVatText.Name = "lblTotalNotVatText";
            this.lblTotalNotVatText.Size = new System.Drawing.Size(328, 30);
            this.lblTotalNotVatText.TabIndex = 9;
            this.lblTotalNotVatText.Text = "Сумма без НДС:";
            this.lblTotalNotVatText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalVatText
            // 
            this.lblTotalVatText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalVatText.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotalVatText.ForeColor = System.Drawing.Color.DimGray;
            this.lblTotalVatText.Location = new System.Drawing.Point(328, 389);
            this.lblTotalVatText.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalVatText.Name = "lblTotalVatText";
            this.lblTotalVatText.Size = new System.Drawing.Size(328, 30);
            this.lblTotalVatText.TabIndex = 10;
            this.lblTotalVatText.Text = "Cумма НДС:";
            this.lblTotalVatText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalText
            // 
            this.lblTotalText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalText.Font = new System.Drawing.Font("Century Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotalText.ForeColor = System.Drawing.Color.Black;
            this.lblTotalText.Location = new System.Drawing.Point(656, 389);
            this.lblTotalText.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalText.Name = "lblTotalText";
            this.lblTotalText.Size = new System.Drawing.Size(330, 30);
            this.lblTotalText.TabIndex = 11;
            this.lblTotalText.Text = "Итого:";
            this.lblTotalText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvGoods
            // 
            this.dgvGoods.AllowUserToAddRows = false;
            this.dgvGoods.AllowUserToDeleteRows = false;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGoods.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodName,
            this.Quantity,
            this.Price,
            this.SumPrice});
            this.tlpInfoGoods.SetColumnSpan(this.dgvGoods, 3);
            this.dgvGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGoods.Location = new System.Drawing.Point(3, 29);
            this.dgvGoods.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvGoods.Name = "dgvGoods";
            this.dgvGoods.ReadOnly = true;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Century Gothic", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGoods.RowHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvGoods.RowHeadersWidth = 51;
            this.dgvGoods.RowTemplate.Height = 24;
            this.dgvGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGoods.Size = new System.Drawing.Size(980, 358);
            this.dgvGoods.TabIndex = 0;
            this.dgvGoods.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGoods_CellMouseDown);
            this.dgvGoods.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvGoods_DataError);
            // 
            // GoodName
            // 
            this.GoodName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.GoodName.DataPropertyName = "НаимТов";
            this.GoodName.HeaderText = "Товар";
            this.GoodName.MinimumWidth = 6;
            this.GoodName.Name = "GoodName";
            this.GoodName.ReadOnly = true;
            // 
            // Quantity
            // 
            this.Quantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Quantity.DataPropertyName = "КолТов";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Quantity.DefaultCellStyle = dataGridViewCellStyle23;
            this.Quantity.HeaderText = "Количество";
            this.Quantity.MinimumWidth = 6;
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            this.Quantity.Width = 117;
            // 
            // Price
            // 
            this.Price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Price.DataPropertyName = "ЦенаТов";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Price.DefaultCellStyle = dataGridViewCellStyle24;
            this.Price.HeaderText = "Цена";
            this.Price.MinimumWidth = 6;
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 75;
            // 
            // SumPrice
            // 
            this.SumPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.SumPrice.DataPropertyName = "СтТовУчНал";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SumPrice.DefaultCellStyle = dataGridViewCellStyle25;
            this.SumPrice.HeaderText = "Стоимость";
            this.SumPrice.MinimumWidth = 6;
            this.SumPrice.Name = "SumPrice";
            this.SumPrice.ReadOnly = true;
            this.SumPrice.Width = 114;
            // 
            // mdtbhSearchGood
            // 
            this.mdtbhSearchGood.BackColor = System.Drawing.Color.White;
            this.tlpInfoGoods.SetColumnSpan(this.mdtbhSearchGood, 3);
            this.mdtbhSearchGood.CueHint.CueHintText = "Поиск товара, по коду/имени/марке";
            this.mdtbhSearchGood.CueHint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhSearchGood.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.mdtbhSearchGood.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.mdtbhSearchGood.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhSearchGood.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhSearchGood.Font = new System.Drawing.Font("Arial", 11.25F);
            this.mdtbhSearchGood.ForeColor = System.Drawing.Color.Black;
            this.mdtbhSearchGood.Location = new System.Drawing.Point(0, 0);
            this.mdtbhSearchGood.Margin = new System.Windows.Forms.Padding(0);
            this.mdtbhSearchGood.Name = "mdtbhSearchGood";
            this.mdtbhSearchGood.Size = new System.Drawing.Size(986, 27);
            this.mdtbhSearchGood.TabIndex = 8;
            this.mdtbhSearchGood.TextChanged += new System.EventHandler(this.mdtbhSearchGood_TextChanged);
            // 
            // khgInfoDoc
            // 
            this.khgInfoDoc.AutoCollapseArrow = false;
            this.khgInfoDoc.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.bshgHideInfoDoc});
            this.tlpMain.SetColumnSpan(this.khgInfoDoc, 2);
            this.khgInfoDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgInfoDoc.HeaderVisibleSecondary = false;
            this.khgInfoDoc.Location = new System.Drawing.Point(0, 0);
            this.khgInfoDoc.Margin = new System.Windows.Forms.Padding(0);
            this.khgInfoDoc.Name = "khgInfoDoc";
            this.khgInfoDoc.PaletteMode = ((Krypton.Toolkit.PaletteMode)(-1));
            // 
            // khgInfoDoc.Panel
            // 
            this.khgInfoDoc.Panel.Controls.Add(this.tlpInfoDoc);
            this.khgInfoDoc.Size = new System.Drawing.Size(1159, 260);
            this.khgInfoDoc.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgInfoDoc.TabIndex = 10;
            this.khgInfoDoc.ValuesPrimary.Heading = "Документ";
            this.khgInfoDoc.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgInfoDoc.ValuesPrimary.Image")));
            // 
            // bshgHideInfoDoc
            // 
            this.bshgHideInfoDoc.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            this.bshgHideInfoDoc.UniqueName = "4f0528ea6edd41bdb46c9922673586a1";
            this.bshgHideInfoDoc.Click += new System.EventHandler(this.bshgHideInfoDoc_Click);
            // 
            // tlpInfoDoc
            // 
            this.tlpInfoDoc.BackColor = System.Drawing.Color.GhostWhite;
            this.tlpInfoDoc.ColumnCount = 4;
            this.tlpInfoDoc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpInfoDoc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpInfoDoc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpInfoDoc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpInfoDoc.Controls.Add(this.ktbContractIdentity, 0, 1);
            this.tlpInfoDoc.Controls.Add(this.kgbUPD, 0, 0);
            this.tlpInfoDoc.Controls.Add(this.kgbDocShipment, 1, 0);
            this.tlpInfoDoc.Controls.Add(this.kgbPayDoc, 2, 0);
            this.tlpInfoDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInfoDoc.Location = new System.Drawing.Point(0, 0);
            this.tlpInfoDoc.Margin = new System.Windows.Forms.Padding(0);
            this.tlpInfoDoc.Name = "tlpInfoDoc";
            this.tlpInfoDoc.RowCount = 3;
            this.tlpInfoDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tlpInfoDoc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfoDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInfoDoc.Size = new System.Drawing.Size(1157, 223);
            this.tlpInfoDoc.TabIndex = 0;
            // 
            // ktbContractIdentity
            // 
            this.ktbContractIdentity.BackColor = System.Drawing.Color.White;
            this.ktbContractIdentity.BorderColor = System.Drawing.Color.DarkGray;
            this.ktbContractIdentity.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpInfoDoc.SetColumnSpan(this.ktbContractIdentity, 2);
            this.ktbContractIdentity.Cursor = System.Windows.Forms.Cursors.Default;
            this.ktbContractIdentity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbContractIdentity.Font = new System.Drawing.Font("Verdana", 9F);
            this.ktbContractIdentity.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            this.ktbContractIdentity.ForeColor = System.Drawing.Color.Black;
            this.ktbContractIdentity.Location = new System.Drawing.Point(4, 164);
            this.ktbContractIdentity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ktbContractIdentity.Name = "ktbContractIdentity";
            this.ktbContractIdentity.ReadOnly = true;
            this.ktbContractIdentity.SelectionStart = 0;
            this.ktbContractIdentity.Size = new System.Drawing.Size(686, 44);
            this.ktbContractIdentity.TabIndex = 22;
            this.ktbContractIdentity.TextInput = "";
            this.ktbContractIdentity.TextPreview = "Идентификатор гос.контракта (20-25 символов)";
            this.ktbContractIdentity.UseSystemPasswordChar = false;
            // 
            // kgbUPD
            // 
            this.kgbUPD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbUPD.Location = new System.Drawing.Point(4, 4);
            this.kgbUPD.Margin = new System.Windows.Forms.Padding(4);
            this.kgbUPD.Name = "kgbUPD";
            // 
            // kgbUPD.Panel
            // 
            this.kgbUPD.Panel.Controls.Add(this.tableLayoutPanel2);
            this.kgbUPD.Size = new System.Drawing.Size(339, 156);
            this.kgbUPD.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kgbUPD.TabIndex = 8;
            this.kgbUPD.Values.Heading = "УПД";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.ktbDocNumber, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblStatusUPD, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.cbStatusUPD, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.dtpDateDoc, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(335, 128);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // ktbDocNumber
            // 
            this.ktbDocNumber.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaSelectOperation});
            this.ktbDocNumber.CueHint.CueHintText = "№";
            this.ktbDocNumber.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbDocNumber.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbDocNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDocNumber.Location = new System.Drawing.Point(3, 2);
            this.ktbDocNumber.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ktbDocNumber.Name = "ktbDocNumber";
            this.ktbDocNumber.Size = new System.Drawing.Size(329, 28);
            this.ktbDocNumber.TabIndex = 9;
            this.ktbDocNumber.WordWrap = false;
            // 
            // bsaSelectOperation
            // 
            this.bsaSelectOperation.Text = "...";
            this.bsaSelectOperation.UniqueName = "6fd5ea9d7a874388be01f2ccd1b27053";
            this.bsaSelectOperation.Click += new System.EventHandler(this.bsaSelectOperation_Click);
            // 
            // lblStatusUPD
            // 
            this.lblStatusUPD.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusUPD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatusUPD.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatusUPD.ForeColor = System.Drawing.Color.Black;
            this.lblStatusUPD.Location = new System.Drawing.Point(0, 58);
            this.lblStatusUPD.Margin = new System.Windows.Forms.Padding(0);
            this.lblStatusUPD.Name = "lblStatusUPD";
            this.lblStatusUPD.Size = new System.Drawing.Size(335, 28);
            this.lblStatusUPD.TabIndex = 0;
            this.lblStatusUPD.Text = "Тип (статус)";
            this.lblStatusUPD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbStatusUPD
            // 
            this.cbStatusUPD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbStatusUPD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatusUPD.FormattingEnabled = true;
            this.cbStatusUPD.Items.AddRange(new object[] {
            "1. Счёт-фактура + передаточный документ (акт)",
            "2. Передаточный документ (акт)",
            "3. Счёт-фактура"});
            this.cbStatusUPD.Location = new System.Drawing.Point(3, 88);
            this.cbStatusUPD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbStatusUPD.Name = "cbStatusUPD";
            this.cbStatusUPD.Size = new System.Drawing.Size(329, 24);
            this.cbStatusUPD.TabIndex = 8;
            this.cbStatusUPD.SelectionChangeCommitted += new System.EventHandler(this.cbStatusUPD_SelectionChangeCommitted);
        }

        #endregion
    }

}
