/*
 * Page that plays its DisplayPage animation on every arrival and offers two buttons leading to the
 * chooser-task page and the launcher-task page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace PhoneApp1
{
    public partial class OrientationPage : PhoneApplicationPage
    {
        public OrientationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every arrival, including Back, so the entry animation replays each time.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            DisplayPage.Begin();
        }

        private void TopLeftButton_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/ChooserTask.xaml", UriKind.Relative));
        }

        private void TopRightButton_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/LauncherTask.xaml", UriKind.Relative));
        }
    }

    
}
