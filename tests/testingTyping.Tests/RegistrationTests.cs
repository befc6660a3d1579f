using System.Windows.Forms;
using Xunit;

namespace testingTyping.Tests
{
    public class RegistrationTests
    {
        [Fact]
        public void WrongCode_LeavesTheCopyUnregistered()
        {
            using (frmRegCode form = new frmRegCode())
            {
                form.Show();
                UI.Get<TextBox>(form, "txtRegCode").Text = "0000-0000-0000";
                var shown = UI.Answering(DialogResult.OK, () => UI.Click(form, "btnOK"));
                Assert.Equal(new[] { "The registration code is not valid." }, shown);
                Assert.False(rkey.Module1.IsRegistered());
                Assert.True(form.Visible);
            }
        }
    }
}
