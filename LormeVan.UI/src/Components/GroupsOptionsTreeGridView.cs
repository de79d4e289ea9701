/*
 * Tree grid that raises HeaderContextMenu on right-button presses in the column header row and
 * ignores header clicks and double-clicks.
 */
using System.Windows.Forms;
using Krypton.Toolkit.Suite.Extended.TreeGridView;

namespace LormeVan.UI.Components
{
	public class GroupsOptionsTreeGridView : KryptonTreeGridView
	{
		public event DataGridViewCellMouseEventHandler HeaderContextMenu;

		protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
		{
			// Row index -1 is the header row. Presses there never reach base handling, so left
			// presses on the header do nothing.
			if (e.RowIndex == -1)
			{
				if (e.Button == MouseButtons.Right)
					HeaderContextMenu?.Invoke(this, e);
			}
			else
                base.OnCellMouseDown(e);
		}

        /// <summary>
        /// These overrides are empty so the base grid does nothing on header clicks.
        /// </summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {

        }
        protected override void OnColumnHeaderMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {

        }
      
    }
}
