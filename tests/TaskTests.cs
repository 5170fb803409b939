/*
 * Reaches the chooser and launcher task pages from the main page through the orientation page's
 * two corner buttons and checks the task lines the shell prints, including that commands needing
 * typed or chosen input print nothing until that input exists.
 */
using Xunit;

namespace PhoneApp1.Tests
{
    public class ChooserTaskTests
    {
        /// <summary>
        /// RunOn drops the start page line plus one page line per step, three lines here.
        /// </summary>
        static readonly string[] Way = { "tap B1", "tap TopLeftButton" };

        [Fact]
        public void SavePhoneNumberOnlyWhenTyped()
        {
            // The first save tap prints nothing because PhoneNum is still empty; once a number is
            // typed the prompt appears, and the answer y gives the first message while n gives the
            // second.
            Assert.Equal(new[] { "SavePhoneNumberTask PhoneNumber=555: save? (y)", "电话号码已经保存！", "SavePhoneNumberTask PhoneNumber=555: save? (y)", "电话号码没有保存！" },
                Phone.RunOn(Way, "tap save number", "type PhoneNum 555", "tap save number", "y", "tap save number", "n"));
        }

        [Fact]
        public void ChosenPhoneNumberStaysWhenCancelled()
        {
            // Index 2 is the show output after the two chooser prompts; the empty answer to the
            // second prompt cancels it, so the earlier 555 stays.
            Assert.Equal("555", Phone.RunOn(Way, "tap choose number", "555", "tap choose number", "", "show PhoneNumChooser.Text")[2]);
        }

        [Fact]
        public void CallTheChosenNumber()
        {
            // Calling before any number is chosen prints nothing, so the first line is the chooser
            // prompt.
            Assert.Equal(new[] { "PhoneNumberChooserTask: phone number?", "PhoneCallTask PhoneNumber=555" },
                Phone.RunOn(Way, "tap call", "tap choose number", "555", "tap call"));
        }

        [Fact]
        public void TextTheInvitation()
        {
            // Index 0 is the chooser prompt and index 1 the SMS line, whose body goes on past the
            // checked prefix.
            Assert.StartsWith("SmsComposeTask To=555 Body=http://www.forum.example/", Phone.RunOn(Way, "tap choose number", "555", "tap text")[1]);
        }

        [Fact]
        public void SaveEmailAddress()
        {
            // An empty answer, like n, leaves the address unsaved.
            Assert.Equal(new[] { "SaveEmailAddressTask Email=a@b.c: save? (y)", "电子邮件地址已经保存！", "SaveEmailAddressTask Email=a@b.c: save? (y)", "电子邮件地址没有保存！" },
                Phone.RunOn(Way, "tap save address", "type EmailAddress a@b.c", "tap save address", "y", "tap save address", ""));
        }

        [Fact]
        public void ChooseEmailAddress()
        {
            Assert.Equal("a@b.c", Phone.RunOn(Way, "tap choose address", "a@b.c", "show EmailAddressChooser.Text")[1]);
        }

        [Fact]
        public void MailTheInvitationToTheChosenAddress()
        {
            Assert.Equal(new[] { "EmailAddressChooserTask: e-mail address?", "EmailComposeTask To=a@b.c Subject=我们一起参加星河比赛吧 Body=参加比赛一起赢取800哦。" },
                Phone.RunOn(Way, "tap mail", "tap choose address", "a@b.c", "tap mail"));
        }
    }

    public class LauncherTaskTests
    {
        static readonly string[] Way = { "tap B1", "tap TopRightButton" };

        [Fact]
        public void SearchOnlyWhenTyped()
        {
            // The search tap before typing prints nothing.
            Assert.Equal(new[] { "SearchTask SearchQuery=weather" }, Phone.RunOn(Way, "tap search", "type Search weather", "tap search"));
        }

        [Fact]
        public void OpenTheWebBrowser()
        {
            Assert.Equal(new[] { "WebBrowserTask Uri=http://localhost/" }, Phone.RunOn(Way, "type WebBrowser http://localhost/", "tap web browser"));
        }

        [Fact]
        public void PlayMediaWithPauseAndStopAlsoFromAnAddressThatIsNotFull()
        {
            // An address that is not full is passed on and printed as typed.
            Assert.Equal(new[] { "MediaPlayerLauncher Media=http://localhost/a.mp3 Controls=Pause, Stop", "MediaPlayerLauncher Media=a.mp3 Controls=Pause, Stop" },
                Phone.RunOn(Way, "type MediaPlayer http://localhost/a.mp3", "tap media player", "type MediaPlayer a.mp3", "tap media player"));
        }

        [Fact]
        public void OpenTheMarketplace()
        {
            Assert.Equal(new[] { "MarketplaceHubTask ContentType=Applications", "MarketplaceDetailTask ContentIdentifier=00000000-0000-0000-0000-000000000000", "MarketplaceReviewTask", "MarketplaceSearchTask ContentType=Applications SearchTerms=Weather" },
                Phone.RunOn(Way, "tap marketplace hub", "tap marketplace detail", "tap marketplace review", "tap marketplace search"));
        }
    }
}
