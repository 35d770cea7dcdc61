/*
 * Exposes the controller's note collection to the main page. It re-raises each change to that
 * collection as a change of Notes, so anything bound to Notes reads it again.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using DarkNote.Controller;
using DarkNote.Tools;
using DarkNote.Model;

namespace DarkNote.ViewModel
{
    public class MainViewModel : INotifyPropertyChanged
    {
        public SmartCollection<NoteModel> Notes
        {
            get
            {
                // Nothing is cached here; each read goes back to the controller.
                return App.Instance.MainController.Notes;
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        
        #region Constructors

        public MainViewModel()
        {
            // The handler is attached once, when the view model is built. It is never detached, so
            // the collection keeps a reference to this view model.
            App.Instance.MainController.Notes.CollectionChanged += new NotifyCollectionChangedEventHandler(NotesCollectionChanged);
        }

        void NotesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // An add, a remove or a reset all raise the same "Notes" notification, without details
            // of what changed.
            NotifyPropertyChanged("Notes");
        }

        #endregion Constructors
    }
}
