// Stand-in for the partial class that the phone SDK's XAML build generates from NotePage.xaml:
// it builds the elements that the XAML declares, with their bindings and handlers.

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Phone.Shell;

namespace DarkNote.Pages
{
    public partial class NotePage
    {
        internal Grid LayoutRoot;
        internal TextBox TxtMessage;

        public void InitializeComponent()
        {
            TxtMessage = new TextBox();
            TxtMessage.SetBinding(TextBox.TextProperty, new Binding("Note.Message") { Mode = BindingMode.TwoWay });

            var categories = new ListBox { ItemTemplate = new DataTemplate("DarkBrush") };
            categories.SetBinding(ListBox.ItemsSourceProperty, new Binding("Categories"));
            categories.Tap += ListBoxTap;

            LayoutRoot = new Grid
                             {
                                 Children =
                                     {
                                         new StackPanel { Children = { new TextBlock() } },
                                         TxtMessage,
                                         categories
                                     }
                             };
            Content = LayoutRoot;

            var save = new ApplicationBarIconButton { Text = "accept" };
            save.Click += BtnSaveClick;
            var cancel = new ApplicationBarIconButton { Text = "cancel" };
            cancel.Click += BtnCancelClick;
            var send = new ApplicationBarIconButton { Text = "mail" };
            send.Click += BtnSendClick;
            var delete = new ApplicationBarIconButton { Text = "delete" };
            delete.Click += BtnDeleteClick;
            ApplicationBar = new ApplicationBar { Buttons = { save, cancel, send, delete } };
        }
    }
}
