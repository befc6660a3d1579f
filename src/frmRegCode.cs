using System;
using System.Windows.Forms;

namespace testingTyping
{
    public partial class frmRegCode : Form
    {
        /// <summary>
        /// The code entered, which makeregEntry saves.
        /// </summary>
        public static string regkey;

        public frmRegCode()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            regkey = txtRegCode.Text;
            rkey.Module1.makeregEntry();
            if (rkey.Module1.IsRegistered())
            {
                MessageBox.Show("This copy is now registered.", "Registration");
                DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show("The registration code is not valid.", "Registration");
        }
    }
}
