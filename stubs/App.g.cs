// Stand-in for the InitializeComponent that the XAML compiler generates for App from
// src/App.xaml: with no XAML loader here, it does by hand what App.xaml declares.
using Microsoft.Phone.Shell;

namespace SimpleConverterFree
{
    public partial class App
    {
        /// <summary>
        /// Creates the PhoneApplicationService of App.xaml and joins its lifetime events to App's
        /// four handlers.
        /// </summary>
        private void InitializeComponent()
        {
            PhoneApplicationService service = new PhoneApplicationService();
            service.Launching += Application_Launching;
            service.Activated += Application_Activated;
            service.Deactivated += Application_Deactivated;
            service.Closing += Application_Closing;
        }
    }
}
