using System;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;

namespace DarkNote.Model
{
    /// <summary>
    /// A note with its text, the time of its last change and its colour category. Every setter
    /// raises a change for its own property name. Only Message, Date and the category's Name are
    /// written to JSON; brushes never are, as categories are rebuilt in code on every start.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class NoteModel : INotifyPropertyChanged
    {
        private String _message;
        [JsonProperty]
        public String Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
                NotifyPropertyChanged("Message");
            }
        }

        private DateTime _date;
        [JsonProperty]
        public DateTime Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
                NotifyPropertyChanged("Date");
            }
        }

        private CategoryModel _category;
        public CategoryModel Category
        {
            get
            {
                return _category;
            }
            set
            {
                _category = value;
                NotifyPropertyChanged("Category");
            }
        }

        /// <summary>
        /// The category is stored by its name; on load the name picks the controller's own
        /// instance, so a loaded note shares its category object with the controller's list.
        /// </summary>
        [JsonProperty("Category")]
        private String CategoryName
        {
            get
            {
                return Category == null ? null : Category.Name;
            }
            set
            {
                Category = App.Instance.MainController.Categories.FirstOrDefault(c => c.Name == value);
            }
        }

        /// <summary>
        /// A new note with the same values; the category is the same instance, not a copy.
        /// </summary>
        public NoteModel Clone()
        {
            var note = new NoteModel();
            note.Update(this);
            return note;
        }

        /// <summary>
        /// Copies the values of the given note onto this one.
        /// </summary>
        public void Update(NoteModel note)
        {
            Message = note.Message;
            Date = note.Date;
            Category = note.Category;
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
