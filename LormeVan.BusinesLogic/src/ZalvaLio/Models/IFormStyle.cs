/*
 * Declares a settable flag saying whether a form should be reopened.
 */
using System.Windows.Forms;

namespace ZalvaLio.Models
{
    public interface IFormStyle
    {
        bool IsNeedToReopen { get; set; }
    }
}
