using System;
using System.Windows.Forms;

namespace testingTyping
{
    public partial class frmNag : Form
    {
        /// <summary>
        /// The computer ID that the registration code is checked against.
        /// </summary>
        public static string passtext = Environment.MachineName;

        public frmNag()
        {
            InitializeComponent();
            txtComputerID.Text = passtext;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (new frmRegCode().ShowDialog() == DialogResult.OK)
            {
                Hide();
                new Login().ShowDialog();
                Close();
            }
        }
    }
}
