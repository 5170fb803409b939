// Stand-in for the Windows Phone SDK (Silverlight for Windows Phone 7.1): System.Windows.Controls
// and System.Windows.Input, with only the members that src/ and its views use. Nothing draws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick()
        {
            if (Click != null)
                Click(this, new RoutedEventArgs());
        }
    }

    public class ScrollViewer : ContentControl
    {
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";

        public InputScope InputScope { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public IList Children { get; } = new List<object>();
    }

    public class Grid : Panel
    {
        public Brush Background { get; set; }
    }

    public class StackPanel : Panel
    {
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class ListBox : Control
    {
        object selectedItem;

        public IEnumerable ItemsSource { get; set; }

        /// <summary>
        /// Setting another item raises SelectionChanged; null clears the selection.
        /// </summary>
        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (Equals(selectedItem, value))
                    return;
                selectedItem = value;
                // The args carry no added or removed items, unlike Silverlight's, which list both.
                if (SelectionChanged != null)
                    SelectionChanged(this, new SelectionChangedEventArgs());
            }
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }
}

namespace System.Windows.Input
{
    public enum InputScopeNameValue
    {
        Default = 0,
        Url,
        EmailSmtpAddress,
        Number,
        TelephoneNumber,
        Text,
        Chat,
        Search
    }

    public class InputScope
    {
        public IList Names { get; } = new List<InputScopeName>();
    }

    public class InputScopeName
    {
        public InputScopeNameValue NameValue { get; set; }

        public override string ToString()
        {
            return NameValue.ToString();
        }
    }
}
