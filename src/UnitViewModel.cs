/*
 * Holds one unit entry, a sign and a display name, and raises PropertyChanged so that bound
 * controls update. Both setters raise the notification on every assignment, even when the value is
 * unchanged, because the call sits outside the equality check.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace SimpleConverterFree
{
    public class UnitViewModel : INotifyPropertyChanged
    {
        #region unitSign
        private string _unitSign;
        public string UnitSign
        {
            get
            {
                return _unitSign;
            }
            set
            {
                if (value != _unitSign)
                {
                    _unitSign = value;
                }
                NotifyPropertyChanged("UnitSign");

            }
        }
        #endregion unitSign

        #region unitName
        private string _unitName;
        public string UnitName
        {
            get
            {
                return _unitName;
            }
            set
            {
                if (value != _unitName)
                {
                    _unitName = value;
                }
                NotifyPropertyChanged("UnitName");
            }
        }
        #endregion unitName

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName)
        {
            // Copying the delegate to a local means the null check and the call use the same
            // delegate, even if a subscriber detaches in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

}
