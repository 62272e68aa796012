// Stand-in for the Windows Phone host (Silverlight's System.Windows), so that App.xaml.cs,
// LogicClass.cs, MainUnitViewModel.cs and UnitViewModel.cs build and run off the phone. It holds
// only what those files use; no page, control or XAML loader is here.
using System.Windows.Interop;

namespace System.Windows
{
    /// <summary>
    /// The running application: the phone creates one at launch, and it stays Current.
    /// </summary>
    public class Application
    {
        public Application()
        {
            Current = this;
            Host = new SilverlightHost();
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; private set; }

        /// <summary>
        /// What the phone shows; nothing is drawn here.
        /// </summary>
        public object RootVisual { get; set; }

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public SilverlightHost()
        {
            Settings = new Settings();
        }

        public Settings Settings { get; private set; }
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows.Navigation
{
    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
    }
}

// Named by the sources' using lines; nothing of them is used.
namespace System.Windows.Controls
{
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}
