/*
 * Holds one row of good code, name and excise value with a check flag, and implements
 * INotifyPropertyChanged for binding.
 */
namespace CylaRen
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class CheckExcise : INotifyPropertyChanged
    {
        public bool IsCheck { get; set; }

        public string RowNumber { get; set; } = string.Empty;

        public string GoodCode { get; set; } = string.Empty;

        public string GoodName { get; set; } = string.Empty;

        public string Excise { get; set; } = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the calling member's name from CallerMemberName; nothing
        /// happens when there are no subscribers.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
