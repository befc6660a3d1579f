using System;
using System.IO;
using System.Windows.Forms;

namespace testingTyping
{
    public partial class Login : Form
    {
        /// <summary>
        /// Lists the .txt files of the Passages folder beside the program.
        /// </summary>
        public Login()
        {
            InitializeComponent();
            // GetFiles throws when the Passages folder is missing, and nothing here catches it, so
            // Login cannot be built. Only bare file names reach the list.
            string[] files = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Passages"), "*.txt");
            Array.Sort(files);
            foreach (string file in files)
                cbFile.Items.Add(Path.GetFileName(file));
            if (cbFile.Items.Count > 0) cbFile.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens the test and keeps Login out of sight until it is closed.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                string missing = txtName.Text.Trim() == "" ? "the candidate's name" : txtRoll.Text.Trim() == "" ? "the roll number" : cbFile.Text == "" ? "a passage file" : "";
                if (missing != "")
                {
                    MessageBox.Show("Please enter " + missing + ".", "Login");
                    return;
                }
                Typing test = new Typing(txtName.Text.Trim(), txtRoll.Text.Trim(), cbTime.Text, cbLang.Text, cbFile.Text);
                Hide();
                test.ShowDialog();
                // ShowDialog blocks until the test closes. When this Login is the form given to
                // Application.Run, closing it then ends the program.
                Close();
            }
            catch (Exception ex)
            {
                expectionHandling objEh = new expectionHandling();
                objEh.errorMsgr("Typing Test", "Login Error: " + ex.Message.ToString());
            }
        }
    }
}
