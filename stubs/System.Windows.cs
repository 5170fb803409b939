// Stand-in for the Windows Phone SDK (Silverlight for Windows Phone 7.1): System.Windows, with
// only the members that src/ and its views use. Nothing draws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Microsoft.Phone;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public object RootVisual { get; set; }

        /// <summary>
        /// This list is only held, and nothing in it is started or stopped. Silverlight calls
        /// StartService on each IApplicationService the list holds.
        /// </summary>
        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public SilverlightHost Host { get; } = new SilverlightHost();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// Builds the view embedded under the uri's file name onto the component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            new XamlLoader(component).Fill(component, XamlLoader.Read(resourceLocator));
        }

        /// <summary>
        /// Hands an exception out of a handler to UnhandledException; true when a handler marked it handled.
        /// </summary>
        internal bool Handle(Exception exception)
        {
            ApplicationUnhandledExceptionEventArgs nArgs = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            if (UnhandledException != null)
                UnhandledException(this, nArgs);
            return nArgs.Handled;
        }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        /// <summary>
        /// This value is only stored, and no counters are drawn. The phone shows the frame-rate
        /// counters while it is true.
        /// </summary>
        public bool EnableFrameRateCounter { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class DependencyObject
    {
        readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dp)
        {
            object value;
            return values.TryGetValue(dp, out value) ? value : dp.DefaultValue;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            // Stores any value with no check against the registered type, whereas Silverlight
            // rejects a value of the wrong type.
            values[dp] = value;
        }
    }

    public class DependencyProperty
    {
        internal object DefaultValue;

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return new DependencyProperty { DefaultValue = typeMetadata.DefaultValue };
        }
    }

    public class PropertyMetadata
    {
        internal readonly object DefaultValue;

        public PropertyMetadata(object defaultValue)
        {
            DefaultValue = defaultValue;
        }
    }

    public class FrameworkElement : DependencyObject
    {
        /// <summary>
        /// What the view built onto this root: its x:Names, and every object it made.
        /// </summary>
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();
        internal readonly List<object> Parts = new List<object>();

        public string Name { get; set; }

        public event RoutedEventHandler Loaded;

        public object FindName(string name)
        {
            object found;
            Names.TryGetValue(name, out found);
            return found;
        }

        internal void RaiseLoaded()
        {
            if (Loaded != null)
                Loaded(this, new RoutedEventArgs());
        }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class VisualStateGroup : DependencyObject
    {
        public string Name { get; set; }

        public IList States { get; } = new List<VisualState>();

        public VisualState CurrentState { get; internal set; }
    }

    public class VisualState : DependencyObject
    {
        public string Name { get; set; }

        public Media.Animation.Storyboard Storyboard { get; set; }
    }

    public static class VisualStateManager
    {
        static readonly ConditionalWeakTable<FrameworkElement, IList> groups = new ConditionalWeakTable<FrameworkElement, IList>();

        public static IList GetVisualStateGroups(FrameworkElement obj)
        {
            return groups.GetValue(obj, nElement => new List<VisualStateGroup>());
        }

        /// <summary>
        /// Makes the named state current in its group of the control's root element and begins
        /// its storyboard; false when no state has that name.
        /// </summary>
        public static bool GoToState(Control control, string stateName, bool useTransitions)
        {
            // useTransitions is ignored and the state is set at once. Silverlight also plays
            // VisualTransition animations between states when useTransitions is true.
            FrameworkElement nRoot = ((ContentControl)control).Content as FrameworkElement;
            if (nRoot == null)
                return false;
            foreach (VisualStateGroup nGroup in GetVisualStateGroups(nRoot))
            {
                foreach (VisualState nState in nGroup.States)
                {
                    if (nState.Name == stateName)
                    {
                        nGroup.CurrentState = nState;
                        if (nState.Storyboard != null)
                            nState.Storyboard.Begin();
                        return true;
                    }
                }
            }
            return false;
        }
    }

    public enum MessageBoxButton
    {
        OK,
        OKCancel
    }

    public enum MessageBoxResult
    {
        None,
        OK,
        Cancel
    }

    /// <summary>
    /// Prints the caption and text at the shell; the person is taken to press OK.
    /// </summary>
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, null, MessageBoxButton.OK);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            PhoneShell.Out.WriteLine((caption == null ? "" : caption + ": ") + messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Resources
{
}
