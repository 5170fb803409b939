// Stand-in for the Windows Phone SDK (7.1): Microsoft.Phone.Controls and Microsoft.Phone.Shell,
// with only the members that src/ and its views use. Nothing draws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }

        public ApplicationBar ApplicationBar { get; set; }

        public event EventHandler<OrientationChangedEventArgs> OrientationChanged;

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected virtual void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
        }

        internal void NavigatedTo(NavigationEventArgs e)
        {
            OnNavigatedTo(e);
        }

        internal void NavigatingFrom(NavigatingCancelEventArgs e)
        {
            OnNavigatingFrom(e);
        }

        /// <summary>
        /// Raises OrientationChanged for any orientation given and checks no supported
        /// orientations. The SDK page turns only to orientations its SupportedOrientations allow.
        /// </summary>
        internal void Turn(PageOrientation orientation)
        {
            if (OrientationChanged != null)
                OrientationChanged(this, new OrientationChangedEventArgs { Orientation = orientation });
        }
    }

    /// <summary>
    /// The app's one frame: shows the page whose view is at a uri and keeps the pages left
    /// behind for Back.
    /// </summary>
    public class PhoneApplicationFrame : ContentControl
    {
        readonly Stack<KeyValuePair<Uri, PhoneApplicationPage>> backStack = new Stack<KeyValuePair<Uri, PhoneApplicationPage>>();
        Uri source;

        public PhoneApplicationFrame()
        {
            Current = this;
        }

        internal static PhoneApplicationFrame Current { get; private set; }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>
        /// Navigation finishes before this returns: the page is made and shown, and Navigated and
        /// OnNavigatedTo are raised synchronously. The SDK frame only starts navigating here and
        /// finishes later.
        /// </summary>
        public bool Navigate(Uri source)
        {
            XElement nView = XamlLoader.Read(source);
            if (nView == null)
            {
                NavigationFailedEventArgs nFailed = new NavigationFailedEventArgs { Uri = source, Exception = new InvalidOperationException("No page at " + source) };
                if (NavigationFailed != null)
                    NavigationFailed(this, nFailed);
                if (!nFailed.Handled)
                    throw nFailed.Exception;
                return false;
            }
            if (!Leave(source, true))
                return false;
            Type nPage = typeof(PhoneApplicationFrame).Assembly.GetType((string)nView.Attribute(XamlLoader.X + "Class"));
            if (Content != null)
                backStack.Push(new KeyValuePair<Uri, PhoneApplicationPage>(this.source, (PhoneApplicationPage)Content));
            Show(source, (PhoneApplicationPage)Activator.CreateInstance(nPage));
            return true;
        }

        /// <summary>
        /// Returns to the page left last, the same object; from the first page it leaves the app
        /// unless the page cancels. False when the app is left.
        /// </summary>
        internal bool GoBack()
        {
            if (backStack.Count == 0)
                return !Leave(new Uri("app://external/"), false);
            if (Leave(backStack.Peek().Key, true))
            {
                KeyValuePair<Uri, PhoneApplicationPage> nBack = backStack.Pop();
                Show(nBack.Key, nBack.Value);
            }
            return true;
        }

        bool Leave(Uri target, bool initiator)
        {
            PhoneApplicationPage nPage = Content as PhoneApplicationPage;
            if (nPage == null)
                return true;
            NavigatingCancelEventArgs nArgs = new NavigatingCancelEventArgs { Uri = target, IsNavigationInitiator = initiator };
            nPage.NavigatingFrom(nArgs);
            return !nArgs.Cancel;
        }

        void Show(Uri uri, PhoneApplicationPage page)
        {
            source = uri;
            Content = page;
            page.NavigationService = new NavigationService(this);
            NavigationEventArgs nArgs = new NavigationEventArgs(page, uri);
            if (Navigated != null)
                Navigated(this, nArgs);
            page.NavigatedTo(nArgs);
            page.RaiseLoaded();
        }
    }

    public class OrientationChangedEventArgs : EventArgs
    {
        public PageOrientation Orientation { get; internal set; }
    }

    public enum PageOrientation
    {
        None,
        Portrait,
        Landscape,
        PortraitUp,
        PortraitDown,
        LandscapeLeft,
        LandscapeRight
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        /// <summary>
        /// This value is only stored, so Disabled changes nothing here. On the phone, Disabled
        /// keeps the screen from locking while the person is idle.
        /// </summary>
        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;

#pragma warning disable 67 // the stand-in never sends the app to the background
        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;
#pragma warning restore 67

        public event EventHandler<ClosingEventArgs> Closing;

        internal void Launch()
        {
            if (Launching != null)
                Launching(this, new LaunchingEventArgs());
        }

        internal void Close()
        {
            if (Closing != null)
                Closing(this, new ClosingEventArgs());
        }
    }

    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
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

    public class ApplicationBar
    {
        bool isMenuVisible;

        public double Opacity { get; set; } = 1;

        public IList MenuItems { get; } = new List<ApplicationBarMenuItem>();

        public event EventHandler<ApplicationBarStateChangedEventArgs> StateChanged;

        /// <summary>
        /// Opens the menu when it is closed and closes it when it is open.
        /// </summary>
        internal void ToggleMenu()
        {
            isMenuVisible = !isMenuVisible;
            if (StateChanged != null)
                StateChanged(this, new ApplicationBarStateChangedEventArgs { IsMenuVisible = isMenuVisible });
        }
    }

    public class ApplicationBarMenuItem
    {
        public string Text { get; set; }

        public event EventHandler Click;

        internal void RaiseClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }

    public class ApplicationBarStateChangedEventArgs : EventArgs
    {
        public bool IsMenuVisible { get; internal set; }
    }
}
