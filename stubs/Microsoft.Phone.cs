// Stand-in for the Windows Phone host (Microsoft.Phone), so that App.xaml.cs builds and runs off
// the phone. It holds only what App.xaml.cs and App.xaml use; no page is loaded here.
using System;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    /// <summary>
    /// The frame that holds the app's pages.
    /// </summary>
    public class PhoneApplicationFrame
    {
        public event NavigatedEventHandler Navigated;

        public event NavigationFailedEventHandler NavigationFailed;

        /// <summary>
        /// Does the host's part of opening a page, as the phone does with the manifest's start page
        /// at launch: no page is loaded here, the frame only reports the navigation as done.
        /// </summary>
        public bool Navigate(Uri source)
        {
            NavigatedEventHandler handler = Navigated;
            if (handler != null)
            {
                handler(this, new NavigationEventArgs(source));
            }
            return true;
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    /// <summary>
    /// The app's lifetime service, which App.xaml declares; the last one created is Current.
    /// </summary>
    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }
}
