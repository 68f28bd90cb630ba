using System.Reflection;
using System.Windows.Forms;
using SatelliteMessenger;
using Xunit;

namespace SatelliteMessenger.Tests
{
    public class frmMainTests
    {
        private static T Get<T>(frmMain form, string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void Load_DisablesSendMessageAndLog()
        {
            using (frmMain form = new frmMain())
            {
                form.Show();

                Assert.False(Get<Button>(form, "btnSend").Enabled);
                Assert.False(Get<TextBox>(form, "txtMsg").Enabled);
                Assert.False(Get<RichTextBox>(form, "txtLog").Enabled);
                Assert.Equal("No Satellite, Modem is idle.", Get<Label>(form, "lblStatus").Text);
            }
        }
    }
}
