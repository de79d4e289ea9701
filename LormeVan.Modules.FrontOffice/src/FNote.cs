/*
 * Provides a modal dialog that asks for a note, reason or replacement name, according to an
 * ENoteType. The constructor sets captions and visible inputs for that type, then sizes and places
 * the form against the open "FShopStatic" form. Load restores the remembered notes into the combo
 * and builds quick-pick buttons from them. Apply turns the chosen or typed text into a result,
 * logging some types and setting Note. When the dialog closes with OK, Serializing saves the list
 * back. For ENoteType.Position, buttons toggle a multi-selection that is joined with '|'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using LormeVan.Resources;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.Modules.FrontOffice
{
	public partial class FNote : Form
	{
        /// <summary>
        /// Carries the incoming value and, after OK, the result; for Position it may hold several
        /// notes separated by '|'.
        /// </summary>
        public string Note { get; set; }

		private ENoteType eNoteType;
		private Form tempMain;
		/// <summary>
		/// Notes currently selected in Position mode; it is seeded from Note in Deserializing and
		/// toggled by btnNote_Click.
		/// </summary>
		private List<string> multiNote = new List<string>();

		#region Constructor

        public FNote(string Note, ENoteType eNoteType = ENoteType.Default)
		{
            this.Note = Note;
			this.eNoteType = eNoteType;

			// The size and position code below reads this form's Height, Width and Location.
			tempMain = Application.OpenForms["FShopStatic"];

			// Must run before the switch below, which changes the controls it creates.
			InitializeComponent();

			mkMain.KeyboardFont = ConvertString.GetFont(CurrentSettings_v2.KeyboardFont);

			switch (eNoteType)
			{
				case ENoteType.Discount:
					lblCaption.Text = "Причина изменения цены/скидки";
					lblNote.Text = Lang.Причина;
					break;

				case ENoteType.DeletePosition:
					lblCaption.Text = Lang.ПричинаУдаленияПозиции;
					lblNote.Text = Lang.Причина;

					// Unless the setting allows typing, the reason can only come from the buttons
					// or the combo, so the entry panel is hidden and row 1 is collapsed.
					if (!Configuration_v2.GetBool("ManualEditNoteDeletePosition", false))
					{
						btnKeyboard.Visible = false;
						pFreeNote.Visible = false;
						tlpMain.RowStyles[1].Height = 0;
					}
					break;

				case ENoteType.PollClient:
					lblCaption.Text = Lang.PollClient;
					lblNote.Text = Lang.Ответ;
					break;

				case ENoteType.Position:
					lblCaption.Text = Lang.ПримечаниеКПозиции;
					lblNote.Text = Lang.Примечание;
					break;

				case ENoteType.ChangeText:
					lblCaption.Text = Lang.НазваниеТовара;
					lblNote.Text = Lang.Название + ":";
					// Shows the current name on the disabled strip between the scroll buttons.
					btnEmpty.Text = this.Note;
					break;

				case ENoteType.Default:
					// A non-blank mask setting swaps the plain text box for the masked one in the
					// same spot.
					mtbNote.Visible = !string.IsNullOrWhiteSpace(CurrentSettings_v2.NoteMask);
					tbNote.Visible = string.IsNullOrWhiteSpace(CurrentSettings_v2.NoteMask);

					mtbNote.Mask = CurrentSettings_v2.NoteMask;
					break;
			}

			StartPosition = FormStartPosition.Manual;

			// Example: with a host 768 high, the form becomes 744 high, right-aligned to the host
			// and 24 below its top; otherwise it is 705 high, 8 pixels in from the host's right
			// edge and 55 down.
			if (CurrentSettings_v2.WindowStateShop)
			{
				Height = tempMain.Height - 24;
				Location = new Point(tempMain.Location.X + tempMain.Width - Width, tempMain.Location.Y + 24);
			}
			else
			{
				Height = tempMain.Height - 63;
				Location = new Point(tempMain.Location.X + tempMain.Width - Width - 8, tempMain.Location.Y + 51 + 4);
			}

			mkMain.Visible = false;
			// With row 4 at 0 percent, row 3 takes all of the percentage space.
			tlpMain.RowStyles[4].Height = 0;
		} //- FNote()

		#endregion


		#region Serialize-Deserialize

		/// <summary>
		/// Adds the current entry to the combo's list and stores the list and the last note under a
		/// key chosen by note type.
		/// </summary>
		private void Serializing()
		{
			try
			{
				SerializationData sData = new SerializationData
				{
					FormNote = new FormNote()
				};

				if (cbNote.DataSource == null)
					cbNote.DataSource = new List<string>();

				// The new text is appended only if it is non-blank and not already listed, so each
				// close adds at most one entry.
				string newText = mtbNote.Visible ? mtbNote.Text : tbNote.Text.Trim(' ', '\n', '\r');
				if (((List<string>)cbNote.DataSource).IndexOf(newText) == -1 && !string.IsNullOrWhiteSpace(newText))
					((List<string>)cbNote.DataSource).Add(newText);

				// This is the combo's own list object, so the saved list includes the entry just
				// added.
				sData.FormNote.ListNotes = (List<string>)cbNote.DataSource;
                sData.FormNote.LastNote = cbNote.Text;

				// Per-type keys join Name and the type, for example "FNoteDiscount". Other types
				// use the plain Name, stored per machine in Shop mode and in the common store
				// otherwise.
				switch (eNoteType)
				{
					case ENoteType.DeletePosition:
					case ENoteType.Discount:
					case ENoteType.ChangeText:
						Serializing_v2.Save($"{Name}{eNoteType}", sData, false);
						break;

					case ENoteType.PollClient:
						Serializing_v2.SaveCommon($"{Name}{eNoteType}", sData);
						break;

					default:
						if (CurrentSettings_v2.FrontMode == (int)EFrontMode.Shop)
							Serializing_v2.Save(Name, sData, false);
						else
							Serializing_v2.SaveCommon(Name, sData);
						break;
				}
			}
			catch(Exception ex)
            {
				// Errors are logged and swallowed, so closing continues.
				AppLogs.MessageLog(ex, $"Method [{nameof(FNote)}.{nameof(Serializing)}]");
            }
		} //- Serializing()

		/// <summary>
		/// Reads back what Serializing stored, using the same keys. Returning early leaves the
		/// combo without a DataSource, which the Load handler replaces with an empty list.
		/// </summary>
		private void Deserializing()
		{
			try
			{
				SerializationData sData;

				switch (eNoteType)
				{
					case ENoteType.Discount:
					case ENoteType.ChangeText:
						if (!Serializing_v2.Load($"{Name}{eNoteType}", out sData))
							return;
						break;

					case ENoteType.DeletePosition:
						// A configured list such as "A;B" overrides the saved notes with
						// ["A","B"]; a blank value or "NotConf" falls back to the saved data.
						string deletePositionNotes = Configuration_v2.Get("DeletePositionNotes", 0);
						if (!string.IsNullOrWhiteSpace(deletePositionNotes) && !deletePositionNotes.Equals("NotConf"))
						{
							sData = new SerializationData() { FormNote = new FormNote() { ListNotes = new List<string>() } };
							sData.FormNote.ListNotes.AddRange(deletePositionNotes.Split(';'));
						}
						else if (!Serializing_v2.Load($"{Name}{eNoteType}", out sData))
							return;
						break;

					// Tries the common store first, then the per-machine entry under the plain
					// Name.
					case ENoteType.PollClient:
						if (!Serializing_v2.LoadCommon($"{Name}{eNoteType}", out sData))
							if (!Serializing_v2.Load(Name, out sData))
								return;
						break;

					default:
						if (CurrentSettings_v2.FrontMode == (int)EFrontMode.Shop)
						{
							if (!Serializing_v2.Load(Name, out sData))
								return;
						}
						else
						{
							if (!Serializing_v2.LoadCommon(Name, out sData))
								if (!Serializing_v2.Load(Name, out sData))
									return;
						}
						break;
				}

				cbNote.DataSource = sData.FormNote.ListNotes;
				// Example: Note "a|b" gives multiNote [a,b] and the combo shows "a". Split always
				// yields at least one item, so this path returns before LastNote is applied.
				if (eNoteType == ENoteType.Position && !string.IsNullOrWhiteSpace(Note))
				{
					multiNote.AddRange(Note.Split('|'));
					if (multiNote.Count > 0)
					{
						cbNote.Text = multiNote[0];
						return;
					}
				}

				// An incoming Note takes priority over the last saved note.
				cbNote.Text = string.IsNullOrWhiteSpace(Note) ? sData.FormNote.LastNote : Note;
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, $"Method [{nameof(FNote)}.{nameof(Deserializing)}]");
			}
		} //- Deserializing()

		#endregion


		#region Form

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			// F9 and F11 act as OK, and Escape cancels the dialog.
			if (e.KeyCode == Keys.F9 || e.KeyCode == Keys.F11)
			{
				Apply();
				return;
			}
			if (e.KeyCode == Keys.Escape)
				DialogResult = DialogResult.Cancel;
		} //- OnKeyDown()

		private void btnOK_Click(object sender, EventArgs e)
		{
			Apply();
		} //- btnOK_Click()

		private void Apply()
		{
			// Cancels early only when the text box and combo are blank and the masked box is shown
			// but incomplete.
			if (string.IsNullOrWhiteSpace(tbNote.Text) && string.IsNullOrWhiteSpace(cbNote.Text) && mtbNote.Visible && !mtbNote.MaskCompleted)
			{
				DialogResult = DialogResult.Cancel;
				return;
			}

			string note = string.Empty;

			// When the plain box is in use, or the entry panel is hidden, typed text wins and the
			// combo text is the fallback; otherwise the masked text wins.
			if (tbNote.Visible || !pFreeNote.Visible)
				note = string.IsNullOrWhiteSpace(tbNote.Text) ? cbNote.Text : tbNote.Text.Trim(' ', '\n', '\r');
			else //- pFreeNote.Visible 
			{
				if (mtbNote.Visible)
					note = string.IsNullOrWhiteSpace(mtbNote.Text) ? cbNote.Text : mtbNote.Text.Trim(' ', '\n', '\r');
			}

			switch (eNoteType)
			{
				case ENoteType.DeletePosition:
					// A delete reason is required; a blank one cancels instead.
					if (string.IsNullOrWhiteSpace(note))
					{
						DialogResult = DialogResult.Cancel;
						return;
					}
					// The logging cases record the note but leave Note unchanged.
					ApplicationLog.Add(Lang.ПричинаУдаленияПозицииИзЧека0, note);
					break;

				case ENoteType.Discount:
					ApplicationLog.Add(Lang.ПричинаИзмененияСкидкиИлиЦены0, note);
					break;

				case ENoteType.PollClient:
					ApplicationLog.Add(Lang.ОпросКлиентаИЕгоОтвет0, note);
					break;

				case ENoteType.ChangeText:
					// A blank text box is filled with the combo choice, and the text box value
					// becomes Note.
					if (string.IsNullOrWhiteSpace(tbNote.Text))
						tbNote.Text = note;
					Note = tbNote.Text;
					break;

				case ENoteType.Position:
					// Example: with [a,b] selected and "c" typed, Note becomes "a|b|c"; with
					// nothing selected, the single note is used.
					if (multiNote.Count > 0)
					{
						if (!string.IsNullOrWhiteSpace(tbNote.Text))
							multiNote.Add(tbNote.Text);
						Note = string.Join("|", multiNote);
					}
					else
						Note = note;
					break;

				default:
					Note = note;
					break;
			}

			// Setting DialogResult closes the modal form, and FormClosing then saves.
			DialogResult = DialogResult.OK;
		} //- Apply()

		#endregion


		#region AddButton

        /// <summary>
        /// Creates a 110×56 quick-pick button. Its Tag holds a bool selection flag, which only
        /// Position mode uses.
        /// </summary>
        private void AddButton(string text)
		{
			ButtonNotFocus btn = new ButtonNotFocus()
			{
				FlatStyle = System.Windows.Forms.FlatStyle.Flat
                , BackColor = System.Drawing.Color.Silver
                , Font = new System.Drawing.Font("Century Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))
                , ForeColor = System.Drawing.Color.Black
				, Margin = new System.Windows.Forms.Padding(0)
                , Width = 110
                , Height = 56
				, Text = text
				, Tag = false
				, Cursor = System.Windows.Forms.Cursors.Hand,
			};

			if (eNoteType == ENoteType.Position)
			{
				// FirstOrDefault returns null when the text is not selected, which gives false.
				btn.Tag = !string.IsNullOrWhiteSpace(multiNote.FirstOrDefault(s => s == text));
				btn.BackColor = ((bool)btn.Tag) ? Color.YellowGreen : Color.Silver;
			}

			btn.FlatAppearance.BorderSize = 1;
			btn.FlatAppearance.BorderColor = System.Drawing.Color.White;

			btn.Click += new System.EventHandler(this.btnNote_Click);

			flpMain.Controls.Add(btn);
		} //- AddButton()

		#endregion


		#region Events

		/// <summary>
		/// Loads the saved notes and adds one button per note, up to NoteCountButtons; -1 means no
		/// limit. For example, a limit of 5 with 8 notes gives 5 buttons.
		/// </summary>
		private void FSelectObject_Load(object sender, EventArgs e)
		{
			Deserializing();

			if (cbNote.DataSource == null)
				cbNote.DataSource = new List<string>();

			List<string> ListNotes = (List<string>)cbNote.DataSource;

			int numButton = 0;
			foreach (string row in ListNotes)
			{
				if (CurrentSettings_v2.NoteCountButtons != -1 && CurrentSettings_v2.NoteCountButtons <= numButton)
					break;

				AddButton(row);
				numButton++;
			}

			tbNote.Select();
		} //- FSelectObject_Load()

		private void FNote_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saving happens only on OK, so Cancel or Escape leaves the stored list as it was.
			if (DialogResult == DialogResult.OK)
				Serializing();
		} //- FNote_FormClosing()

		/// <summary>
		/// Copies the committed combo choice into whichever entry box is visible.
		/// </summary>
		private void cbNote_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (tbNote.Visible)
				tbNote.Text = cbNote.Text;
			else
			{
				if (mtbNote.Visible)
					mtbNote.Text = cbNote.Text;
			}
		} //- cbNote_SelectionChangeCommitted()

		#endregion


		#region Buttons

		private void btnNote_Click(object sender, EventArgs e)
		{
			Button btn = (Button)sender;
			cbNote.Text = btn.Text;

			// Outside Position mode, a click picks the note and applies it at once.
			if (eNoteType != ENoteType.Position)
				Apply();
			else
			{
				string findItem = multiNote.FirstOrDefault(s => s == btn.Text);

				// In Position mode, a click toggles the flag, the colour and the membership; the
				// findItem checks keep multiNote free of duplicates.
				if ((bool)btn.Tag)
				{
					btn.BackColor = Color.Silver;
					if (!string.IsNullOrWhiteSpace(findItem))
						multiNote.Remove(findItem);
				}
				else
				{
					btn.BackColor = Color.YellowGreen;
					if (string.IsNullOrWhiteSpace(findItem))
						multiNote.Add(btn.Text);
				}

				btn.Tag = !(bool)btn.Tag;
			}
		} //- btnNote_Click()

		private void btnScrollDown_Click(object sender, EventArgs e)
		{
			// Scrolls by one button height; AutoScrollPosition takes a positive offset.
			var p = flpMain.VerticalScroll.Value + 56;
			flpMain.AutoScrollPosition = new Point(0, p);
		} //- btnScrollDown_Click()

		private void btnScrollUp_Click(object sender, EventArgs e)
		{
            var p = flpMain.VerticalScroll.Value - 56;
            flpMain.AutoScrollPosition = new Point(0, p);
		} //- btnScrollUp_Click()

		/// <summary>
		/// Showing the keyboard gives row 4 its 50 percent share and widens the form to the host's
		/// width, or to the host's width minus 16 at 8 in. Hiding it restores the 444-wide,
		/// right-aligned placement used by the constructor.
		/// </summary>
		private void btnKeyboard_Click(object sender, EventArgs e)
		{
			if (mkMain.Visible)
			{
				mkMain.Visible = false;
				tlpMain.RowStyles[4].Height = 0;

				if (CurrentSettings_v2.WindowStateShop)
				{
					Height = tempMain.Height - 24;
					Width = 444;

					Location = new Point(tempMain.Location.X + tempMain.Width - Width, tempMain.Location.Y + 24);
				}
				else
				{
					Height = tempMain.Height - 63;
					Width = 444;

					Location = new Point(tempMain.Location.X + tempMain.Width - Width - 8, tempMain.Location.Y + 51 + 4);
				}
			}
			else
			{
				mkMain.Visible = true;
				tlpMain.RowStyles[4].Height = 50F;

				if (CurrentSettings_v2.WindowStateShop)
				{
					Height = tempMain.Height - 24;
					Width = tempMain.Width;

					Location = new Point(tempMain.Location.X, tempMain.Location.Y + 24);
				}
				else
				{
					Height = tempMain.Height - 63;
					Width = tempMain.Width - 16;

					Location = new Point(tempMain.Location.X + 8, tempMain.Location.Y + 51 + 4);
				}
			}
		} //- btnKeyboard_Click()

		#endregion
	} //- class FNote
} //- namespace LormeVan.Modules.FrontOffice
