/*
 * Holds one service's names, file paths, port and parsed settings. Only Status and Port raise
 * PropertyChanged, so a bound view refreshes for those two; it misses changes to the other
 * properties.
 */
using System.ComponentModel;

namespace NortaVio.Models
{
    public class ServiceModel : INotifyPropertyChanged
    {
        private string status;
        private int port;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; set; }
        public string PrintName { get; set; }
        public string Description { get; set; }

        public string Status
        {
            get => status;
            set
            {
                status = value;
                // The event is raised on every assignment, even when the value is unchanged.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Status)));
            }
        }

        public string PathConfig { get; set; }
        public string PathExe { get; set; }

        public int Port
        {
            get => port;
            set
            {
                port = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Port)));
            }
        }

        public ServiceOptions ServiceOptions { get; set; }
    }
}
