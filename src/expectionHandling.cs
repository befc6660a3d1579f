using System.Windows.Forms;

namespace testingTyping
{
    class expectionHandling
    {
        public void errorMsgr(string title, string message)
        {
            MessageBox.Show(message, title);
        }
    }
}
