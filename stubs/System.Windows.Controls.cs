// Stand-in for the phone's Silverlight controls (System.Windows.Controls): the panels, text,
// list and link elements that the app's pages declare, holding their values and raising the
// events that the user's input gives. Nothing is drawn: PhoneHost prints them as text.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace System.Windows.Controls
{
    /// <summary>
    /// The children of a panel; an added element gets the panel as its parent.
    /// </summary>
    public class UIElementCollection : Collection<FrameworkElement>
    {
        private readonly FrameworkElement _owner;

        internal UIElementCollection(FrameworkElement owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, FrameworkElement item)
        {
            item.Parent = _owner;
            base.InsertItem(index, item);
        }
    }

    public class Panel : FrameworkElement
    {
        public Panel()
        {
            Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; private set; }

        internal override IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return Children; }
        }
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class TextBox : FrameworkElement
    {
        public static readonly DependencyProperty TextProperty = new DependencyProperty("Text");

        private string _text = "";

        /// <summary>
        /// Never null, as on the phone: null is taken as the empty text.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; }
        }
    }

    public class ListBox : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty = new DependencyProperty("ItemsSource");

        public IEnumerable ItemsSource { get; set; }

        public DataTemplate ItemTemplate { get; set; }

        public object SelectedItem { get; set; }

        public event EventHandler<GestureEventArgs> Tap;

        internal IList<object> Items
        {
            get { return ItemsSource == null ? new List<object>() : ItemsSource.Cast<object>().ToList(); }
        }

        internal void OnTap()
        {
            if (Tap != null)
                Tap(this, new GestureEventArgs());
        }
    }

    public class HyperlinkButton : ButtonBase
    {
    }
}

namespace System.Windows.Controls.Primitives
{
    public abstract class ButtonBase : FrameworkElement
    {
        public event RoutedEventHandler Click;

        internal void OnClick()
        {
            if (Click != null)
                Click(this, new RoutedEventArgs());
        }
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs
    {
    }
}
