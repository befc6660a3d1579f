using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace testingTyping.Tests
{
    public class LoginTests : IDisposable
    {
        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }

        [Fact]
        public void FilledIn_OpensTypingOnThatFilesPassages()
        {
            Login login = new Login();
            login.Show();
            UI.Get<TextBox>(login, "txtName").Text = "Asha";
            UI.Get<TextBox>(login, "txtRoll").Text = "17";
            UI.Get<ComboBox>(login, "cbLang").Text = "Punjabi";
            UI.Get<ComboBox>(login, "cbFile").Text = "Punjabi.txt";
            Typing opened = null;
            bool loginHidden = false;
            ArrayList given = null;
            UI.Answering(DialogResult.OK, () => UI.Click(login, "btnStart"), f =>
            {
                opened = (Typing)f;
                loginHidden = !login.Visible;
                given = UI.Get<ArrayList>(opened, "AryGiven");
                opened.Close();
            });
            Assert.True(loginHidden);
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Passages", "Punjabi.txt"));
            Assert.Equal(lines.Where(l => l.Trim() != ""), given.Cast<string>());
            Assert.Equal("Punjabi", UI.Get<string>(opened, "Lang"));
        }

        [Fact]
        public void EmptyName_OpensNothing()
        {
            Login login = new Login();
            login.Show();
            UI.Get<TextBox>(login, "txtRoll").Text = "17";
            var shown = UI.Answering(DialogResult.OK, () => UI.Click(login, "btnStart"));
            Assert.Equal(new[] { "Please enter the candidate's name." }, shown);
            Assert.True(login.Visible);
            Assert.Empty(Application.OpenForms.OfType<Typing>());
        }

        [Fact]
        public void LogOut_BringsAFreshLoginBack()
        {
            Typing form = new Typing("Asha", "17", "1", "English", "English.txt");
            form.Show();
            Login fresh = null;
            UI.Answering(DialogResult.OK, () => UI.Click(form, "btnLogOut"), f =>
            {
                fresh = (Login)f;
                Assert.Equal("", UI.Get<TextBox>(fresh, "txtName").Text);
                fresh.Close();
            });
            Assert.NotNull(fresh);
            Assert.False(form.Visible);
        }
    }
}
