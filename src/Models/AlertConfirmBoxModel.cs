/*
 * Holds the state of an alert or confirm box (a status text, a titled list of errors, and
 * Visibility flags for the box and its Cancel and Confirm buttons) so a WPF view can bind to it.
 * Each setter ignores a value equal to the current one and otherwise stores it and raises
 * PropertyChanged with the property's name.
 */
namespace BloggerAutoPoster.Infrastructure.Models
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;

    public class AlertConfirmBoxModel : INotifyPropertyChanged
    {
        private string _currentState;
        private List<string> _errors;
        private string _errorTitle;
        private Visibility _isVisible;
        private Visibility _showCancel;
        private Visibility _showConfirm;

        public event PropertyChangedEventHandler PropertyChanged;

        public string CurrentState
        {
            get { return _currentState; }
            set
            {
                if (_currentState == value) return;
                _currentState = value;
                // The name passed must match the property name exactly, or bound views will not
                // refresh.
                notifyPropertyChanged("CurrentState");
            }
        }

        public List<string> Errors
        {
            get { return _errors; }
            set
            {
                // Compared by reference, so adding to or clearing the same list raises no event;
                // assign a new list to refresh the view.
                if (ReferenceEquals(_errors, value)) return;
                _errors = value;
                notifyPropertyChanged("Errors");
            }
        }

        public string ErrorTitle
        {
            get { return _errorTitle; }
            set
            {
                if (_errorTitle == value) return;
                _errorTitle = value;
                notifyPropertyChanged("ErrorTitle");
            }
        }

        public Visibility IsVisible
        {
            get { return _isVisible; }
            set
            {
                if (_isVisible == value) return;
                _isVisible = value;
                notifyPropertyChanged("IsVisible");
            }
        }

        public Visibility ShowCancel
        {
            get { return _showCancel; }
            set
            {
                if (_showCancel == value) return;
                _showCancel = value;
                notifyPropertyChanged("ShowCancel");
            }
        }

        public Visibility ShowConfirm
        {
            get { return _showConfirm; }
            set
            {
                if (_showConfirm == value) return;
                _showConfirm = value;
                notifyPropertyChanged("ShowConfirm");
            }
        }

        private void notifyPropertyChanged(string propertyName)
        {
            // Copying the delegate first keeps a subscriber that detaches after the null check
            // from causing a null call.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
