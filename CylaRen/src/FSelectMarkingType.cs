/*
 * Lets the user pick one EDO setting from a list showing each item's TypeMark_S value, and exposes
 * the choice in selectedMarking once the dialog returns OK. Double-clicking an item and the OK
 * button run the same handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CylaRen
{
    /// <summary>
    /// Выбор настройки ЭДО (типа маркировки), когда для объекта их несколько
    /// </summary>
    public class FSelectMarkingType : Form
    {
        /// <summary>
        /// Выбранная настройка
        /// </summary>
        public EdoSetings selectedMarking;

        private readonly ListBox lbMarking = new ListBox();

        public FSelectMarkingType(List<EdoSetings> edoSetings)
        {
            Text = "Выбор типа маркировки";
            Size = new Size(420, 300);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;

            lbMarking.Dock = DockStyle.Fill;
            lbMarking.DisplayMember = "TypeMark_S";
            lbMarking.DataSource = edoSetings;
            lbMarking.DoubleClick += btnOK_Click;

            Panel pBottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button btnOK = new Button { Text = "OK", Location = new Point(220, 6), Size = new Size(85, 28) };
            Button btnCancel = new Button { Text = "Отмена", Location = new Point(311, 6), Size = new Size(85, 28), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            pBottom.Controls.AddRange(new Control[] { btnOK, btnCancel });

            // The list is added before the bottom panel because WinForms docks controls from the
            // end of the collection, so the panel takes the bottom edge first and the list fills
            // what is left.
            Controls.Add(lbMarking);
            Controls.Add(pBottom);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no item selected the handler returns without setting DialogResult, so the
            // dialog stays open and selectedMarking is null.
            selectedMarking = lbMarking.SelectedItem as EdoSetings;
            if (selectedMarking == null)
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
