using System;
using System.Diagnostics;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using DarkNote.Controller;
using DarkNote.Pages;
using DarkNote.Tools;
using Telerik.Windows.Controls;
using Newtonsoft.Json;
using Microsoft.Phone;

namespace DarkNote
{
    public partial class App : Application
    {
        /// <summary>
        /// Guards InitializePhoneApplication so the frame and transitions are created only once.
        /// </summary>
        private bool phoneApplicationInitialized = false;

        
        public PhoneApplicationFrame RootFrame { get; private set; }
        private MainController _controller;

        public App()
        {
            // The handler is attached before InitializeComponent, so exceptions thrown while
            // loading the XAML also reach it.
            UnhandledException += Application_UnhandledException;

            InitializeComponent();
            InitializePhoneApplication();
        }

        #region Registro de Ciclo de Vida

        // Code to execute when the application is launching (eg, from Start)
        // This code will not execute when the application is reactivated

        private void Application_Launching(object sender, LaunchingEventArgs e)
        {

            // Launching loads, and so does Activated when the instance was not preserved;
            // Deactivated and Closing both save, so every entry and exit path passes through the
            // controller.
            MainController.LoadData();


        }

        // Code to execute when the application is activated (brought to foreground)
        // This code will not execute when the application is first launched
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {

            // A preserved instance still holds its notes, and the note being edited is one of them.
            if (!e.IsApplicationInstancePreserved)
                MainController.LoadData();

        }

        // Code to execute when the application is deactivated (sent to background)
        // This code will not execute when the application is closing
        // You cannot count on this event firing if a user "switches" applications
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {

            // Deactivated is the last event the app gets before it may be terminated in the
            // background. Saving here keeps the notes if the user never returns.
            MainController.SaveData();

        }

        // Code to execute when the application is closing (eg, user hit Back)
        // This code will not execute when the application is deactivated
        private void Application_Closing(object sender, ClosingEventArgs e)
        {

            MainController.SaveData();

        }

        #endregion

        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }

        // Code to execute on Unhandled Exceptions
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }

        private void InitializePhoneApplication()
        {
            if (phoneApplicationInitialized)
                return;

            var transition = new RadTransition();

            // If a resource is missing or of another type, "as" yields null and that direction is
            // left without an animation.
            var forwardAnimation = Resources["fadeInAnimation"] as RadFadeAnimation;
            var forwardOutAnimation = Resources["fadeOutAnimation"] as RadFadeAnimation;


            // The same fade pair serves forward and backward navigation. Queued mode runs the
            // outgoing and incoming animations one after another.
            transition.BackwardInAnimation =
           transition.ForwardInAnimation = forwardAnimation;
            transition.BackwardOutAnimation =
            transition.ForwardOutAnimation = forwardOutAnimation;
            transition.PlayMode = TransitionPlayMode.Queued;

            // The fade-in is reused for orientation changes.
            RootFrame = new RadPhoneApplicationFrame { Transition = transition, OrientationChangeAnimation = forwardAnimation };

            // Register for frame navigation
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // Handle navigation failures
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            phoneApplicationInitialized = true;
        }

        /// <summary>
        /// RootVisual is set only after the first navigation, so nothing renders until the first
        /// page exists. The handler then removes itself so this runs once.
        /// </summary>
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // Set the root visual to allow the application to render
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        public static App Instance
        {
            get { return (App)Application.Current; }
        }

        /// <summary>
        /// Created lazily on first access. The view models, pages and lifecycle handlers all share
        /// this single instance.
        /// </summary>
        public MainController MainController
        {
            get { return _controller ?? (_controller = new MainController()); }
        }

        public static Boolean IsWhiteBackground
        {
            get
            {
                // The cast throws if the theme resource is absent. Visible means the light theme
                // is active.
                System.Windows.Visibility vis = (System.Windows.Visibility)Application.Current.Resources["PhoneLightThemeVisibility"];
                return vis == System.Windows.Visibility.Visible;
            }
        }
    }


}
