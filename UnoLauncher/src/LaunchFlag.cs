/*
 * Holds one selectable launch option for data binding: an immutable argument, title and
 * description, plus a selection flag. Changing the selection raises PropertyChanged so the window
 * can rebuild its preview.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace UnoLauncher
{
    public sealed class LaunchFlag : INotifyPropertyChanged
    {
        private bool _isSelected;

        public LaunchFlag(string argument, string title, string description)
        {
            Argument = argument;
            Title = title;
            Description = description;
        }

        /// <summary>Аргумент командной строки без слэша: StartRDP, PriceChecker...</summary>
        public string Argument { get; }

        public string Title { get; }

        public string Description { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Skips notification when the value is unchanged, so redundant binding writes
                // cause no preview refresh.
                if (_isSelected == value)
                    return;

                _isSelected = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the property name, here IsSelected, which the window's handler
        /// compares against.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
