// Stands in for Microsoft.Phone's frame, page and application service, as the app and its XAML call them.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    /// <summary>
    /// This stub page adds nothing to ContentControl, whereas the phone's page also has members
    /// such as NavigationService and OnNavigatedTo.
    /// </summary>
    public class PhoneApplicationPage : ContentControl
    {
    }

    public class PhoneApplicationFrame : ContentControl
    {
        public PhoneApplicationFrame()
        {
            // The phone's frame keeps no link in the Application; here each new frame becomes
            // Application.Current.Frame, which Phone.Start then navigates.
            Application.Current.Frame = this;
        }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>
        /// Makes the page whose XAML the app holds at the Uri the Content; with no XAML there,
        /// raises NavigationFailed and, unhandled, throws.
        /// </summary>
        public void Navigate(Uri source)
        {
            // Navigation here finishes within the call and returns nothing, where the phone's
            // frame navigates asynchronously and returns a bool.
            var app = Application.Current.GetType().Assembly;
            var xaml = Xaml.Read(app, source.OriginalString);
            if (xaml == null)
            {
                var failed = new NavigationFailedEventArgs { Exception = new InvalidOperationException("No XAML at " + source) };
                NavigationFailed?.Invoke(this, failed);
                if (!failed.Handled)
                    throw failed.Exception;
                return;
            }
            Content = (UIElement)Activator.CreateInstance(app.GetType(xaml.Attribute(Xaml.X + "Class").Value));
            Navigated?.Invoke(this, new NavigationEventArgs());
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

        /// <summary>
        /// Activated and Deactivated are never raised in this stub, unlike on the phone, where they
        /// are raised as the app is resumed or leaves the foreground.
        /// </summary>
        internal void Launch()
        {
            Launching?.Invoke(this, new LaunchingEventArgs());
        }

        internal void Close()
        {
            Closing?.Invoke(this, new ClosingEventArgs());
        }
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
