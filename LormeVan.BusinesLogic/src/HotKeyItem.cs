/*
 * Holds one observable hot-key binding: an ID, an action, its display name and the key value. Each
 * setter raises PropertyChanged only when the value differs, and stores null as a default ("" or
 * "None").
 */
using LormeVan.Resources;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LormeVan.BusinesLogic
{
    public class HotKeyItem : INotifyPropertyChanged
    {
        public int ID
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;
                OnPropertyChanged(nameof(ID));
            }
        }
        private int id;

        public string Action
        {
            get => action;
            set
            {
                if (action == value) return;
                action = value ?? string.Empty;
                OnPropertyChanged(nameof(Action));
            }
        }
        private string action = string.Empty;

        /// <summary>
        /// ActionName is not serialized, so after deserialization it stays empty until it is set
        /// again.
        /// </summary>
        [JsonIgnore]
        public string ActionName
        {
            get => actionName;
            set
            {
                if (actionName == value) return;
                actionName = value ?? string.Empty;
                OnPropertyChanged(nameof(ActionName));
            }
        }
        private string actionName = string.Empty;

        public string Value
        {
            get => this.value;
            set
            {
                if (this.value == value) return;
                // Null becomes "None", which GoodHotKeyHelper.IsEmpty treats as no key assigned.
                this.value = value ?? "None";
                OnPropertyChanged(nameof(Value));
            }
        }
        private string value = "None";

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// The copy starts with no PropertyChanged subscribers, so edits to it do not notify
        /// listeners of the original.
        /// </summary>
        public HotKeyItem Clone()
        {
            return new HotKeyItem
            {
                ID = ID,
                Action = Action,
                ActionName = ActionName,
                Value = Value
            };
        }
    }
}
