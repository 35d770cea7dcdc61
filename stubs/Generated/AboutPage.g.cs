// Stand-in for the partial class that the phone SDK's XAML build generates from AboutPage.xaml:
// it builds the elements that the code and the user reach (the pivot is left out).

using System.Windows.Controls;

namespace DarkNote.Pages
{
    public partial class AboutPage
    {
        internal TextBlock txtVersion;

        public void InitializeComponent()
        {
            txtVersion = new TextBlock();
            var link = new HyperlinkButton();
            link.Click += LinkClick;
            var feedback = new HyperlinkButton();
            feedback.Click += FeedbackClick;
            Content = new StackPanel { Children = { txtVersion, link, feedback } };
        }
    }
}
