/*
 * Holds one function's hidden and enabled flags inside a role, filled from the permission JSON;
 * each setter raises PropertyChanged under its property's name. Flags left out of an entry stay
 * false, and a missing FunctionName stays at the enum's zero value, CabinetSave.
 */
using GalaSoft.MvvmLight;
using PermissionManager.Enum;

namespace PermissionManager.Model
{
    public class FunctionItem : ViewModelBase
    {
        private FunctionItemType _functionName { get; set; }
        public FunctionItemType FunctionName
        {
            get { return this._functionName; }
            set
            {
                this._functionName = value;
                this.RaisePropertyChanged("FunctionName");
            }
        }

        private bool _isHidden { get; set; }

        public bool IsHidden
        {
            get { return this._isHidden; }
            set
            {
                this._isHidden = value;
                this.RaisePropertyChanged("IsHidden");
            }
        }
        private bool _isEnabled { get; set; }

        public bool IsEnabled
        {
            get { return this._isEnabled; }
            set
            {
                this._isEnabled = value;
                this.RaisePropertyChanged("IsEnabled");
            }
        }
    }
}
