// Stand-in for the phone itself: it starts the app as the phone does (App, Launching, the
// manifest's start page), prints the current page as text, and turns typed commands into the
// user's taps, typing, app bar buttons, links, the Back key and leaving and coming back.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone
{
    public class PhoneHost
    {
        private const string Commands = "tap N, type TEXT, button N, link N, back, switch";

        private readonly Func<Application> _createApplication;
        private Application _application;
        private bool _failed;

        public PhoneHost(Func<Application> createApplication)
        {
            _createApplication = createApplication;
        }

        public bool IsRunning { get; private set; }

        /// <summary>
        /// The App element of the app's manifest, WMAppManifest.xml.
        /// </summary>
        internal static XElement Manifest
        {
            get
            {
                using (var stream = Application.Current.GetType().Assembly.GetManifestResourceStream("WMAppManifest.xml"))
                {
                    return XDocument.Load(stream).Root.Element("App");
                }
            }
        }

        private PhoneApplicationPage Page
        {
            get { return _application.HostFrame.Content; }
        }

        /// <summary>
        /// Reads one command a line until the app closes; the end of input closes it as Back on
        /// the first page does. Returns the program's exit code.
        /// </summary>
        public int Run(TextReader input)
        {
            Launch();
            string line;
            while (IsRunning && (line = input.ReadLine()) != null)
                Execute(line);
            if (IsRunning)
                Close();
            return _failed ? 1 : 0;
        }

        public void Launch()
        {
            Guard(() =>
                      {
                          _application = _createApplication();
                          IsRunning = true;
                          PhoneApplicationService.Current.OnLaunching();
                          var startPage = Manifest.Element("Tasks").Element("DefaultTask").Attribute("NavigationPage").Value;
                          _application.HostFrame.Navigate(new Uri("/" + startPage, UriKind.Relative));
                      });
        }

        public void Execute(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 2);
            var argument = parts.Length > 1 ? parts[1] : "";
            switch (parts[0])
            {
                case "tap":
                    var list = Find<ListBox>().FirstOrDefault();
                    var item = Pick(list == null ? null : list.Items, argument, "list item");
                    if (item != null)
                        Guard(() =>
                                  {
                                      list.SelectedItem = item;
                                      list.OnTap();
                                  });
                    break;
                // The text is set directly and the TwoWay binding is not written back; on the
                // phone a text box writes its binding when it loses focus, but here the source
                // sees the typed text only through an explicit UpdateSource.
                case "type":
                    var textBox = Find<TextBox>().FirstOrDefault();
                    if (textBox == null)
                        Console.WriteLine("No text box on this page.");
                    else
                        Guard(() => textBox.Text = argument);
                    break;
                case "button":
                    var bar = Page.ApplicationBar;
                    var button = Pick(bar == null ? null : bar.Buttons.Cast<ApplicationBarIconButton>().ToList(), argument, "button");
                    if (button != null)
                        Guard(button.OnClick);
                    break;
                case "link":
                    var link = Pick(Find<HyperlinkButton>().ToList(), argument, "link");
                    if (link != null)
                        Guard(link.OnClick);
                    break;
                // Pages have no BackKeyPress event in this stub, so unlike on the phone nothing
                // can cancel the Back key: it either pops the frame's stack or closes the app.
                case "back":
                    if (_application.HostFrame.CanGoBack)
                        Guard(_application.HostFrame.GoBack);
                    else
                        Close();
                    break;
                // Leaving and coming back here always reports the instance as preserved; the phone
                // may instead tombstone the app and raise Activated with
                // IsApplicationInstancePreserved false on a new instance, which this command never
                // does.
                case "switch":
                    Guard(() =>
                              {
                                  PhoneApplicationService.Current.OnDeactivated();
                                  PhoneApplicationService.Current.OnActivated(true);
                              });
                    break;
                default:
                    Console.WriteLine("Unknown command \"{0}\"; the commands are: {1}.", line.Trim(), Commands);
                    break;
            }
        }

        /// <summary>
        /// The Back key on the first page: the app gets Closing and ends.
        /// </summary>
        public void Close()
        {
            Guard(() =>
                      {
                          PhoneApplicationService.Current.OnClosing();
                          IsRunning = false;
                          Console.WriteLine("The app has closed.");
                      });
        }

        /// <summary>
        /// Runs what the user did and prints the screen; an exception goes to the app's
        /// UnhandledException and, unless handled there, ends the app.
        /// </summary>
        private void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                while (exception is TargetInvocationException && exception.InnerException != null)
                    exception = exception.InnerException;
                if (Application.Current == null || !Application.Current.OnUnhandledException(exception))
                {
                    IsRunning = false;
                    _failed = true;
                    Console.WriteLine("The app has ended on an unhandled exception: " + exception);
                }
            }
            if (IsRunning)
                Console.Write(Screen());
        }

        private static T Pick<T>(IList<T> items, string argument, string what) where T : class
        {
            int number;
            if (items == null || !int.TryParse(argument, out number) || number < 1 || number > items.Count)
            {
                Console.WriteLine("There is no {0} \"{1}\" on this page ({2} of them).", what, argument, items == null ? 0 : items.Count);
                return null;
            }
            return items[number - 1];
        }

        private IEnumerable<T> Find<T>() where T : FrameworkElement
        {
            return Descendants(Page).OfType<T>();
        }

        private static IEnumerable<FrameworkElement> Descendants(FrameworkElement element)
        {
            yield return element;
            foreach (var descendant in element.LogicalChildren.Where(child => child != null).SelectMany(Descendants))
                yield return descendant;
        }

        /// <summary>
        /// The page the app's root visual shows, as text.
        /// </summary>
        public string Screen()
        {
            var frame = _application.RootVisual as PhoneApplicationFrame;
            if (frame == null || frame.Content == null)
                return "(the screen is empty)" + Environment.NewLine;
            var screen = new StringWriter();
            screen.WriteLine("== {0} ==", frame.Content.GetType().Name);
            var links = 0;
            foreach (var element in Descendants(frame.Content))
            {
                if (element is TextBlock && !string.IsNullOrEmpty(((TextBlock)element).Text))
                    screen.WriteLine(((TextBlock)element).Text);
                else if (element is TextBox)
                    screen.WriteLine("[text] " + ((TextBox)element).Text);
                else if (element is HyperlinkButton)
                    screen.WriteLine("link {0}", ++links);
                else if (element is ListBox)
                {
                    var list = (ListBox)element;
                    var items = list.Items;
                    for (var i = 0; i < items.Count; i++)
                        screen.WriteLine("{0} {1}. {2}", items[i] == list.SelectedItem ? "*" : " ", i + 1,
                                         string.Join(" ", list.ItemTemplate.Paths.Select(path => System.Windows.Data.Binding.Resolve(items[i], path))));
                }
            }
            if (frame.Content.ApplicationBar != null)
                screen.WriteLine(string.Join("  ", frame.Content.ApplicationBar.Buttons.Cast<ApplicationBarIconButton>()
                                                       .Select((button, i) => string.Format("[{0} {1}]", i + 1, button.Text))));
            return screen.ToString();
        }
    }
}
