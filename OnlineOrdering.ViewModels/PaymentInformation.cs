/*
 * Holds one payment option as a bindable item: its label, tooltip, numeric code and flags for
 * enabled, selected and cash, each setter raising PropertyChanged with its own property name.
 */
using System.ComponentModel;

namespace OnlineOrdering.ViewModels
{
    /// <summary>
    /// Implements change notification itself instead of using a base class, so it can be bound on
    /// its own.
    /// </summary>
    public class PaymentInformation : INotifyPropertyChanged
    {
        private string _paymentDescription;
        public string PaymentDescription
        {
            get
            {
                return _paymentDescription;
            }
            set
            {
                _paymentDescription = value;
                RaisePropertyChanged("PaymentDescription");
            }
        }

        private string _tooltip;
        public string Tooltip
        {
            get
            {
                return _tooltip;
            }
            set
            {
                _tooltip = value;
                RaisePropertyChanged("Tooltip");
            }
        }

        private int _paymentCode;
        public int PaymentCode
        {
            get
            {
                return _paymentCode;
            }
            set
            {
                // Setters raise the event even when the new value equals the old one, so bound
                // views refresh on every assignment.
                _paymentCode = value;
                RaisePropertyChanged("PaymentCode");
            }
        }

        private bool _isEnabled;
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        private bool _isCash;
        public bool IsCash
        {
            get
            {
                return _isCash;
            }
            set
            {
                _isCash = value;
                RaisePropertyChanged("IsCash");
            }
        }

        # region notify of property changes

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached; with no subscribers the assignment
        /// simply stores the value.
        /// </summary>
        private void RaisePropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
