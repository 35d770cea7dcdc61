/*
 * Shows the app version and, from two click handlers, opens either the app's web page or a
 * feedback e-mail draft.
 */
#region

using System;
using System.Windows;
using DarkNote.Resources;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

#endregion

namespace DarkNote.Pages
{
    public partial class AboutPage : PhoneApplicationPage
    {
        public AboutPage()
        {
            InitializeComponent();
            SupportedOrientations = SupportedPageOrientation.Portrait;
            txtVersion.Text = string.Format("Version {0}", Labels.AppVersion);
        }
        /// <summary>
        /// Link Click event handler
        /// </summary>
        private void LinkClick(object sender, RoutedEventArgs e)
        {
            var webBrowserTask = new WebBrowserTask
            {
                Uri = new Uri("http://www." + Labels.AppLink)
            };
            webBrowserTask.Show();
        }

        private void FeedbackClick(object sender, RoutedEventArgs e)
        {
            // Subject is the app title followed by " - Feedback".
            var email = new EmailComposeTask { To = Labels.AppFeedback, Subject = Labels.AppTitle + " - Feedback" };
            email.Show();
        }
    }
}
