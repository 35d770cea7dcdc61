// Stand-in for the phone's own library (Microsoft.Phone): pages and the frame that navigates
// them, the application service with its lifecycle events, the application bar, and the tasks
// that open the phone's browser, mail and store; a task prints what it would open.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public enum SupportedPageOrientation
    {
        Portrait,
        Landscape,
        PortraitOrLandscape
    }

    public class PhoneApplicationPage : FrameworkElement
    {
        private FrameworkElement _content;

        public FrameworkElement Content
        {
            get { return _content; }
            set
            {
                _content = value;
                _content.Parent = this;
            }
        }

        public ApplicationBar ApplicationBar { get; set; }

        public NavigationService NavigationService { get; internal set; }

        public SupportedPageOrientation SupportedOrientations { get; set; }

        internal Uri Uri { get; set; }

        internal override IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return new[] { Content }; }
        }
    }

    /// <summary>
    /// Maps "/Pages/X.xaml" to the page class X in the app's Pages namespace, creates a new page
    /// for each forward navigation and keeps the pages left behind for Back.
    /// </summary>
    public class PhoneApplicationFrame : FrameworkElement
    {
        private readonly Stack<PhoneApplicationPage> _backStack = new Stack<PhoneApplicationPage>();

        public PhoneApplicationFrame()
        {
            Application.Current.HostFrame = this;
        }

        public PhoneApplicationPage Content { get; private set; }

        public bool CanGoBack
        {
            get { return _backStack.Count > 0; }
        }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>
        /// Unlike the phone's frame, which navigates asynchronously and accepts a query string
        /// after ".xaml", this one maps the path straight to a page type, so
        /// "/Pages/NotePage.xaml?id=1" fails here, and the new page is created, shown and loaded
        /// before Navigate returns.
        /// </summary>
        public bool Navigate(Uri source)
        {
            var path = source.OriginalString;
            var type = Application.Current.GetType();
            var pageType = path.StartsWith("/") && path.EndsWith(".xaml")
                               ? type.Assembly.GetType(type.Namespace + path.Substring(0, path.Length - 5).Replace('/', '.'))
                               : null;
            if (pageType == null || !typeof(PhoneApplicationPage).IsAssignableFrom(pageType))
            {
                var args = new NavigationFailedEventArgs(source, new InvalidOperationException("No page at " + path));
                if (NavigationFailed != null)
                    NavigationFailed(this, args);
                if (!args.Handled)
                    throw args.Exception;
                return false;
            }

            var page = (PhoneApplicationPage)Activator.CreateInstance(pageType);
            page.Uri = source;
            page.NavigationService = new NavigationService(this);
            if (Content != null)
                _backStack.Push(Content);
            Show(page);
            return true;
        }

        public void GoBack()
        {
            Show(_backStack.Pop());
        }

        /// <summary>
        /// Pages get no OnNavigatedTo or OnNavigatedFrom calls in this stub, unlike pages on the
        /// phone: only the frame's Navigated event and then the page's OnLoaded run.
        /// </summary>
        private void Show(PhoneApplicationPage page)
        {
            Content = page;
            if (Navigated != null)
                Navigated(this, new NavigationEventArgs(page, page.Uri));
            page.OnLoaded();
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
        public bool IsApplicationInstancePreserved { get; internal set; }
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ClosingEventArgs> Closing;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;

        internal void OnLaunching()
        {
            if (Launching != null)
                Launching(this, new LaunchingEventArgs());
        }

        internal void OnClosing()
        {
            if (Closing != null)
                Closing(this, new ClosingEventArgs());
        }

        internal void OnActivated(bool instancePreserved)
        {
            if (Activated != null)
                Activated(this, new ActivatedEventArgs { IsApplicationInstancePreserved = instancePreserved });
        }

        internal void OnDeactivated()
        {
            if (Deactivated != null)
                Deactivated(this, new DeactivatedEventArgs());
        }
    }

    public class ApplicationBar
    {
        public ApplicationBar()
        {
            Buttons = new ArrayList();
        }

        public IList Buttons { get; private set; }
    }

    public class ApplicationBarIconButton
    {
        public string Text { get; set; }

        public event EventHandler Click;

        internal void OnClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }
}

namespace Microsoft.Phone.Tasks
{
    public class WebBrowserTask
    {
        public Uri Uri { get; set; }

        /// <summary>
        /// This prints the address instead of opening the phone's browser, and the mail and store
        /// tasks below print their values in the same way.
        /// </summary>
        public void Show()
        {
            Console.WriteLine("[browser] " + Uri);
        }
    }

    public class EmailComposeTask
    {
        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public void Show()
        {
            Console.WriteLine("[mail] To: " + To);
            Console.WriteLine("[mail] Subject: " + Subject);
            Console.WriteLine("[mail] Body: " + Body);
        }
    }

    public class MarketplaceReviewTask
    {
        public void Show()
        {
            Console.WriteLine("[store] review page of " + PhoneHost.Manifest.Attribute("Title").Value);
        }
    }
}
