/*
 * Pairs a role kind with its function permission items, read from the permission JSON; each setter
 * raises PropertyChanged under its property's name.
 */
using GalaSoft.MvvmLight;
using PermissionManager.Enum;
using System.Collections.Generic;

namespace PermissionManager.Model
{
    public class Role : ViewModelBase
    {
        private RoleType _roleName { get; set; }
        public RoleType RoleName
        {
            get { return this._roleName; }
            set
            {
                this._roleName = value;
                this.RaisePropertyChanged("RoleName");
            }
        }

        private List<FunctionItem> _functions { get; set; }
        public List<FunctionItem> Functions
        {
            get { return this._functions; }
            set
            {
                this._functions = value;
                this.RaisePropertyChanged("Functions");
            }
        }

        public Role()
        {
            // Starts with an empty list, so a role lacking a Functions entry is iterated as having
            // no functions instead of throwing.
            this.Functions = new List<FunctionItem>();
        }
    }
}
