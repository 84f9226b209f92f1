using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace gallelia.SystemCenter.WebViewControl
{
    /// <summary>
    /// Implements IValueConverter to return TrueValue or FalseValue depending on some boolean value. 
    /// </summary>
    /// <code><![CDATA[
    /// <ResourceDictionary xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation" xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml" xmlns:vc="clr-namespace:gallelia.SystemCenter.WebViewControl">
    /// <vc:BoolToHeightConverter x:Key="BoolToHeightConverter" FalseValue="0" TrueValue="30"/>
    /// </ResourceDictionary>
    /// ]]></code>
    public class BoolToValueConverter<T> : IValueConverter
    {
        /// <summary>
        /// Set from XAML as attribute text; in the control FalseValue is 0 and TrueValue is 30,
        /// giving a collapsed or 30-high toolbar row.
        /// </summary>
        public T FalseValue { get; set; }
        public T TrueValue { get; set; }
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // A null binding value counts as false, so the toolbar height falls back to FalseValue
            // (0 in the control) instead of throwing on the cast below.
            if (value == null)
                return FalseValue;
            else
            return (bool)value ? TrueValue : FalseValue;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // Only a value equal to TrueValue maps back to true; null and any other value,
            // including FalseValue, map to false.
            return value != null ? value.Equals(TrueValue) : false;
        }
    }

    /// <summary>
    /// The converter used for the display height of objects
    /// </summary>
    public class BoolToHeightConverter : BoolToValueConverter<double>
    {

    }
}
