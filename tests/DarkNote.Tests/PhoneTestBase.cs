using System;
using System.IO;
using System.IO.IsolatedStorage;
using DarkNote.Controller;
using Microsoft.Phone;
using Xunit;

// Application.Current and the isolated store are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DarkNote.Tests
{
    /// <summary>
    /// Each test starts from an empty isolated store, with standard output (where the phone's
    /// tasks print what they open) captured.
    /// </summary>
    public abstract class PhoneTestBase : IDisposable
    {
        private readonly TextWriter _console = Console.Out;
        protected readonly StringWriter Output = new StringWriter();

        protected PhoneTestBase()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists(NotesFile))
                    store.DeleteFile(NotesFile);
            }
            Console.SetOut(Output);
        }

        protected const string NotesFile = "DataStore/Notes";

        protected PhoneHost Phone { get; private set; }

        protected MainController Controller
        {
            get { return App.Instance.MainController; }
        }

        /// <summary>
        /// Starts the app as the phone does: a new App, Launching, the manifest's start page.
        /// </summary>
        protected void Start()
        {
            Phone = new PhoneHost(() => new App());
            Phone.Launch();
            Assert.True(Phone.IsRunning);
        }

        /// <summary>
        /// Gives the phone the typed commands, one after another.
        /// </summary>
        protected void Do(params string[] commands)
        {
            foreach (var command in commands)
            {
                Phone.Execute(command);
                Assert.True(Phone.IsRunning, Output.ToString());
            }
        }

        public void Dispose()
        {
            Console.SetOut(_console);
        }
    }
}
