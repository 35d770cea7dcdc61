// Stand-in for the phone's Silverlight runtime (System.Windows): the application object, the
// element tree with its inherited DataContext, and the theme resource that the app reads. No
// renderer, layout or XAML parser: PhoneHost prints the elements as text.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using Microsoft.Phone.Controls;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
            Resources = new ResourceDictionary();
            ApplicationLifetimeObjects = new ArrayList();
            // The phone's theme resources; this stand-in runs in the dark theme.
            Resources["PhoneLightThemeVisibility"] = Visibility.Collapsed;
        }

        public static Application Current { get; private set; }

        public ResourceDictionary Resources { get; private set; }

        public IList ApplicationLifetimeObjects { get; private set; }

        public UIElement RootVisual { get; set; }

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// The frame the app created; the phone navigates it to the start page.
        /// </summary>
        internal PhoneApplicationFrame HostFrame { get; set; }

        internal bool OnUnhandledException(Exception exception)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(exception);
            if (UnhandledException != null)
                UnhandledException(this, args);
            return args.Handled;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exception)
        {
            ExceptionObject = exception;
        }

        public Exception ExceptionObject { get; private set; }

        public bool Handled { get; set; }
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class DependencyProperty
    {
        internal DependencyProperty(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The CLR property of the element that bindings read and write.
        /// </summary>
        internal string Name { get; private set; }
    }

    public abstract class UIElement
    {
    }

    /// <summary>
    /// An element of the tree: it inherits its parent's DataContext, and its bindings read their
    /// paths again whenever that context changes.
    /// </summary>
    public class FrameworkElement : UIElement
    {
        private readonly Dictionary<DependencyProperty, BindingExpression> _bindings =
            new Dictionary<DependencyProperty, BindingExpression>();
        private object _dataContext;

        public FrameworkElement Parent { get; internal set; }

        public object DataContext
        {
            get { return _dataContext ?? (Parent == null ? null : Parent.DataContext); }
            set
            {
                _dataContext = value;
                UpdateTargets();
            }
        }

        public event RoutedEventHandler Loaded;

        public BindingExpression SetBinding(DependencyProperty property, Binding binding)
        {
            var expression = new BindingExpression(this, property, binding);
            _bindings[property] = expression;
            expression.UpdateTarget();
            return expression;
        }

        public BindingExpression GetBindingExpression(DependencyProperty property)
        {
            BindingExpression expression;
            return _bindings.TryGetValue(property, out expression) ? expression : null;
        }

        internal virtual IEnumerable<FrameworkElement> LogicalChildren
        {
            get { yield break; }
        }

        internal void OnLoaded()
        {
            if (Loaded != null)
                Loaded(this, new RoutedEventArgs());
        }

        private void UpdateTargets()
        {
            foreach (var expression in _bindings.Values)
                expression.UpdateTarget();
            foreach (var child in LogicalChildren)
                child.UpdateTargets();
        }
    }

    /// <summary>
    /// The item template of a list: the binding paths it shows for each item.
    /// </summary>
    public class DataTemplate
    {
        public DataTemplate(params string[] paths)
        {
            Paths = paths;
        }

        internal string[] Paths { get; private set; }
    }
}
