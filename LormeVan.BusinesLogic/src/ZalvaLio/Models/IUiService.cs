/*
 * Abstracts showing a Windows Forms form modally and returning its DialogResult.
 */
using System.Windows.Forms;

namespace ZalvaLio.Models
{
    public interface IUiService
    {
        DialogResult ShowDialog(Form form);
    }
}
