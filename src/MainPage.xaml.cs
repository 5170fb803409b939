/*
 * Main menu page where one button steps through three bounce visual states and three buttons
 * navigate to other pages. Leaving is delayed so a hide animation can play: OnNavigatingFrom
 * cancels an in-app navigation, keeps its target in UriToNacigateTo and starts HidePage, and
 * HodePage_Completed later repeats the navigation. DisplayPage plays each time the page is arrived
 * at.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace PhoneApp1 {
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Index of the next bounce step, kept in 0..2 by the modulo in BounceButton_Click.
        /// </summary>
        int state = 0;

        // Constructor
        public MainPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Trace: state 0 goes to Bounce2 and becomes 1, then 1 goes to Bounce3 and becomes 2, then
        /// 2 goes to Bounce1 and returns to 0, so the states run 2, 3, 1 in a loop.
        /// </summary>
        private void BounceButton_Click(object sender, RoutedEventArgs e)
        {
            switch (state)
            {
                case 0:
                    VisualStateManager.GoToState(this, "Bounce2", true);
                    break;
                case 1:
                    VisualStateManager.GoToState(this, "Bounce3", true);
                    break;
                case 2:
                    VisualStateManager.GoToState(this, "Bounce1", true);
                    break;
            }
            state = (state + 1) % 3;
        }

       

        private void B1_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/OrientationPage.xaml", UriKind.Relative));
        }

        private void B2_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/SIPpage.xaml", UriKind.Relative));
        }

        private void B3_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/RingLoadingPage.xaml", UriKind.Relative));
        }

        /// <summary>
        /// Non-null only between the cancelled first navigation and its replay; it tells
        /// OnNavigatingFrom to let the second navigation through.
        /// </summary>
        Uri _UriToNacigateTo = null;
        public Uri UriToNacigateTo
        {
            get { return _UriToNacigateTo; }
            set { _UriToNacigateTo = value; }
        }

        bool _IsCurrentApp = false;
        public bool IsCurrentApp
        {
            get { return _IsCurrentApp; }
            set { _IsCurrentApp = value; }
        }

        protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            base.OnNavigatingFrom(e);

            // Only a navigation started inside this app is held and replayed after the animation;
            // an outside one, such as Back out of the app, goes at once.
            IsCurrentApp = e.IsNavigationInitiator;
            // On the first in-app navigation the target is null and the app started it, so it is
            // cancelled and saved. The replay arrives with the target set, takes the else branch
            // and clears it, so the next departure is held again.
            if (UriToNacigateTo == null && IsCurrentApp)
            {
                e.Cancel = true;
                UriToNacigateTo = e.Uri;
                HidePage.Begin();
            }
            else
            {
                UriToNacigateTo = null;
            }
        }

        /// <summary>
        /// Replays the saved navigation only if the held one came from inside the app;
        /// UriToNacigateTo is still set here and is cleared by the OnNavigatingFrom that the replay
        /// triggers.
        /// </summary>
        private void HodePage_Completed(object sender, EventArgs e)
        {
            if(IsCurrentApp)
                this.NavigationService.Navigate(UriToNacigateTo);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            DisplayPage.Begin();
        }
    }
}
