/*
 * Turns a bound function name into a Visibility for a WPF binding by looking up the current role's
 * hidden flag through the shared permission manager. Converting back is unsupported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PermissionManager.Converter
{
    public class FuncPermissionIsHideConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parses by name, so the binding may supply a string value such as
            // "CabinetSave".
            Enum.FunctionItemType funcName = (Enum.FunctionItemType)System.Enum.Parse(typeof(Enum.FunctionItemType), value.ToString());
            // A hidden function gives Collapsed, so the element takes no layout space; no role or
            // an unlisted function gives Visible.
            if (FuncPermissionManager.Instance.GetFuncPermissionIsHide(funcName))
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
