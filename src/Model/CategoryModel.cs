/*
 * Holds one note category: a name and two brushes, one for each phone theme. Brush picks between
 * them by reading App.IsWhiteBackground, and each setter raises PropertyChanged under its own
 * property name so bound views refresh.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using Newtonsoft.Json;

namespace DarkNote.Model
{
    public class CategoryModel : INotifyPropertyChanged
    {
        private String _name;
        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                // The event is raised on every set, even when the new value equals the old one.
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        private Brush _whiteBrush;
        public Brush WhiteBrush
        {
            get
            {
                return _whiteBrush;
            }
            set
            {
                _whiteBrush = value;
                NotifyPropertyChanged("WhiteBrush");
            }
        }

        private Brush _darkBrush;
        public Brush DarkBrush
        {
            get
            {
                return _darkBrush;
            }
            set
            {
                _darkBrush = value;
                NotifyPropertyChanged("DarkBrush");
            }
        }

        /// <summary>
        /// The list binds to this property. It returns WhiteBrush in the light theme and DarkBrush
        /// in the dark one. Setting either brush raises only its own name, not "Brush".
        /// </summary>
        public Brush Brush
        {
            get
            {
                // Each read asks the theme resource again, so the result follows the theme in
                // effect at the moment of reading.
                return App.IsWhiteBackground ? WhiteBrush : DarkBrush;
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName)
        {
            // With no subscribers the event is null, and raising it without this check would
            // throw.
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
