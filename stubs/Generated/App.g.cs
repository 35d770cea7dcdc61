// Stand-in for the partial class that the phone SDK's XAML build generates from App.xaml, and
// for the phone's start of the app: Main hands the app to the stand-in phone, PhoneHost.

using System;
using Microsoft.Phone;
using Microsoft.Phone.Shell;
using Telerik.Windows.Controls;

namespace DarkNote
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Resources["fadeInAnimation"] = new RadFadeAnimation { StartOpacity = 0, EndOpacity = 1 };
            Resources["fadeOutAnimation"] = new RadFadeAnimation { StartOpacity = 1, EndOpacity = 0 };

            var service = new PhoneApplicationService();
            service.Launching += Application_Launching;
            service.Closing += Application_Closing;
            service.Activated += Application_Activated;
            service.Deactivated += Application_Deactivated;
            ApplicationLifetimeObjects.Add(service);
        }

        public static int Main()
        {
            return new PhoneHost(() => new App()).Run(Console.In);
        }
    }
}
