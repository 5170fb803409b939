/*
 * Runs the shell from a fresh start and checks the page lines it prints: the app opens on the main
 * page with the frame as root visual, buttons open pages, and back returns or, on the first page,
 * closes the app.
 */
using System.Windows;
using Xunit;

namespace PhoneApp1.Tests
{
    public class NavigationTests
    {
        [Fact]
        public void AppStartsOnMainPageAndBackThereClosesIt()
        {
            Assert.Equal(new[] { "page /MainPage.xaml" }, Phone.Run());
            Assert.Same(Phone.Frame, Application.Current.RootVisual);
            Assert.IsType<MainPage>(Phone.Frame.Content);
            Assert.Equal(new[] { "page /MainPage.xaml", "closed" }, Phone.Run("back"));
        }

        [Fact]
        public void ButtonsOpenTheirPagesAfterHidePageAndBackReturns()
        {
            string[] nOutput = Phone.Run("tap B1", "tap TopLeftButton", "back", "tap TopRightButton", "back", "back", "tap B2", "back", "tap B3");
            // Each line reads "page <uri>", so cutting five characters from each end leaves the
            // path: "page /MainPage.xaml" gives "/MainPage".
            Assert.Equal(new[] { "/MainPage", "/OrientationPage", "/ChooserTask", "/OrientationPage", "/LauncherTask", "/OrientationPage", "/MainPage", "/SIPpage", "/MainPage", "/RingLoadingPage" },
                System.Array.ConvertAll(nOutput, l => l.Substring(5, l.Length - 10)));
        }
    }
}
