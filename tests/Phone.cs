using System;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Phone;
using Microsoft.Phone.Controls;
using Xunit;

// Application.Current and the shell's reader and writer are statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhoneApp1.Tests
{
    /// <summary>
    /// Drives the app through the shell, as a person at it would.
    /// </summary>
    static class Phone
    {
        public static string[] Run(params string[] lines)
        {
            StringWriter nOutput = new StringWriter();
            PhoneShell.Run(new StringReader(string.Join("\n", lines)), nOutput);
            return nOutput.ToString().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToArray();
        }

        /// <summary>
        /// Takes the way to a page, then the commands there; returns what they printed.
        /// </summary>
        public static string[] RunOn(string[] way, params string[] lines)
        {
            return Run(way.Concat(lines).ToArray()).Skip(way.Length + 1).ToArray();
        }

        public static T Find<T>(string name)
        {
            return (T)((FrameworkElement)Frame.Content).FindName(name);
        }

        public static PhoneApplicationFrame Frame
        {
            get { return ((App)Application.Current).RootFrame; }
        }
    }
}
