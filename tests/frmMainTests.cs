/*
 * Drives frmMain through its private click and timer handlers by reflection, ticking timers by
 * hand instead of waiting, and checks the labels, the log and the files the modem leaves in a
 * StubFolder. Start presses Start and ends the reboot wait with one satellite-timer tick. Send
 * types text and presses Send. RequestStatusAndPoll fires one status tick and then ten
 * packet-timer ticks. The tests that leave the port unchanged expect COM13 files.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SatelliteMessenger.Tests
{
    public class frmMainTests : IDisposable
    {
        /// <summary>
        /// Declared before the form so that its constructor sets M10_STUB_DIR before frmMain is
        /// built, since field initializers run in declaration order.
        /// </summary>
        private readonly StubFolder folder = new StubFolder();
        private readonly frmMain form = new frmMain();

        public frmMainTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            // The form is disposed before the folder and its files are deleted.
            form.Dispose();
            folder.Dispose();
        }

        private T Get<T>(string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Call(string handler)
        {
            // Passes a null sender and EventArgs.Empty to match the usual event-handler signature.
            typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private void Start()
        {
            Call("btnStart_Click");
            Call("satTimer_Tick");
        }

        private void Send(string text)
        {
            Get<TextBox>("txtMsg").Text = text;
            Call("btnSend_Click");
        }

        private void RequestStatusAndPoll()
        {
            Call("statusTimer_Tick");
            // Ten ticks give the form repeated chances to read replies to the status request and
            // any inbox messages.
            for (int i = 0; i < 10; i++)
            {
                Call("packetTimer_Tick");
            }
        }

        [Fact]
        public void Load_DisablesSendMessageAndLog()
        {
            Assert.False(Get<Button>("btnSend").Enabled);
            Assert.False(Get<TextBox>("txtMsg").Enabled);
            Assert.False(Get<RichTextBox>("txtLog").Enabled);
            Assert.Equal("No Satellite, Modem is idle.", Get<Label>("lblStatus").Text);
        }

        [Fact]
        public void Start_EnablesSendAfterRebootWait()
        {
            Call("btnStart_Click");
            Assert.Equal("No Satellite, Modem is rebooting...", Get<Label>("lblStatus").Text);
            Assert.False(Get<Button>("btnSend").Enabled);

            Call("satTimer_Tick");
            Assert.Equal("No Satellite, Modem is idle.", Get<Label>("lblStatus").Text);
            Assert.True(Get<Button>("btnSend").Enabled);
        }

        [Fact]
        public void Start_OnPortThatDoesNotOpen_KeepsRunning()
        {
            // Port 0 leaves no COM13 files to check; the test expects the form to stay idle, log
            // nothing and keep the unsent text.
            Get<TextBox>("txtPort").Text = "0";
            Start();
            Send("Hello");
            RequestStatusAndPoll();

            Assert.Equal("No Satellite, Modem is idle.", Get<Label>("lblStatus").Text);
            Assert.Equal("", Get<RichTextBox>("txtLog").Text);
            Assert.Equal("Hello", Get<TextBox>("txtMsg").Text);
        }

        [Fact]
        public void Send_LogsMessageAndModemTransmitsIt()
        {
            Start();
            Send("Hello there");

            Assert.Equal("Me: Hello there\n", Get<RichTextBox>("txtLog").Text);
            Assert.Equal("", Get<TextBox>("txtMsg").Text);
            Call("statusTimer_Tick");
            string sent = File.ReadAllText(folder.File("COM13.sent"));
            Assert.Contains("TO: M00000000001X1@orbcomm.net\n", sent);
            Assert.Contains("body: Hello there\n", sent);
        }

        [Theory]
        [InlineData(null, "Satellite1 in view. Modem sending message.", true)]
        [InlineData("0", "No Satellite. Modem sending message.", false)]
        public void Status_FollowsSatellitesStateAndQueue(string satellites, string status, bool transmitted)
        {
            // Null restores StubFolder's default of one satellite, while "0" reports none; the
            // message then stays queued and no sent file appears.
            Environment.SetEnvironmentVariable("M10_SATELLITES", satellites);
            Start();
            Send("Hello");
            RequestStatusAndPoll();

            Assert.Equal(status, Get<Label>("lblStatus").Text);
            Assert.Equal("Queue: 1snd 0rcv", Get<Label>("lblQueue").Text);
            Assert.Equal(transmitted, File.Exists(folder.File("COM13.sent")));
        }

        [Fact]
        public void Receive_ShowsInboxMessagesInOrder()
        {
            // Each inbox line is a subject and a body split by a tab; the log shows them as
            // subject, colon, body, and an empty body still gets its own line.
            File.WriteAllText(folder.File("COM13.inbox"), "One\tFirst body\nTwo\tSecond body\nThree\t\n");
            Start();
            RequestStatusAndPoll();

            Assert.Equal("One: First body\nTwo: Second body\nThree: \n", Get<RichTextBox>("txtLog").Text);
        }
    }
}
