/*
 * Checks the rules beneath the jobs: the JSON provider's failure paths and size, SmartCollection's
 * batched notifications, MainViewModel's change forwarding, the theme check and the design-time
 * data. The storage tests point a JsonStorageProvider at the same file that PhoneTestBase deletes
 * before each test.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Text;
using System.Windows;
using DarkNote.Controller;
using DarkNote.Model;
using DarkNote.Resources;
using DarkNote.Storage;
using DarkNote.Tools;
using DarkNote.ViewModel;
using Xunit;

namespace DarkNote.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests : PhoneTestBase
    {
        /// <summary>
        /// Takes part in storage without any JSON serialization, so the provider has nothing to
        /// read or write for it.
        /// </summary>
        private class PlainData : IStorageSerializable
        {
        }

        private static JsonStorageProvider NotesProvider()
        {
            // StorageName and FileName resolve to DataStore/Notes, the NotesFile that the base
            // class deletes and the first test writes by hand.
            return new JsonStorageProvider { StorageName = "DataStore", FileName = "Notes" };
        }

        [Fact]
        public void NonJsonFileFailsTheLoadAndTheStartShowsTheWelcomeNote()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                store.CreateDirectory("DataStore");
                // Eight bytes of plain text, so the file exists but does not parse as JSON.
                using (var stream = store.CreateFile(NotesFile))
                    stream.Write(Encoding.UTF8.GetBytes("not json"), 0, 8);
            }
            var provider = NotesProvider();

            // A failed load returns false and records the cause in Error, and starting the app
            // over the same file still falls back to the welcome note.
            Assert.False(provider.LoadData(new MainController()));
            Assert.NotNull(provider.Error);

            Start();
            Assert.Equal(Labels.WelcomeNote, Assert.Single(Controller.Notes).Message);
        }

        [Fact]
        public void StorageSizeIsMinusOneWithoutFileAndTheFileLengthAfterSave()
        {
            Start();
            var provider = NotesProvider();

            // Start alone writes no file, so the size is -1; after a save it is the UTF-8 byte
            // count of the controller's serialized text.
            Assert.Equal(-1, provider.StorageSize(Controller));
            Assert.True(provider.SaveData(Controller));
            Assert.Equal(Encoding.UTF8.GetByteCount(Controller.Serialize()), provider.StorageSize(Controller));
        }

        [Fact]
        public void TypeWithoutJsonSerializationIsRefused()
        {
            var provider = NotesProvider();

            // Save, load and size all refuse the type, giving false, false and -1.
            Assert.False(provider.SaveData(new PlainData()));
            Assert.False(provider.LoadData(new PlainData()));
            Assert.Equal(-1, provider.StorageSize(new PlainData()));
        }

        [Fact]
        public void SmartCollectionRaisesOneResetForBulkChangesAndNoneWhileSuspended()
        {
            var collection = new SmartCollection<int> { 1 };
            var actions = new List<NotifyCollectionChangedAction>();
            collection.CollectionChanged += (sender, e) => actions.Add(e.Action);

            // Adding two items raises one Reset rather than two Add events.
            collection.AddRange(new[] { 2, 3 });
            Assert.Equal(new[] { NotifyCollectionChangedAction.Reset }, actions);
            Assert.Equal(new[] { 1, 2, 3 }, collection);

            actions.Clear();
            // Update replaces the whole contents, here 1, 2, 3 with 5, 4, again under a single
            // Reset.
            collection.Update(new[] { 5, 4 });
            Assert.Equal(new[] { NotifyCollectionChangedAction.Reset }, actions);
            Assert.Equal(new[] { 5, 4 }, collection);

            actions.Clear();
            // While suspended, neither Add nor Remove raises any event.
            collection.SuspendCollectionChangeNotification();
            collection.Add(6);
            collection.Remove(5);
            Assert.Empty(actions);
        }

        [Fact]
        public void MainViewModelRaisesNotesWhenTheControllerNotesChange()
        {
            Start();
            var viewModel = new MainViewModel();
            var changes = new List<string>();
            viewModel.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);

            // A change to the controller's list reaches the view model as exactly one "Notes"
            // property change.
            Controller.Notes.Add(new NoteModel());

            Assert.Equal(new[] { "Notes" }, changes);
        }

        [Fact]
        public void IsWhiteBackgroundFollowsTheThemeResource()
        {
            Start();
            Assert.False(App.IsWhiteBackground);

            Application.Current.Resources["PhoneLightThemeVisibility"] = Visibility.Visible;
            Assert.True(App.IsWhiteBackground);
        }

        [Fact]
        public void DesignTimeNotesUseTheirOwnCategories()
        {
            // The design-time view model holds seven notes, each tied to a category from its own
            // list.
            var sample = new SampleViewModel();
            Assert.Equal(7, sample.Notes.Count);
            Assert.All(sample.Notes, note => Assert.Contains(note.Category, sample.Categories));

            var sampleNote = new SampleNoteViewModel();
            Assert.Contains(sampleNote.Note.Category, sampleNote.Categories);
        }
    }
}
