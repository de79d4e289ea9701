/*
 * Base for bindable objects that raises PropertyChanged so WPF bindings reread a property, either
 * after a guarded field write or on request.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ReportEditor_v2
{
    public abstract class NotifyBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Equal values return false and raise no event, so a binding that writes back the same
            // value causes no extra notification.
            if (Equals(field, value))
                return false;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }

        protected void Raise([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
