using System;
using System.Windows.Forms;

namespace testingTyping
{
    static class Program
    {
        /// <summary>
        /// Records the first run, then opens Login on a registered copy and frmNag on any other.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            rkey.Module1.getInstallDate();
            rkey.Module1.setLastUse();
            if (rkey.Module1.IsRegistered())
                Application.Run(new Login());
            else
                Application.Run(new frmNag());
        }
    }
}
