/*
 * Holds the app's shared note state: a list of notes, five colour categories and the note
 * currently open for editing, and raises property-change events when any of the three is replaced.
 * Only the notes are persisted. SaveData and LoadStorageData each build a JsonStorageProvider for
 * the same directory and file, and that provider calls back into Serialize or Deserialize. Call
 * LoadData once after construction; it falls back to a welcome note when nothing could be loaded.
 */
#region

using System.ComponentModel;
using System.Windows.Media;
using DarkNote.Model;
using DarkNote.Resources;
using DarkNote.Storage;
using DarkNote.Tools;
using Newtonsoft.Json;

#endregion

namespace DarkNote.Controller
{
    /// <summary>
    /// With opt-in serialization only members marked JsonProperty are written, so the JSON holds
    /// Notes alone. Categories and CurrentNote are never saved, and are rebuilt or reset on each
    /// run.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class MainController : INotifyPropertyChanged, IJsonStorageSerializable
    {
        private const string StorageName = "DataStore";
        private const string StorageFileName = "Notes";
        private SmartCollection<CategoryModel> _categories;

        /// <summary>
        /// Created here so the collection exists before LoadData or Deserialize adds to it;
        /// Deserialize fills this same instance rather than replacing it.
        /// </summary>
        private SmartCollection<NoteModel> _notes = new SmartCollection<NoteModel>();
        private NoteModel _currentNote;
        public SmartCollection<CategoryModel> Categories
        {
            get { return _categories; }
            set
            {
                _categories = value;
                NotifyPropertyChanged("Categories");
            }
        }

        [JsonProperty]
        public SmartCollection<NoteModel> Notes
        {
            get { return _notes; } 
            set
            {
                _notes = value;
                NotifyPropertyChanged("Notes");
            }
        }

        /// <summary>
        /// The note the editor page works on; the note view model reads it to make its working copy
        /// and sets it to null after save, cancel or delete.
        /// </summary>
        public NoteModel CurrentNote
        {
            get { return _currentNote; }
            set
            {
                _currentNote = value; 
                NotifyPropertyChanged("CurrentNote");
            }
        }

        /// <summary>
        /// Builds the five categories, named "1" to "5", each with two brushes; alpha 255 makes
        /// every brush fully opaque.
        /// </summary>
        public MainController()
        {
            Categories = new SmartCollection<CategoryModel>();
            Categories.Add(new CategoryModel
            {
                Name = "1",
                DarkBrush = new SolidColorBrush(Color.FromArgb(255, 116, 222, 222)),
                WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 72, 182, 182))
            });
            Categories.Add(new CategoryModel
            {
                Name = "2",
                DarkBrush = new SolidColorBrush(Color.FromArgb(255, 209, 209, 209)),
                WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 115, 115, 115))
            });
            Categories.Add(new CategoryModel
            {
                Name = "3",
                DarkBrush = new SolidColorBrush(Color.FromArgb(255, 252, 252, 175)),
                WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 211, 211, 21))
            });
            Categories.Add(new CategoryModel
            {
                Name = "4",
                DarkBrush = new SolidColorBrush(Color.FromArgb(255, 251, 135, 135)),
                WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 219, 101, 101))
            });
            Categories.Add(new CategoryModel
            {
                Name = "5",
                DarkBrush = new SolidColorBrush(Color.FromArgb(255, 227, 205, 167)),
                WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 222, 165, 62))
            });
        }

        /// <summary>
        /// LoadStorageData returns false when no saved file exists or reading or parsing failed, so
        /// a first run starts with one note. Categories[3] is the fourth entry, named "4".
        /// </summary>
        public void LoadData()
        {
            if (!LoadStorageData())
            {
                Notes.Add(new NoteModel
                              {
                                  Message = Labels.WelcomeNote,
                                  Date = System.DateTime.Now,
                                  Category = Categories[3]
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

        #region Data

        public bool SaveData()
        {
            var jsonStorageProvider = new JsonStorageProvider()
                                          {
                                              StorageName = StorageName,
                                              FileName = StorageFileName
                                          };

            return jsonStorageProvider.SaveData(this);
        }

        public bool LoadStorageData()
        {
            var jsonStorageProvider = new JsonStorageProvider()
            {
                StorageName = StorageName,
                FileName = StorageFileName
            };

            return jsonStorageProvider.LoadData(this);
           
        }

        public string Serialize()
        {
            return  JsonConvert.SerializeObject(this);
        }

        public void Deserialize(string serializedData)
        {
            // Parsing goes through a throwaway MainController, whose constructor builds its own
            // categories; only its Notes are used. Clearing and refilling the existing collection
            // keeps bindings to Notes attached, and AddRange raises one Reset after all notes are
            // in.
            var controller = JsonConvert.DeserializeObject<MainController>(serializedData);
            Notes.Clear();
            Notes.AddRange(controller.Notes);
        }

        #endregion
    }
}
