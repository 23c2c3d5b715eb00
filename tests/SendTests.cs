/*
 * Tests that drive the contact form through sending SMS. Each test starts the phone process from
 * Ui.StartPhone, opens FrmSms, loads contacts from a temporary file and clicks the form's own
 * buttons and menus. Ui.Answering fills in or answers each modal box that comes up and returns
 * their titles. The test then checks what the phone wrote to the outbox file, the form's history
 * tables and its status bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuickSms;
using Xunit;

namespace Tests
{
    public class SendTests : IDisposable
    {
        /// <summary>
        /// The phone process writes one line per SMS it accepts to this file, which the Sent
        /// property reads back.
        /// </summary>
        readonly string Outbox = Path.Combine(Path.GetTempPath(), "quicksms-tests", "outbox.txt");
        Process Phone;
        FrmSms Form;
        /// <summary>
        /// Number that the send dialog showed, captured by SendSelected before it fills in the
        /// message.
        /// </summary>
        string ShownNo;

        /// <summary>
        /// Each test gets its own instance, so this runs after each one. The form and its modem are
        /// closed before the phone process is stopped. Either field stays null when a test never
        /// set it, and the plug test clears Phone itself once it has stopped it.
        /// </summary>
        public void Dispose()
        {
            if (Form != null)
                Ui.Close(Form);
            if (Phone != null)
                Ui.StopPhone(Phone);
        }

        // The phone started, FrmSms opened with one contact per number, all of them selected
        void WithContacts(params string[] aMobileNos)
        {
            Phone = Ui.StartPhone(Outbox);
            Form = Ui.OpenSms();
            // Each number becomes one tab-separated line of index, name and number. For
            // ("60123456789", "12AB") the file holds "0\tContact 0\t60123456789\t\n1\tContact
            // 1\t12AB\t\n".
            Ui.OpenFile(Form, Ui.TempFile("send.sms", string.Concat(aMobileNos.Select((n, i) => i + "\tContact " + i + "\t" + n + "\t\n"))));
            Ui.SelectAll(Form);
        }

        List<string> SendSelected(string aMessage, params Action<Form>[] aMore)
        {
            // Answers the first box, the send dialog, with aMessage. Any boxes after it are
            // answered by aMore in order.
            Action<Form> lSend = f =>
            {
                ShownNo = ((FrmSendSms)f).TxtBxMobileNo.Text;
                ((FrmSendSms)f).TxtBxMsg.Text = aMessage;
                Ui.Accept(f);
            };
            return Ui.Answering(() => Ui.Click(Form, "BtnSmsSend"), new[] { lSend }.Concat(aMore).ToArray());
        }

        string[] Sent
        {
            // StartPhone deletes the outbox, so when no SMS went through there is no file and this
            // returns an empty array.
            get { return File.Exists(Outbox) ? File.ReadAllLines(Outbox) : new string[0]; }
        }

        // "mobile no: last SMS date set, history statuses" of each contact
        string[] Contacts()
        {
            DataTable lHistory = Ui.Get<DataTable>(Form, "TbSmsSend");
            // Shows whether "Last SMS Date" is non-empty, then the status and text of every
            // TbSmsSend row whose "Mobile Oid" matches the contact's "Object Id". Example: "12AB:
            // True, Fail Hello\r\nthere".
            return Ui.Get<DataTable>(Form, "TbMobile").Rows.Cast<DataRow>().Select(r => r["Mobile No"] + ": " + ((string)r["Last SMS Date"] != "") + ", "
                + string.Join(" ", lHistory.Rows.Cast<DataRow>().Where(h => h["Mobile Oid"].Equals(r["Object Id"])).Select(h => h["SMS Status"] + " " + h["SMS Text"]))).ToArray();
        }

        [Fact]
        public void PlugAndUnplug_FindAndLoseThePhone()
        {
            // The form opens before any phone runs, so it starts with no phone.
            Form = Ui.OpenSms();
            ToolStripStatusLabel lPort = Ui.Get<ToolStripStatusLabel>(Form, "SbSmallMsg");
            Assert.Equal("No mobile phone connected or detected!", Ui.Status(Form));

            Phone = Ui.StartPhone(Outbox);
            DeviceChange(0x8000);
            // Waits up to 10 s with the message loop running. On failure the assertion shows the
            // actual status.
            Assert.True(Ui.WaitFor(() => Ui.Status(Form) == "StandIn Phone", 10000), Ui.Status(Form));
            Assert.Equal(Ui.PhonePort, lPort.Text);

            Ui.StopPhone(Phone);
            // Cleared so that Dispose doesn't stop the same process a second time.
            Phone = null;
            DeviceChange(0x8004);
            Assert.True(Ui.WaitFor(() => Ui.Status(Form) == "No mobile phone connected or detected!", 10000), Ui.Status(Form));
            Assert.Equal("", lPort.Text);
        }

        void DeviceChange(int aEvent)
        {
            // Builds a raw window message with the event code in WParam and passes it straight to
            // the form's protected WndProc.
            object[] lArgs = { Message.Create(Form.Handle, 0x0219, (IntPtr)aEvent, IntPtr.Zero) };
            typeof(FrmSms).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Form, lArgs);
        }

        [Fact]
        public void SendSms_SendsToEachSelectedContact_ARejectedNumberFails()
        {
            WithContacts("60123456789", "12AB");
            List<string> lSeen = SendSelected("Hello\r\nthere");

            Assert.Equal(new[] { "Send SMS" }, lSeen);
            // The number box shows the first selected number followed by dots.
            Assert.Equal("60123456789.......", ShownNo);
            Assert.Equal(new[] { "60123456789: True, OK Hello\r\nthere", "12AB: True, Fail Hello\r\nthere" }, Contacts());
            // The history keeps the CRLF in the message, but the phone's outbox line holds it as a
            // literal backslash-n. "12AB" is failed and never reaches the outbox.
            Assert.Equal(new[] { "60123456789\tHello\\nthere" }, Sent);
            Assert.Equal("Total successfull SMS: 1, total fail: 1", Ui.Status(Form));
            Assert.Equal("TpSmsHistory", Ui.Get<TabControl>(Form, "TabSms").SelectedTab.Name);
        }

        [Fact]
        public void SendSms_UnregisteredStopsAfterThreeTries()
        {
            WithContacts("60100000001", "60100000002", "60100000003", "60100000004");

            // The fourth contact gets no SMS. The registration box that comes up after the third
            // send is answered with OK.
            List<string> lSeen = SendSelected("Hi", Ui.Reply(DialogResult.OK));

            Assert.Equal(new[] { "Send SMS", "Register QuickSMS: You can only send 3 SMS, please register to remove this restriction" }, lSeen);
            Assert.Equal(3, Sent.Length);
            Assert.Equal("Total successfull SMS: 3, total fail: 0", Ui.Status(Form));
        }

        [Fact]
        public void SendSms_SortedByLastSmsDate_SendsToEverySelectedContact()
        {
            WithContacts("60100000001", "60100000002", "60100000003");
            SendSelected("First");
            // The list is re-sorted after the first run, and the selection is made again. The test
            // checks that every contact still gets the second SMS.
            Ui.Click(Form, "MnuSortLastSMS");
            Ui.SelectAll(Form);

            SendSelected("Second");

            Assert.Equal(6, Sent.Length);
            Assert.All(Contacts(), c => Assert.EndsWith(": True, OK First OK Second", c));
        }

        [Fact]
        public void SendSms_CancelOnTheBusyFormStopsTheRun()
        {
            WithContacts("60100000001", "60100000002");
            // Pausing the phone process with SIGSTOP keeps the send waiting, so the busy form
            // stays up until Cancel is clicked.
            Ui.Signal(Phone, "STOP");
            Timer lCancel = new Timer();
            lCancel.Interval = 50;
            lCancel.Tick += (s, e) =>
            {
                // The open forms are copied first, so a form closing during the loop doesn't
                // change the collection being enumerated.
                foreach (Form f in new ArrayList(Application.OpenForms))
                    if (f is FrmShowBusy && f.Visible)
                        Ui.Click(f, "BtnCancel");
            };
            lCancel.Start();
            List<string> lSeen;
            try
            {
                lSeen = SendSelected("Hi", Ui.Reply(DialogResult.OK));
            }
            finally
            {
                lCancel.Dispose();
                // Resumes the phone even when the send throws, so that Dispose can stop it.
                Ui.Signal(Phone, "CONT");
            }

            Assert.Equal(new[] { "Send SMS", "SMS aborted: You have cancel the SMS sending operation, to know which SMS had been sent, see the 'SMS History'" }, lSeen);
            Assert.Equal("Total successfull SMS: 0, total fail: 0", Ui.Status(Form));
            // No history row may point at a contact after a cancelled run.
            Assert.DoesNotContain(Ui.Get<DataTable>(Form, "TbSmsSend").Rows.Cast<DataRow>(), h => h["Mobile Oid"] != DBNull.Value);
        }

        [Fact]
        public void AdHocSms_SendsThroughThePhoneAndTellsTheResult()
        {
            // With no numbers the file is empty, so only the ad hoc path sends anything.
            WithContacts();

            List<string> lSeen = Ui.Answering(() => Ui.Click(Form, "MnuPhoneAdHocSMS"), f =>
            {
                ((FrmSendSms)f).TxtBxMobileNo.Text = "60111222333";
                ((FrmSendSms)f).TxtBxMsg.Text = "Ad hoc";
                Ui.Accept(f);
            }, Ui.Reply(DialogResult.OK));

            Assert.Equal(new[] { "Send SMS", "Send SMS: The SMS has been sent to '60111222333'" }, lSeen);
            Assert.Equal(new[] { "60111222333\tAd hoc" }, Sent);
        }

        [Fact]
        public void SendDialog_RefusesAnEmptyNumberOrMessage()
        {
            WithContacts();
            FrmSendSms lDialog = null;
            bool lStillOpen = false;

            // The first answer leaves the number empty. Accepting then raises the first error box,
            // and the next answer gets that box. It closes the box and accepts the same dialog
            // again with a blank message. The third answer closes the second error box, records
            // that the dialog is still open, then cancels the dialog.
            List<string> lSeen = Ui.Answering(() => Ui.Click(Form, "MnuPhoneAdHocSMS"), f =>
            {
                lDialog = (FrmSendSms)f;
                lDialog.TxtBxMsg.Text = "No number";
                Ui.Accept(f);
            }, f =>
            {
                f.DialogResult = DialogResult.OK;
                lDialog.TxtBxMobileNo.Text = "60111222333";
                lDialog.TxtBxMsg.Text = " ";
                Ui.Accept(lDialog);
            }, f =>
            {
                f.DialogResult = DialogResult.OK;
                lStillOpen = lDialog.Visible;
                lDialog.DialogResult = DialogResult.Cancel;
            });

            Assert.Equal(new[] { "Send SMS", "Mobile No Error: Mobile No cannot be empty, please fill it in", "Message Error: Message cannot be empty, please fill it in" }, lSeen);
            Assert.True(lStillOpen);
            Assert.Empty(Sent);
        }

        [Fact]
        public void NoPhone_NoPortAnswers_SendingWarns()
        {
            // The phone process isn't started, so no port should answer.
            Assert.Null(ManagerSerialPort.GetMobilePhone());
            Form = Ui.OpenSms();

            foreach (string lItem in new[] { "BtnSmsSend", "MnuPhoneAdHocSMS" })
                Assert.Equal(new[] { "No mobile phone: There is no mobile phone connected or detected, please connect your mobile phone to the PC or contact support for help!" },
                    Ui.Answering(() => Ui.Click(Form, lItem), Ui.Reply(DialogResult.OK)));
        }
    }
}
