// Stand-in for the phone itself: starts the app as the phone does and takes typed taps, one
// command a line. The tasks and message boxes of the stand-in read and print through the same
// reader and writer.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone
{
    public static class PhoneShell
    {
        internal static TextReader In = TextReader.Null;
        internal static TextWriter Out = TextWriter.Null;

        static int Main()
        {
            return Run(Console.In, Console.Out);
        }

        /// <summary>
        /// Creates the app, raises Launching and shows /MainPage.xaml, then runs each command of
        /// the input until it ends or the app closes. An exception out of the app goes to
        /// Application.UnhandledException and, unhandled, ends the app: 1 is returned then.
        /// </summary>
        public static int Run(TextReader input, TextWriter output)
        {
            In = input;
            Out = output;
            string nLine = null;
            do
            {
                try
                {
                    if (nLine == null)
                        Start();
                    else if (!Command(nLine.Trim()))
                        return 0;
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException)
                        ex = ex.InnerException;
                    if (!Application.Current.Handle(ex))
                    {
                        Out.WriteLine("app ended: " + ex.GetType().Name + ": " + ex.Message);
                        return 1;
                    }
                }
            }
            while ((nLine = In.ReadLine()) != null);
            return 0;
        }

        static void Start()
        {
            Activator.CreateInstance(typeof(PhoneShell).Assembly.GetTypes().First(nType => nType.IsSubclassOf(typeof(Application))));
            PhoneApplicationService.Current.Launch();
            PhoneApplicationFrame.Current.Navigated += (sender, e) => Out.WriteLine("page " + e.Uri);
            PhoneApplicationFrame.Current.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        /// <summary>
        /// Runs one command on the page shown; false when the app closes.
        /// </summary>
        static bool Command(string line)
        {
            string[] nWords = line.Split(new[] { ' ' }, 2);
            string nArgument = nWords.Length > 1 ? nWords[1] : "";
            PhoneApplicationPage nPage = (PhoneApplicationPage)PhoneApplicationFrame.Current.Content;
            switch (nWords[0])
            {
                case "tap":
                    object nPart = nPage.Parts.FirstOrDefault(p => p is Button && (Equals(((Button)p).Content, nArgument) || ((Button)p).Name == nArgument)
                        || p is ApplicationBarMenuItem && ((ApplicationBarMenuItem)p).Text == nArgument);
                    if (nPart is Button)
                        ((Button)nPart).RaiseClick();
                    else if (nPart is ApplicationBarMenuItem)
                        ((ApplicationBarMenuItem)nPart).RaiseClick();
                    else
                        Out.WriteLine("no button " + nArgument);
                    break;
                case "type":
                    string[] nNameText = nArgument.Split(new[] { ' ' }, 2);
                    TextBox nBox = nPage.FindName(nNameText[0]) as TextBox;
                    if (nBox == null)
                        Out.WriteLine("no text box " + nNameText[0]);
                    else
                        nBox.Text = nNameText.Length > 1 ? nNameText[1] : "";
                    break;
                case "pick":
                    string[] nNameIndex = nArgument.Split(' ');
                    ListBox nList = nPage.FindName(nNameIndex[0]) as ListBox;
                    int nIndex;
                    if (nList == null || nNameIndex.Length < 2 || !int.TryParse(nNameIndex[1], out nIndex))
                        Out.WriteLine("pick takes a list box and an index");
                    else
                        nList.SelectedItem = nIndex < 0 ? null : nList.ItemsSource.Cast<object>().ElementAt(nIndex);
                    break;
                case "turn":
                    PageOrientation nOrientation;
                    if (Enum.TryParse(nArgument, out nOrientation))
                        nPage.Turn(nOrientation);
                    else
                        Out.WriteLine("no orientation " + nArgument);
                    break;
                case "menu":
                    if (nPage.ApplicationBar != null)
                        nPage.ApplicationBar.ToggleMenu();
                    break;
                case "show":
                    Show(nPage, nArgument);
                    break;
                case "back":
                    if (PhoneApplicationFrame.Current.GoBack())
                        break;
                    PhoneApplicationService.Current.Close();
                    Out.WriteLine("closed");
                    return false;
                default:
                    Out.WriteLine("commands: tap TEXT, type NAME TEXT, pick NAME INDEX, turn ORIENTATION, menu, show NAME.Property, back");
                    break;
            }
            return true;
        }

        /// <summary>
        /// Prints NAME.Property[.Property]: NAME is an x:Name on the page or else a property of
        /// the page; a list prints its items, one a line.
        /// </summary>
        static void Show(PhoneApplicationPage page, string path)
        {
            string[] nNames = path.Split('.');
            object nValue = page.FindName(nNames[0]) ?? Property(page, nNames[0]);
            foreach (string nName in nNames.Skip(1))
                nValue = Property(nValue, nName);
            if (nValue is IEnumerable && !(nValue is string))
            {
                foreach (object nItem in (IEnumerable)nValue)
                    Out.WriteLine(nItem);
            }
            else
            {
                Out.WriteLine(nValue ?? "null");
            }
        }

        static object Property(object target, string name)
        {
            PropertyInfo nProperty = target == null ? null : target.GetType().GetProperty(name);
            return nProperty == null ? null : nProperty.GetValue(target);
        }

        internal static string Ask(string question)
        {
            Out.WriteLine(question);
            return In.ReadLine() ?? "";
        }

        /// <summary>
        /// The task's name and each of its values.
        /// </summary>
        internal static string Describe(object task)
        {
            return task.GetType().Name + string.Concat(task.GetType().GetProperties().Select(p => " " + p.Name + "=" + p.GetValue(task)));
        }
    }
}
