/*
 * Debounces typing in a search box: it records the text, waits half a second and reports whether
 * typing continued.
 */
using LormeVan.BusinesLogic;
using Krypton.Toolkit;
using System;
using System.Windows.Forms;
using LormeVan.Resources;
using LormeVan.UI.Components;
using System.Threading.Tasks;

namespace LormeVan.UI
{
    public partial class FDictionary : TeltaRexForm
    {
        #region Private Methods

        /// <summary>
        /// Ожидание окончания изменения текста в поиске товара
        /// </summary>
        /// <param name="sender"></param>
        private async Task<bool> FindTimeout(object sender)
        {
            string textBefore = (sender as KryptonTextBox).Text;
            // Awaiting yields to the UI thread, so keystrokes typed during the wait reach the text
            // box before the comparison.
            await Task.Delay(500);
            // True means the text changed meanwhile, for example "ab" became "abc", so this call's
            // text is stale.
            return (textBefore != (sender as KryptonTextBox).Text);
        }

        #endregion
    }
}
