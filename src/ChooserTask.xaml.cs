/*
 * Lets the user save a typed phone number or email address to contacts, pick an existing number or
 * address, and then call, text or email the picked one. The save and chooser tasks are kept as
 * fields and their Completed handlers are wired once in the constructor. Each chooser result is
 * written into a text box, and the call, SMS and email buttons read only those text boxes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;

namespace PhoneApp1
{
    public partial class ChooserTask : PhoneApplicationPage
    {
        /// <summary>
        /// Kept as fields so the same instance carries the Completed subscription made in the
        /// constructor; the call, SMS and email compose tasks are built per click because no result
        /// of theirs is handled.
        /// </summary>
        SavePhoneNumberTask nSavePhoneNum = new SavePhoneNumberTask();
        PhoneNumberChooserTask nPhoneNumChooser = new PhoneNumberChooserTask();
        SaveEmailAddressTask nSaveEmailAddress = new SaveEmailAddressTask();
        EmailAddressChooserTask nEmailAddressChooser = new EmailAddressChooserTask();

        public ChooserTask()
        {
            InitializeComponent();
            // Subscribing here rather than when Show is called lets a result still reach the page
            // if the page is rebuilt when the app returns from the task.
            nSavePhoneNum.Completed += new EventHandler<TaskEventArgs>(nSavePhoneNum_Completed);
            nPhoneNumChooser.Completed += new EventHandler<PhoneNumberResult>(nPhoneNumChooser_Completed);
            nSaveEmailAddress.Completed += new EventHandler<TaskEventArgs>(nSaveEmailAddress_Completed);
            nEmailAddressChooser.Completed += new EventHandler<EmailResult>(nEmailAddressChooser_Completed);
        }

        void nSavePhoneNum_Completed(object sender, TaskEventArgs e)
        {
            // Any result other than OK, including a cancel, shows the not-saved message.
            if (e.TaskResult == TaskResult.OK)
                MessageBox.Show("电话号码已经保存！");
            else
                MessageBox.Show("电话号码没有保存！");
        }

        private void Button_Click(object sender, RoutedEventArgs e)//保存电话
        {
            // An empty box does nothing, so the save task never opens without a number.
            if (!string.IsNullOrEmpty(this.PhoneNum.Text))
            {
                nSavePhoneNum.PhoneNumber = this.PhoneNum.Text;
                nSavePhoneNum.Show();
            }
        }

        void nPhoneNumChooser_Completed(object sender, PhoneNumberResult e)
        {
            // On cancel the box keeps its previous value, so an earlier pick stays usable for
            // calling or texting.
            if (e.TaskResult == TaskResult.OK)
            {
                this.PhoneNumChooser.Text = e.PhoneNumber;
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)//选择电话号码
        {
            nPhoneNumChooser.Show();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)//拨打电话
        {
            // Reads the chooser's result box, not the save box; with it empty the click does
            // nothing.
            if (!string.IsNullOrEmpty(this.PhoneNumChooser.Text))
            {
                PhoneCallTask nPhoneCall = new PhoneCallTask();
                nPhoneCall.PhoneNumber = this.PhoneNumChooser.Text;
                nPhoneCall.Show();
            }
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.PhoneNumChooser.Text))
            {
                // Texts the same picked number with a fixed body; the task only opens the compose
                // screen and the user still sends the message.
                var nSmsComposeTask = new SmsComposeTask();
                nSmsComposeTask.To = this.PhoneNumChooser.Text;
                nSmsComposeTask.Body = "http://www.forum.example/thread-3624-1.html星河和云帆联合，重拳出击，夏日清凉来袭~ Lumia800带回家~";
                nSmsComposeTask.Show();
            }
        }

        void nSaveEmailAddress_Completed(object sender, TaskEventArgs e)
        {
            if (e.TaskResult == TaskResult.OK)
                MessageBox.Show("电子邮件地址已经保存！");
            else
                MessageBox.Show("电子邮件地址没有保存！");
        }

        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            // As with the phone number, an empty address skips the save task.
            if (!string.IsNullOrEmpty(this.EmailAddress.Text))
            {
                nSaveEmailAddress.Email = this.EmailAddress.Text;
                nSaveEmailAddress.Show();
            }
        }
        void nEmailAddressChooser_Completed(object sender, EmailResult e)
        {
            // A cancelled pick leaves the previous address in place.
            if (e.TaskResult == TaskResult.OK)
            {
                this.EmailAddressChooser.Text = e.Email;
            }
        }

        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            nEmailAddressChooser.Show();
        }

        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.EmailAddressChooser.Text))
            {
                // Addressed to the picked email address with a fixed subject and body; like the
                // SMS, it only opens the compose screen.
                var nEmailComposeTask = new EmailComposeTask();
                nEmailComposeTask.To = this.EmailAddressChooser.Text;
                nEmailComposeTask.Subject = "我们一起参加星河比赛吧";
                nEmailComposeTask.Body = "参加比赛一起赢取800哦。";
                nEmailComposeTask.Show();
            }
        }
    }
}
