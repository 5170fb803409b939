/*
 * Launches phone launcher tasks from button clicks, with one handler per task. The search, browser
 * and media handlers read a text box and do nothing when it is null or empty, while the
 * marketplace handlers use fixed settings. Each click builds a fresh task object, sets its
 * properties and then calls Show, so the handlers share no state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

using Microsoft.Phone.Tasks;

namespace PhoneApp1
{
    public partial class LauncherTask : PhoneApplicationPage
    {
        // Constructor
        public LauncherTask()
        {
            // Loads the XAML that defines the Search, WebBrowser and MediaPlayer text boxes that
            // the handlers read.
            InitializeComponent();
        }

        // Call SearchTask
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Whitespace-only text passes this check and is still sent as the query.
            if (!string.IsNullOrEmpty(Search.Text))
            {
                SearchTask nSearch = new SearchTask();
                nSearch.SearchQuery = Search.Text;
                // Show is called only after the query is set, so the task receives it.
                nSearch.Show();
            }
        }

        // Call WebBrowserTask
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(WebBrowser.Text))
            {
                WebBrowserTask nWebBrowser = new WebBrowserTask();
                nWebBrowser.Uri = new Uri(WebBrowser.Text, UriKind.RelativeOrAbsolute);
                nWebBrowser.Show();
            }
        }

        // Call MediaPlayerLauncher
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(MediaPlayer.Text))
            {
                MediaPlayerLauncher nMediaLancher = new MediaPlayerLauncher();
                // The flags are combined with bitwise OR, so the player offers both pause and
                // stop.
                nMediaLancher.Controls = MediaPlaybackControls.Pause | MediaPlaybackControls.Stop;
                // RelativeOrAbsolute lets text that is not a full address still build a Uri.
                nMediaLancher.Media = new Uri(MediaPlayer.Text, UriKind.RelativeOrAbsolute);
                nMediaLancher.Show();
            }
        }

        // Call MarketplaceHubTask
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            MarketplaceHubTask nMarketplaceHubTask = new MarketplaceHubTask();
            // Limits the hub to applications rather than other marketplace content.
            nMarketplaceHubTask.ContentType = MarketplaceContentType.Applications;
            nMarketplaceHubTask.Show();
        }

        // Call MarketplaceDetailTask
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            MarketplaceDetailTask nMarketplaceDetailTask = new MarketplaceDetailTask();
            nMarketplaceDetailTask.ContentIdentifier = "00000000-0000-0000-0000-000000000000";
            nMarketplaceDetailTask.Show();
        }

        // Call MarketplaceReviewTask
        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            MarketplaceReviewTask nMarketplaceReviewTask = new MarketplaceReviewTask();
            // Shows the review page without setting any properties.
            nMarketplaceReviewTask.Show();
        }

        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            MarketplaceSearchTask nMarketplaceSearchTask = new MarketplaceSearchTask();
            nMarketplaceSearchTask.ContentType = MarketplaceContentType.Applications;
            // The search terms are fixed, so this handler reads no text box.
            nMarketplaceSearchTask.SearchTerms = "Weather";
            nMarketplaceSearchTask.Show();
        }
    }
}
