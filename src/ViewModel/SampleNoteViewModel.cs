/*
 * Supplies fixed sample data with the same Categories and Note properties as NoteViewModel, so
 * page bindings have something to show without the running app's controller. Both values are built
 * on first read and then cached. The note takes its category from the first entry of the sample
 * list.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Media;
using DarkNote.Model;
using DarkNote.Tools;

#endregion

namespace DarkNote.ViewModel
{
    /// <summary>
    /// This class is just for desgin purpose
    /// </summary>
    public class SampleNoteViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until the getter's first call, and every later read returns that same
        /// collection.
        /// </summary>
        private SmartCollection<CategoryModel> _categories;
        public SmartCollection<CategoryModel> Categories
        {
            get
            {
                // Null marks the list as not yet built; nothing resets it, so it is built at most
                // once per instance.
                if (_categories == null)
                {
                    _categories = new SmartCollection<CategoryModel>();
                    // The five entries reuse MainController's names and white brushes, but each
                    // dark brush has different channel values from the controller's, so the dark
                    // colours shown here differ from those at run time.
                    _categories.Add(new CategoryModel
                                        {
                                            Name = "1",
                                            DarkBrush = new SolidColorBrush(Color.FromArgb(255, 149, 255, 255)),
                                            WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 72, 182, 182))
                                        });
                    _categories.Add(new CategoryModel
                                        {
                                            Name = "2",
                                            DarkBrush = new SolidColorBrush(Color.FromArgb(255, 243, 243, 243)),
                                            WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 115, 115, 115))
                                        });
                    _categories.Add(new CategoryModel
                                        {
                                            Name = "3",
                                            DarkBrush = new SolidColorBrush(Color.FromArgb(255, 254, 254, 223)),
                                            WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 211, 211, 21))
                                        });
                    _categories.Add(new CategoryModel
                                        {
                                            Name = "4",
                                            DarkBrush = new SolidColorBrush(Color.FromArgb(255, 255, 213, 213)),
                                            WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 219, 101, 101))
                                        });
                    _categories.Add(new CategoryModel
                                        {
                                            Name = "5",
                                            DarkBrush = new SolidColorBrush(Color.FromArgb(255, 255, 231, 188)),
                                            WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 222, 165, 62))
                                        });
                }
                // Returned without copying, so changes made through it show on every later read.
                return _categories;
            }
        }

        /// <summary>
        /// Cached the same way as the category list; the note's text is a long placeholder
        /// paragraph.
        /// </summary>
        private NoteModel _note;

        /// <summary>
        /// Date is taken when the note is first read and keeps that value afterwards, because the
        /// note is cached.
        /// </summary>
        public NoteModel Note
        {
            get
            {
                // Reading Categories[0] here forces the category list to be built first if it was
                // not already, and gives the sample note category "1".
                return _note ??
                       (_note = new NoteModel
                                    {
                                        Message =
                                            "Lorem ipsum dolor sit amet, consetetur sadipscing elitr, sed diam nonumy eirmod tempor invidunt ut labore et dolore magna aliquyam erat, sed diam voluptua. At vero eos et accusam et justo duo dolores et ea rebum. Stet clita kasd gubergren, no sea takimata sanctus est Lorem ipsum dolor sit amet. Lorem ipsum dolor sit amet, consetetur sadipscing elitr, sed diam nonumy eirmod tempor invidunt ut labore et dolore magna aliquyam erat, sed diam voluptua. At vero eos et accusam et justo duo dolores et ea rebum. Stet clita kasd gubergren, no sea takimata sanctus est Lorem ipsum dolor sit amet.",
                                        Date = DateTime.Now,
                                        Category = Categories[0]
                                    });
            }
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
    }
}
