/*
 * Gives the note page a working copy of the controller's current note, then applies, drops or
 * deletes it, clearing the current note afterwards. Notes and Categories are passed straight
 * through from the controller.
 */
#region

using System;
using System.ComponentModel;
using DarkNote.Controller;
using DarkNote.Model;
using DarkNote.Tools;

#endregion

namespace DarkNote.ViewModel
{
    public class NoteViewModel : INotifyPropertyChanged
    {
        #region Constructors

        public NoteViewModel()
        {
        }

        #endregion

        private NoteModel _note;

        public NoteModel SelectedNote
        {
            get { return App.Instance.MainController.CurrentNote; }
            private set { App.Instance.MainController.CurrentNote = value; }
        }

        /// <summary>
        /// Note Property
        /// </summary>
        public NoteModel Note
        {
            // Cloned on first read, so CurrentNote must be set before the page reads Note; later
            // edits go to the clone only.
            get { return _note ?? (_note = SelectedNote.Clone()); }
        }

        public SmartCollection<NoteModel> Notes
        {
            get { return App.Instance.MainController.Notes; }
        }

        public SmartCollection<CategoryModel> Categories
        {
            get { return App.Instance.MainController.Categories; }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        public void Save()
        {
            // Hands the edited copy to the stored note's Update, then stamps both with the same
            // time. If the stored note is not yet in Notes, the copy is added in its place.
            SelectedNote.Update(Note);
            Note.Date = SelectedNote.Date = DateTime.Now; //Activity
            if (!Notes.Contains(SelectedNote))
            {
                Notes.Add(Note);
            }

            SelectedNote = null;
        }

        public void Cancel()
        {
            _note = null;
            SelectedNote = null;
        }

        public void Delete()
        {
            // The Contains check covers a note that was never saved, for which there is nothing to
            // remove.
            if (Notes.Contains(SelectedNote))
            {
                Notes.Remove(SelectedNote);
            }
            SelectedNote = null;
        }
    }
}
