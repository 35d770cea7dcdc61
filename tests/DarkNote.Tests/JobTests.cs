/*
 * Drives the app end to end: Start launches a new App through PhoneHost over an empty store, Do
 * feeds it typed commands, and each test checks the controller's notes, the printed screen or the
 * captured output. Numbers in commands count from 1 while Notes and Categories index from 0, so
 * "tap 3" on the note page picks Categories[2]. On the note page "button 1" saves, "button 2"
 * cancels, "button 3" mails and "button 4" deletes.
 */
using System;
using System.Linq;
using System.Threading;
using DarkNote.Controller;
using DarkNote.Converters;
using DarkNote.Resources;
using Xunit;

namespace DarkNote.Tests
{
    /// <summary>
    /// One test a job, run through the app as the phone starts it and the user drives it.
    /// </summary>
    public class JobTests : PhoneTestBase
    {
        [Fact]
        public void StartShowsTheWelcomeNoteAndTheMenu()
        {
            Start();

            // The base class empties the store, so a first start creates exactly this one note.
            var note = Assert.Single(Controller.Notes);
            Assert.Equal(Labels.WelcomeNote, note.Message);
            // The welcome note's category is named "4", the fourth in the list, which
            // CancelLeavesTheNoteAsItWas checks as Categories[3].
            Assert.Equal("4", note.Category.Name);
            Assert.Contains(string.Format("[1 {0}]  [2 {1}]  [3 {2}]", Labels.MenuNewNote, Labels.MenuAbout, Labels.MenuReview),
                            Phone.Screen());
        }

        [Fact]
        public void NewNoteIsAddedWithTheTappedCategory()
        {
            Start();

            // New note, its text, the third category, then save, which returns to the main page.
            Do("button 1", "type Buy milk", "tap 3", "button 1");

            Assert.Equal(2, Controller.Notes.Count);
            var note = Controller.Notes[1];
            Assert.Equal("Buy milk", note.Message);
            Assert.Same(Controller.Categories[2], note.Category);
            Assert.Contains("== MainPage ==", Phone.Screen());
        }

        [Fact]
        public void EditChangesTheSameNote()
        {
            Start();
            var note = Controller.Notes[0];
            // An old date lets the last check show that saving stamps the note with a newer date.
            note.Date = new DateTime(2000, 1, 1);

            // The first "tap 1" opens the only note and the second picks the first category.
            Do("tap 1", "type Changed", "tap 1", "button 1");

            Assert.Same(note, Assert.Single(Controller.Notes));
            Assert.Equal("Changed", note.Message);
            Assert.Same(Controller.Categories[0], note.Category);
            Assert.True(note.Date > new DateTime(2000, 1, 1));

            // Leaving the app and coming back to the same instance keeps the note being edited.
            Do("tap 1", "type Switched", "switch", "button 1");
            // Still the same instance and still one note: the edit page outlives the switch, and
            // saving updates the note instead of adding a copy.
            Assert.Same(note, Assert.Single(Controller.Notes));
            Assert.Equal("Switched", note.Message);
        }

        [Fact]
        public void CancelLeavesTheNoteAsItWas()
        {
            Start();
            var note = Controller.Notes[0];

            // Cancelling after changing both the text and the category must leave the message and
            // Categories[3] untouched.
            Do("tap 1", "type Changed", "tap 1", "button 2");

            Assert.Same(note, Assert.Single(Controller.Notes));
            Assert.Equal(Labels.WelcomeNote, note.Message);
            Assert.Same(Controller.Categories[3], note.Category);
        }

        [Fact]
        public void DeleteRemovesAnExistingNoteAndNothingForANewOne()
        {
            Start();

            Do("tap 1", "button 4");
            Assert.Empty(Controller.Notes);

            // A new note that was never saved is not in the list, so deleting it leaves the list
            // empty while the app keeps running, as Do checks.
            Do("button 1", "type Never saved", "button 4");
            Assert.Empty(Controller.Notes);
        }

        [Fact]
        public void SendEmailCutsTheSubjectAndFormatsTheBody()
        {
            Start();
            var note = Controller.Notes[0];
            // 55 characters, so the subject keeps only the first 40.
            const string longText = "A note that is a good deal longer than forty characters";

            Do("tap 1", "type " + longText, "button 3");

            Assert.Contains("[mail] Subject: " + string.Format(Labels.MailSubject, Labels.AppTitle, longText.Substring(0, 40)) + Environment.NewLine,
                            Output.ToString());
            // The expected date comes from DateToTextConverter under the current UI culture, not
            // from a fixed format.
            var date = new DateToTextConverter().Convert(note.Date, typeof(string), null, Thread.CurrentThread.CurrentUICulture);
            Assert.Contains("[mail] Body: " + string.Format(Labels.MailBody, Labels.AppTitle, "http://www." + Labels.AppLink, longText, date),
                            Output.ToString());

            // The note page stays open after mailing, and "Short" is under 40 characters, so it
            // goes into the subject whole.
            Do("type Short", "button 3");
            Assert.Contains("[mail] Subject: " + string.Format(Labels.MailSubject, Labels.AppTitle, "Short") + Environment.NewLine,
                            Output.ToString());
        }

        [Fact]
        public void AboutShowsTheVersionAndOpensItsLinks()
        {
            Start();

            Do("button 2");
            Assert.Contains("Version 1.4", Phone.Screen());

            // Link 1 opens the browser at the app's site and link 2 starts a feedback mail.
            Do("link 1", "link 2");
            Assert.Contains("[browser] " + new Uri("http://www." + Labels.AppLink), Output.ToString());
            Assert.Contains("[mail] To: " + Labels.AppFeedback, Output.ToString());
            Assert.Contains("[mail] Subject: " + Labels.AppTitle + " - Feedback", Output.ToString());
        }

        [Fact]
        public void ReviewOpensTheStore()
        {
            Start();

            Do("button 3");

            Assert.Contains("[store] review page of DarkNote", Output.ToString());
        }

        [Fact]
        public void NotesAreKeptAcrossCloseAndSwitch()
        {
            Start();
            Do("button 1", "type Buy milk", "tap 2", "button 1");
            // Anonymous types compare by value, so the reloaded notes can be checked field by
            // field.
            var saved = Controller.Notes.Select(note => new { note.Message, note.Date, note.Category.Name }).ToList();
            // Back on the main page closes the app.
            Phone.Execute("back");
            Assert.False(Phone.IsRunning);

            Start();
            Assert.Equal(saved, Controller.Notes.Select(note => new { note.Message, note.Date, note.Category.Name }));
            // Each reloaded note's category must be one found in Controller.Categories.
            Assert.All(Controller.Notes, note => Assert.Contains(note.Category, Controller.Categories));

            // Deletes the first note, the welcome note, then switches away; a fresh MainController
            // reading the store shows the deletion was saved.
            Do("tap 1", "button 4", "switch");
            var kept = Assert.Single(Controller.Notes);
            Assert.Equal("Buy milk", kept.Message);
            Assert.Same(Controller.Categories[1], kept.Category);
            var stored = new MainController();
            Assert.True(stored.LoadStorageData());
            Assert.Equal("Buy milk", Assert.Single(stored.Notes).Message);
        }
    }
}
