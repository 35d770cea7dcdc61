/*
 * Main list page of notes. Its view model reads the notes from the app's controller, and the page
 * passes the user's choice to the controller before navigating. Tapping a note or pressing New
 * Note both set MainController.CurrentNote before opening NotePage.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using DarkNote.ViewModel;
using DarkNote.Model;
using DarkNote.Tools;
using DarkNote.Controller;

namespace DarkNote.Pages
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Built during field initialization, before the constructor runs, so
        /// App.Instance.MainController must already be reachable when the page is created.
        /// </summary>
        private MainViewModel _viewModel = new MainViewModel();

        public MainPage()
        {
            InitializeComponent();

            LayoutRoot.DataContext = _viewModel;

            Loaded += new RoutedEventHandler(MainPageLoaded);
        }


        /// <summary>
        /// Buttons are found by position, so the order of the buttons declared in XAML must stay
        /// New Note, About, Review.
        /// </summary>
        void MainPageLoaded(object sender, RoutedEventArgs e)
        {
            (ApplicationBar.Buttons[0] as ApplicationBarIconButton).Text = DarkNote.Resources.Labels.MenuNewNote;
            (ApplicationBar.Buttons[1] as ApplicationBarIconButton).Text = DarkNote.Resources.Labels.MenuAbout;
            (ApplicationBar.Buttons[2] as ApplicationBarIconButton).Text = DarkNote.Resources.Labels.MenuReview;
        }
        void ListBoxTap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            ListBox list = sender as ListBox;
            if(null == list)
                return;

            // A tap that lands outside an item leaves SelectedItem null, and the handler does
            // nothing.
            NoteModel note = list.SelectedItem as NoteModel;
            if(null == note)
                return;

            // CurrentNote is stored before Navigate is called, so it is already in place when the
            // navigation starts.
            App.Instance.MainController.CurrentNote = note;
            NavigationService.Navigate(new Uri("/Pages/NotePage.xaml", UriKind.Relative));
        }

        void BtnNewNoteClick(object sender, EventArgs e)
        {
            // This throws if the controller has no categories. The new note is not added to Notes
            // here.
            App.Instance.MainController.CurrentNote = new NoteModel
                    {
                        Category = App.Instance.MainController.Categories[0],
                        Date = DateTime.Now
                    };
             NavigationService.Navigate(new Uri("/Pages/NotePage.xaml", UriKind.Relative));
        }

        void BtnRatingClick(object sender, EventArgs e)
        {
            // Opens the system store page where the user can rate the app.
            MarketplaceReviewTask task = new MarketplaceReviewTask();
            task.Show();
        }

        void BtnAboutClick(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/Pages/AboutPage.xaml", UriKind.Relative));
        }
    }
}
