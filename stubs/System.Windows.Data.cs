// Stand-in for the phone's Silverlight data binding (System.Windows.Data): plain property paths
// read against the element's DataContext, written back on UpdateSource for TwoWay bindings.

using System;
using System.Globalization;

namespace System.Windows.Data
{
    public enum BindingMode
    {
        OneWay,
        TwoWay
    }

    public class Binding
    {
        public Binding(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public BindingMode Mode { get; set; }

        /// <summary>
        /// Reads a dotted path such as "Category.Brush"; null when a step is null.
        /// </summary>
        internal static object Resolve(object source, string path)
        {
            foreach (var name in path.Split('.'))
            {
                if (source == null)
                    return null;
                source = source.GetType().GetProperty(name).GetValue(source, null);
            }
            return source;
        }
    }

    public class BindingExpression
    {
        private readonly FrameworkElement _target;
        private readonly DependencyProperty _property;

        internal BindingExpression(FrameworkElement target, DependencyProperty property, Binding binding)
        {
            _target = target;
            _property = property;
            ParentBinding = binding;
        }

        public Binding ParentBinding { get; private set; }

        /// <summary>
        /// Writes the target's current value back to the source path.
        /// </summary>
        public void UpdateSource()
        {
            if (ParentBinding.Mode != BindingMode.TwoWay)
                return;
            var path = ParentBinding.Path;
            var last = path.LastIndexOf('.');
            var source = last < 0 ? _target.DataContext : Binding.Resolve(_target.DataContext, path.Substring(0, last));
            if (source == null)
                return;
            var value = _target.GetType().GetProperty(_property.Name).GetValue(_target, null);
            source.GetType().GetProperty(path.Substring(last + 1)).SetValue(source, value, null);
        }

        internal void UpdateTarget()
        {
            var value = Binding.Resolve(_target.DataContext, ParentBinding.Path);
            _target.GetType().GetProperty(_property.Name).SetValue(_target, value, null);
        }
    }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}
