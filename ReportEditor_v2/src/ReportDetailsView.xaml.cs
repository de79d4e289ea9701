/*
 * Code-behind for the report details panel: the three buttons forward to the language editors of
 * the view model held in DataContext.
 */
using System.Windows;
using System.Windows.Controls;

namespace ReportEditor_v2
{
    public partial class ReportDetailsView : System.Windows.Controls.UserControl
    {
        public ReportDetailsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when DataContext is not a ReportDetailsViewModel, and the click handlers then do
        /// nothing.
        /// </summary>
        private ReportDetailsViewModel Vm => DataContext as ReportDetailsViewModel;

        private void EditNameLang_Click(object sender, RoutedEventArgs e) => Vm?.EditNameLanguages();
        private void EditDescriptionLang_Click(object sender, RoutedEventArgs e) => Vm?.EditDescriptionLanguages();
        private void EditGroupLang_Click(object sender, RoutedEventArgs e) => Vm?.EditGroupLanguages();
    }
}
