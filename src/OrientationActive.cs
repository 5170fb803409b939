using System.Windows;
using System.Windows.Interactivity;
using Microsoft.Phone.Controls;
using System.Windows.Controls;

namespace PhoneApp1
{
    /// <summary>
    /// Changes the visual state of a Microsoft phone
    /// when the orientation is changing.
    /// </summary>
    public class OrientationActive : TriggerAction<PhoneApplicationPage>
    {
        #region Dependency property registrations

        /// <summary>
        /// Identifies the LandscapeLeftStateName dependency property.
        /// </summary>
        public static readonly DependencyProperty LandscapeLeftStateNameProperty =
            DependencyProperty.Register("LandscapeLeftStateName", typeof(string), typeof(OrientationActive),
            new PropertyMetadata("LandscapeLeft"));

        /// <summary>
        /// Identifies the LandscapeRightStateName dependency property.
        /// </summary>
        public static readonly DependencyProperty LandscapeRightStateNameProperty =
            DependencyProperty.Register("LandscapeRightStateName", typeof(string), typeof(OrientationActive),
            new PropertyMetadata("LandscapeRight"));

        /// <summary>
        /// Identifies the PortraitRightStateName dependency property.
        /// </summary>
        public static readonly DependencyProperty PortraitRightStateNameProperty =
            DependencyProperty.Register("PortraitRightStateName", typeof(string), typeof(OrientationActive), 
            new PropertyMetadata("Portrait"));

        #endregion

        /// <summary>
        /// Gets or sets the name of the landscape left state.
        /// </summary>
        public string LandscapeLeftStateName
        {
            get
            {
                return (string)GetValue(LandscapeLeftStateNameProperty);
            }
            set
            {
                SetValue(LandscapeLeftStateNameProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the landscape right state.
        /// </summary>
        public string LandscapeRightStateName
        {
            get
            {
                return (string)GetValue(LandscapeRightStateNameProperty);
            }
            set
            {
                SetValue(LandscapeRightStateNameProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the portrait right state.
        /// </summary>
        public string PortraitRightStateName
        {
            get
            {
                return (string)GetValue(PortraitRightStateNameProperty);
            }
            set
            {
                SetValue(PortraitRightStateNameProperty, value);
            }
        }

        /// <summary>
        /// Called when the action is invoked, changes the state of the Microsoft phone.
        /// </summary>
        /// <param name="parameter">The parameter to the action. If the action does not require a parameter, the parameter may be set to a null reference.</param>
        protected override void Invoke(object parameter)
        {
            PhoneApplicationPage page = AssociatedObject;
            // The cast with "as" gives null for any parameter that is not
            // OrientationChangedEventArgs, and reading Orientation from it then throws, so the
            // trigger must be the page's orientation change.
            switch ((parameter as OrientationChangedEventArgs).Orientation)
            {
                // All three portrait values end in the same state, so the page does not tell
                // upright from upside-down.
                case PageOrientation.Portrait:
                case PageOrientation.PortraitUp:
                case PageOrientation.PortraitDown:
                    // The state names come from the PortraitRightStateName,
                    // LandscapeLeftStateName and LandscapeRightStateName properties.
                    VisualStateManager.GoToState(page, PortraitRightStateName, true);
                    break;
                case PageOrientation.LandscapeLeft:
                    VisualStateManager.GoToState(page, LandscapeLeftStateName, true);
                    break;
                case PageOrientation.LandscapeRight:
                    VisualStateManager.GoToState(page, LandscapeRightStateName, true);
                    break;
                // The plain Landscape value changes no state, so the page keeps whatever state it
                // was in before.
                case PageOrientation.Landscape:
                    break;
            }
        }
    }
}
