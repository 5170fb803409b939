/*
 * Checks visual states and controls through the shell's show command: the bounce button cycles its
 * states, turning picks an orientation state, the keyboard picker sets the text box's input scope,
 * and the menu changes the app bar's opacity.
 */
using Xunit;

namespace PhoneApp1.Tests
{
    public class StateTests
    {
        [Fact]
        public void BounceButtonCyclesTheBounceStates()
        {
            // With an empty way RunOn drops only the start page line; the taps print nothing, so
            // each output line comes from a show, and the cycle wraps from Bounce3 to Bounce1.
            Assert.Equal(new[] { "Bounce2", "Bounce3", "Bounce1", "Bounce2" }, Phone.RunOn(new string[0],
                "tap BounceButton", "show BounceStates.CurrentState.Name", "tap BounceButton", "show BounceStates.CurrentState.Name",
                "tap BounceButton", "show BounceStates.CurrentState.Name", "tap BounceButton", "show BounceStates.CurrentState.Name"));
        }

        [Fact]
        public void TurningPicksTheOrientationStateAndPlainLandscapeKeepsIt()
        {
            // Plain Landscape keeps the LandscapeLeft state set before it, while PortraitUp maps
            // to the Portrait state.
            Assert.Equal(new[] { "LandscapeLeft", "LandscapeLeft", "LandscapeRight", "Portrait" }, Phone.RunOn(new[] { "tap B1" },
                "turn LandscapeLeft", "show OrientationStates.CurrentState.Name", "turn Landscape", "show OrientationStates.CurrentState.Name",
                "turn LandscapeRight", "show OrientationStates.CurrentState.Name", "turn PortraitUp", "show OrientationStates.CurrentState.Name"));
        }

        [Fact]
        public void PickedKeyboardBecomesTheInputScopeAndAClearedPickKeepsIt()
        {
            // Index 2 picks the third listed name, Number; -1 clears the pick, and the scope still
            // reads Number afterwards.
            Assert.Equal(new[] { "[Chat, Chat]", "[EmailSmtpAddress, EmailSmtpAddress]", "[Number, Number]", "[Search, Search]", "[TelephoneNumber, TelephoneNumber]", "[Text, Text]", "[Url, Url]", "Number", "Number" },
                Phone.RunOn(new[] { "tap B2" }, "show InputScopeList.ItemsSource", "pick InputScopeList 2", "show InputText.InputScope.Names", "pick InputScopeList -1", "show InputText.InputScope.Names"));
        }

        [Fact]
        public void OpenMenuMakesTheAppBarOpaqueUntilItCloses()
        {
            // The first menu command opens the menu and shows opacity 1; the second closes it and
            // shows 0.5.
            Assert.Equal(new[] { "1", "0.5", "Warning: This is a message box !" },
                Phone.RunOn(new[] { "tap B2" }, "menu", "show ApplicationBar.Opacity", "menu", "show ApplicationBar.Opacity", "tap message"));
        }

        [Fact]
        public void EnumValuesOfATypeThatIsNoEnumIsEmpty()
        {
            Assert.Empty(Utilities.EnumValues<int>(typeof(string)));
        }
    }
}
