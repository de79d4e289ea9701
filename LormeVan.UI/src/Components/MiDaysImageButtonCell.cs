/*
 * Button cell that draws its owning column's image centred over the normal button. While the
 * pointer is over the cell, the grid shows the column's cursor. Both properties read straight from
 * the owning column, so the cell keeps no state of its own and must belong to a
 * MiDaysImageButtonColumn.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
  public class MiDaysImageButtonCell : DataGridViewButtonCell
  {
    public Image ButtonImage
    {
      get
      {
        return ((MiDaysImageButtonColumn)OwningColumn).ButtonImage;
      }
    }

    public Cursor Cursor
    {
      get
      {
        return ((MiDaysImageButtonColumn)OwningColumn).Cursor;
      }
    }

    protected override void Paint(Graphics graphics, Rectangle clipBounds,
      Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
      object value, object formattedValue, string errorText,
      DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
      DataGridViewPaintParts paintParts)
    {
      base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue,
        errorText, cellStyle, advancedBorderStyle, paintParts);

      if (ButtonImage != null)
      {
        // Example: a 100x30 cell at X=10 with a 16x16 image draws at X=10+42=52, Y offset 7. An
        // image larger than the cell gets a negative offset and spills past its edges.
        int imageX = cellBounds.X + ((cellBounds.Width - ButtonImage.Width) / 2);
        int imageY = cellBounds.Y + ((cellBounds.Height - ButtonImage.Height) / 2);
        graphics.DrawImage(ButtonImage, new Point(imageX, imageY));
      }
    }

    protected override void OnMouseEnter(int rowIndex)
    {
      DataGridView grid = DataGridView;
      // A wait cursor is left in place so the cell does not replace a busy indicator.
      if (grid != null && grid.Cursor != Cursors.WaitCursor)
      {
        grid.Cursor = Cursor;
      }

      base.OnMouseEnter(rowIndex);
    }

    protected override void OnMouseLeave(int rowIndex)
    {
      DataGridView grid = DataGridView;
      // The cursor is reset only if the grid still shows this cell's cursor, so any cursor set
      // elsewhere in the meantime is kept.
      if (grid != null && grid.Cursor == Cursor)
      {
        grid.Cursor = Cursors.Default;
      }
      base.OnMouseLeave(rowIndex);
    }
  }
}
