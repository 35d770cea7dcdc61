// Stand-in for the partial class that the phone SDK's XAML build generates from MainPage.xaml:
// it builds the elements that the XAML declares, with their bindings and handlers.

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Phone.Shell;

namespace DarkNote.Pages
{
    public partial class MainPage
    {
        internal Grid LayoutRoot;

        public void InitializeComponent()
        {
            var notes = new ListBox { ItemTemplate = new DataTemplate("Category.Brush", "Message") };
            notes.SetBinding(ListBox.ItemsSourceProperty, new Binding("Notes"));
            notes.Tap += ListBoxTap;

            LayoutRoot = new Grid
                             {
                                 Children =
                                     {
                                         new StackPanel { Children = { new TextBlock { Text = "DarkNote" } } },
                                         notes
                                     }
                             };
            Content = LayoutRoot;

            var newNote = new ApplicationBarIconButton { Text = "new" };
            newNote.Click += BtnNewNoteClick;
            var about = new ApplicationBarIconButton { Text = "about" };
            about.Click += BtnAboutClick;
            var rating = new ApplicationBarIconButton { Text = "review" };
            rating.Click += BtnRatingClick;
            ApplicationBar = new ApplicationBar { Buttons = { newNote, about, rating } };
        }
    }
}
