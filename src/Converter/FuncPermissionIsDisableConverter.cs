/*
 * Turns a bound function name into the current role's enabled flag for a WPF binding: true means
 * usable, and false means disabled, no role loaded or function unlisted. Converting back is
 * unsupported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace PermissionManager.Converter
{
    public class FuncPermissionIsDisableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Enum.FunctionItemType funcName = (Enum.FunctionItemType)System.Enum.Parse(typeof(Enum.FunctionItemType), value.ToString());
            return FuncPermissionManager.Instance.GetFuncPermissionIsDisable(funcName);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
