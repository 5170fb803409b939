// Stand-in for the phone's launchers and choosers (Windows Phone SDK 7.1, Microsoft.Phone.Tasks),
// with only the members that src/ uses. A launcher prints the task and what it was given; a
// chooser asks the person at the shell, an empty answer being Cancel. The marketplace tasks buy
// nothing and ask for no account.
using System;
using System.IO;
using Microsoft.Phone;

namespace Microsoft.Phone.Tasks
{
    public enum TaskResult
    {
        None,
        OK,
        Cancel
    }

    public class TaskEventArgs : EventArgs
    {
        public TaskResult TaskResult { get; set; }
    }

    public class PhoneNumberResult : TaskEventArgs
    {
        public string PhoneNumber { get; internal set; }
    }

    public class EmailResult : TaskEventArgs
    {
        public string Email { get; internal set; }
    }

    public class PhotoResult : TaskEventArgs
    {
        public Stream ChosenPhoto { get; internal set; }

        public string OriginalFileName { get; internal set; }
    }

    public abstract class ChooserBase<TTaskEventArgs> where TTaskEventArgs : TaskEventArgs, new()
    {
        public event EventHandler<TTaskEventArgs> Completed;

        /// <summary>
        /// Asks the person at the shell and raises Completed with the answer: OK, or Cancel when
        /// it is empty.
        /// </summary>
        public void Show()
        {
            string nAnswer = PhoneShell.Ask(PhoneShell.Describe(this) + ": " + Question);
            TTaskEventArgs nResult = new TTaskEventArgs();
            nResult.TaskResult = nAnswer.Length == 0 ? TaskResult.Cancel : TaskResult.OK;
            if (nResult.TaskResult == TaskResult.OK)
                Answer(nResult, nAnswer);
            if (Completed != null)
                Completed(this, nResult);
        }

        internal abstract string Question { get; }

        internal abstract void Answer(TTaskEventArgs result, string answer);
    }

    /// <summary>
    /// A save task: only the answer y saves.
    /// </summary>
    public abstract class SaveTask : ChooserBase<TaskEventArgs>
    {
        internal override string Question => "save? (y)";

        internal override void Answer(TaskEventArgs result, string answer)
        {
            result.TaskResult = answer == "y" ? TaskResult.OK : TaskResult.Cancel;
        }
    }

    public class SavePhoneNumberTask : SaveTask
    {
        public string PhoneNumber { get; set; }
    }

    public class SaveEmailAddressTask : SaveTask
    {
        public string Email { get; set; }
    }

    public class PhoneNumberChooserTask : ChooserBase<PhoneNumberResult>
    {
        internal override string Question => "phone number?";

        internal override void Answer(PhoneNumberResult result, string answer)
        {
            result.PhoneNumber = answer;
        }
    }

    public class EmailAddressChooserTask : ChooserBase<EmailResult>
    {
        internal override string Question => "e-mail address?";

        internal override void Answer(EmailResult result, string answer)
        {
            result.Email = answer;
        }
    }

    /// <summary>
    /// The camera: the photo is the file at the path given.
    /// </summary>
    public class CameraCaptureTask : ChooserBase<PhotoResult>
    {
        internal override string Question => "photo file?";

        internal override void Answer(PhotoResult result, string answer)
        {
            result.ChosenPhoto = new MemoryStream(File.ReadAllBytes(answer));
            result.OriginalFileName = answer;
        }
    }

    public class PhotoChooserTask : CameraCaptureTask
    {
        public int PixelHeight { get; set; }

        public int PixelWidth { get; set; }

        public bool ShowCamera { get; set; }
    }

    /// <summary>
    /// Show prints the task and what it was given.
    /// </summary>
    public abstract class Launcher
    {
        public void Show()
        {
            PhoneShell.Out.WriteLine(PhoneShell.Describe(this));
        }
    }

    public class PhoneCallTask : Launcher
    {
        public string PhoneNumber { get; set; }
    }

    public class SmsComposeTask : Launcher
    {
        public string To { get; set; }

        public string Body { get; set; }
    }

    public class EmailComposeTask : Launcher
    {
        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }
    }

    public class SearchTask : Launcher
    {
        public string SearchQuery { get; set; }
    }

    public class WebBrowserTask : Launcher
    {
        public Uri Uri { get; set; }
    }

    [Flags]
    public enum MediaPlaybackControls
    {
        Pause = 1,
        Stop = 2
    }

    public class MediaPlayerLauncher : Launcher
    {
        public Uri Media { get; set; }

        public MediaPlaybackControls Controls { get; set; }
    }

    public enum MarketplaceContentType
    {
        Applications
    }

    public class MarketplaceHubTask : Launcher
    {
        public MarketplaceContentType ContentType { get; set; }
    }

    public class MarketplaceDetailTask : Launcher
    {
        public string ContentIdentifier { get; set; }
    }

    public class MarketplaceReviewTask : Launcher
    {
    }

    public class MarketplaceSearchTask : Launcher
    {
        public MarketplaceContentType ContentType { get; set; }

        public string SearchTerms { get; set; }
    }
}
