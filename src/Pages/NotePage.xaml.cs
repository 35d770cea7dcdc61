/*
 * Edits one note through a NoteViewModel bound to the page layout, which works on a copy of the
 * controller's current note. Accept pushes pending text into the copy, saves it and goes back.
 * Cancel discards the copy. Delete removes the stored note. Send composes an e-mail from the copy
 * without saving it.
 */
#region

using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DarkNote.Converters;
using DarkNote.Model;
using DarkNote.Resources;
using DarkNote.ViewModel;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;

#endregion

namespace DarkNote.Pages
{
    public partial class NotePage : PhoneApplicationPage
    {
        private readonly NoteViewModel _viewModel = new NoteViewModel();

        public NotePage()
        {
            InitializeComponent();

            // Set the data context of the LayoutRoot grid to the ViewModel
            LayoutRoot.DataContext = _viewModel;
            Loaded += NotePageLoaded;
        }

        /// <summary>
        /// The four application bar buttons are looked up by index, so their XAML order must be
        /// accept, cancel, send mail, delete.
        /// </summary>
        private void NotePageLoaded(object sender, RoutedEventArgs e)
        {
            ((ApplicationBarIconButton)ApplicationBar.Buttons[0]).Text = Labels.MenuAccept;
            ((ApplicationBarIconButton)ApplicationBar.Buttons[1]).Text = Labels.MenuCancel;
            ((ApplicationBarIconButton)ApplicationBar.Buttons[2]).Text = Labels.MenuSendMail;
            ((ApplicationBarIconButton)ApplicationBar.Buttons[3]).Text = Labels.MenuDelete;
        }

        private void ListBoxTap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            var listBox = sender as ListBox;
            if (listBox == null) return;
            var category = listBox.SelectedItem as CategoryModel;
            if (category == null) return;

            // Sets the category on the working copy only; it reaches the stored note only when
            // Save runs.
            _viewModel.Note.Category = category;
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            // Forces the text currently in TxtMessage into Note.Message, so an edit the binding
            // has not yet committed is saved too.
            var expression = TxtMessage.GetBindingExpression(TextBox.TextProperty);
            if (expression != null) expression.UpdateSource();
            _viewModel.Save();
            NavigationService.GoBack();
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            _viewModel.Cancel();
            NavigationService.GoBack();
        }

        private void BtnSendClick(object sender, EventArgs e)
        {
            var expression = TxtMessage.GetBindingExpression(TextBox.TextProperty);
            if (expression != null) expression.UpdateSource();
            // The subject takes at most the first 40 characters of the message: a 100-character
            // note gives 40, and a 12-character note gives all 12. The body gets the title, the
            // web address, the full message and the date as text formatted for the current UI
            // culture.
            var task = new EmailComposeTask
            {
                Subject =
                    string.Format(Labels.MailSubject, Labels.AppTitle,
                                  _viewModel.Note.Message.Substring(0,
                                                                    _viewModel.Note.Message.Length > 40
                                                                        ? 40
                                                                        : _viewModel.Note.Message.Length)),
                Body =
                    string.Format(Labels.MailBody, Labels.AppTitle, "http://www." + Labels.AppLink,
                                  _viewModel.Note.Message,
                                  new DateToTextConverter().Convert(_viewModel.Note.Date, typeof (string), null,
                                                                    Thread.CurrentThread.CurrentUICulture))
            };
            task.Show();
        }

        private void BtnDeleteClick(object sender, EventArgs e)
        {
            _viewModel.Delete();
            NavigationService.GoBack();
        }
    }
}
