/*
 * Shows a list of input scope names and applies the picked one to the InputText box so its
 * on-screen keyboard changes, and raises the application bar's opacity while its menu is open.
 * Utilities.EnumValues supplies the list by reflecting over InputScopeNameValue and returning
 * name/value pairs sorted by name; the selection handler casts each item back to that pair type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Controls;

namespace PhoneApp1
{
    public partial class SIPpage : PhoneApplicationPage
    {

        public SIPpage()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(SIPpage_Loaded);
        }

        private void SIPpage_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on each Loaded, rebuilding the list every time the page loads.
            this.InputScopeList.ItemsSource = Utilities.EnumValues<InputScopeNameValue>(typeof(InputScopeNameValue));
        }

        private void InputScopeList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Null when the selection is cleared; the cast below relies on the items being the
            // pairs set in SIPpage_Loaded.
            if (this.InputScopeList.SelectedItem == null)
                return;
            KeyValuePair<string, InputScopeNameValue> kvp = (KeyValuePair<string, InputScopeNameValue>)this.InputScopeList.SelectedItem;
            // A fresh scope holding just the picked name replaces the box's previous one.
            InputScope scope = new InputScope();
            scope.Names.Add(new InputScopeName() { NameValue = kvp.Value });
            this.InputText.InputScope = scope;

        }


        #region 应用程序栏

        double _previousOpacity;
        private double PreviousOpacity
        {
            get { return _previousOpacity; }
            set { _previousOpacity = value; }
        }

        private void ApplicationBar_StateChanged(object sender, Microsoft.Phone.Shell.ApplicationBarStateChangedEventArgs e)
        {
            // Swaps values: opening the menu at opacity 0.5 sets it to 1 and stores 0.5; closing
            // then restores 0.5 and stores 1.
            double current = this.ApplicationBar.Opacity;
            this.ApplicationBar.Opacity = e.IsMenuVisible ? 1 : PreviousOpacity;
            PreviousOpacity = current;
        }

        private void Message_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This is a message box !", "Warning", MessageBoxButton.OKCancel);
        }

        #endregion
    }

    /// <summary>
    /// General purpose utilities class.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Retrieves the positive values of a given enum type as name/value pairs, sorted by name.
        /// </summary>
        /// <param name="enumerationType">The type of the enumeration from which to retrieve values.</param>
        /// <returns>An array of name/value pairs.</returns>
        public static KeyValuePair<string, T>[] EnumValues<T>(this Type enumerationType)
        {
            List<KeyValuePair<string, T>> values = new List<KeyValuePair<string, T>>();
            // A type that is not an enum yields an empty array.
            if (enumerationType.BaseType == typeof(Enum))
            {
                foreach (System.Reflection.FieldInfo fi in enumerationType.GetFields(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                {
                    object value = fi.GetValue(null);
                    // Zero and negative members are left out; unboxing to int requires an enum
                    // whose underlying type is int.
                    if ((int)value > 0)
                    {
                        values.Add(new KeyValuePair<string, T>(value.ToString(), (T)value));
                    }
                }
            }
            return values.OrderBy(kvp => kvp.Key).ToArray();
        }
    }
}
