// Stand-in for the Windows Phone SDK (Silverlight for Windows Phone 7.1): System.Windows.Navigation,
// with only the members that src/ uses.
using System;
using System.ComponentModel;
using Microsoft.Phone.Controls;

namespace System.Windows.Navigation
{
    /// <summary>
    /// A page's way to its frame.
    /// </summary>
    public sealed class NavigationService
    {
        readonly PhoneApplicationFrame frame;

        internal NavigationService(PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }
    }

    public class NavigationEventArgs : EventArgs
    {
        internal NavigationEventArgs(object content, Uri uri)
        {
            Content = content;
            Uri = uri;
        }

        public object Content { get; private set; }

        public Uri Uri { get; private set; }
    }

    public class NavigatingCancelEventArgs : CancelEventArgs
    {
        public Uri Uri { get; internal set; }

        public bool IsNavigationInitiator { get; internal set; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public Uri Uri { get; internal set; }

        public Exception Exception { get; internal set; }

        public bool Handled { get; set; }
    }
}
