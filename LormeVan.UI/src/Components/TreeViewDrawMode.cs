/*
 * A tree view that paints node text itself, so the selected node keeps its highlight colours even
 * when the tree lacks focus. Other nodes use their own colours or the tree's.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
  /// <summary>
  /// Дерево с отрисовкой текста узлов (выделенный узел остаётся подсвеченным без фокуса)
  /// </summary>
  public class TreeViewDrawMode : TreeView
  {
    public TreeViewDrawMode()
    {
      DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
      HideSelection = false;
    }

    protected override void OnDrawNode(DrawTreeNodeEventArgs e)
    {
      // Nothing is painted for a missing node or empty bounds.
      if (e.Node == null || e.Bounds.IsEmpty)
      {
        return;
      }
      bool selected = (e.State & TreeNodeStates.Selected) != 0;
      Font font = e.Node.NodeFont ?? Font;
      // An empty node colour means unset, so the tree's colour is used.
      Color back = selected ? SystemColors.Highlight : (e.Node.BackColor.IsEmpty ? BackColor : e.Node.BackColor);
      Color fore = selected ? SystemColors.HighlightText : (e.Node.ForeColor.IsEmpty ? ForeColor : e.Node.ForeColor);
      using (SolidBrush brush = new SolidBrush(back))
      {
        e.Graphics.FillRectangle(brush, e.Bounds);
      }
      TextRenderer.DrawText(e.Graphics, e.Node.Text, font, e.Bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
      base.OnDrawNode(e);
    }
  }
}
