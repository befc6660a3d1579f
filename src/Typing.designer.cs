using System;

namespace testingTyping
{
    public partial class Typing : System.Windows.Forms.Form
    {
        private void tmrCntrl_Tick(object sender, EventArgs e)
        {
            try
            {
                segundo++;
                lbltimer.Text = dtTm.AddSeconds(segundo).ToString("mm:ss");
                timeCnt = timeCnt + 1;
                if (timeCnt >= Convert.ToInt32(Time) * 60  && lbltimer.ForeColor != System.Drawing.Color.Red)
                {
                    tmrCntrl.Stop();
                    timer1.Stop();
                    lbltimer.ForeColor = System.Drawing.Color.Red;
                    if (System.Windows.Forms.MessageBox.Show("Test Time Over. Press Submit All Chunks to get result", "Time up!", System.Windows.Forms.MessageBoxButtons.OK).ToString() == "OK")
                    {
                        this.btnRestart.Enabled = true;
                        this.btnSubmit.Enabled = true;
                        this.RtxtBox_typingArea.Enabled = false;
                        this.btnPassageSubmit.Enabled = false;
                    }
                }

            }
            catch (Exception ex)
            {
                expectionHandling eobj = new expectionHandling();
                eobj.errorMsgr("Typing Test", "Function tmrContrl_Tick Error: " + ex.Message.ToString());
            }
        }
    }
}
