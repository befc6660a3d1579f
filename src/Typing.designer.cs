using System;

namespace testingTyping
{
    public partial class Typing : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlside = new System.Windows.Forms.Panel();
            this.pnlBG = new System.Windows.Forms.Panel();
            this.circularProgressBar3 = new CircularProgressBar.CircularProgressBar();
            this.lbltimer = new System.Windows.Forms.Label();
            this.txtTotalSeconds = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnPassageSubmit = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnExportResults = new System.Windows.Forms.Button();
            this.btnRestart = new System.Windows.Forms.Button();
            this.btnLogOut = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.cbPassageList = new System.Windows.Forms.ComboBox();
            this.RtxtBox_IncomingText = new System.Windows.Forms.RichTextBox();
            this.RtxtBox_typingArea = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblGross = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblNetChar = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblerror = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblGrossSpeed = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblAccuracyPer = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblMergWords = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblMissWords = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblsplit = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblExtWords = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblWrongWords = new System.Windows.Forms.Label();
            this.tmrCntrl = new System.Windows.Forms.Timer(this.components);
            this.tmrProgress = new System.Windows.Forms.Timer(this.components);
            this.pnlside.SuspendLayout();
            this.pnlBG.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlside
            // 
            this.pnlside.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlside.Controls.Add(this.circularProgressBar3);
            this.pnlside.Controls.Add(this.lbltimer);
            this.pnlside.Controls.Add(this.txtTotalSeconds);
            this.pnlside.Controls.Add(this.btnStart);
            this.pnlside.Controls.Add(this.btnPassageSubmit);
            this.pnlside.Controls.Add(this.btnSubmit);
            this.pnlside.Controls.Add(this.btnExportResults);
            this.pnlside.Controls.Add(this.btnRestart);
            this.pnlside.Controls.Add(this.btnLogOut);
            this.pnlside.Controls.Add(this.btnExit);
            this.pnlside.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlside.Name = "pnlside";
            this.pnlside.Size = new System.Drawing.Size(200, 560);
            this.pnlside.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlside_MouseMove);
            // 
            // circularProgressBar3
            // 
            this.circularProgressBar3.ForeColor = System.Drawing.Color.Orange;
            this.circularProgressBar3.Location = new System.Drawing.Point(40, 15);
            this.circularProgressBar3.Name = "circularProgressBar3";
            this.circularProgressBar3.Size = new System.Drawing.Size(120, 120);
            // 
            // lbltimer
            // 
            this.lbltimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lbltimer.Location = new System.Drawing.Point(40, 140);
            this.lbltimer.Name = "lbltimer";
            this.lbltimer.Size = new System.Drawing.Size(120, 35);
            this.lbltimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTotalSeconds
            // 
            this.txtTotalSeconds.Name = "txtTotalSeconds";
            this.txtTotalSeconds.Visible = false;
            // 
            // btnStart
            // 
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Location = new System.Drawing.Point(20, 190);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(160, 40);
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.btnStart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnStart_MouseMove);
            // 
            // btnPassageSubmit
            // 
            this.btnPassageSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPassageSubmit.Location = new System.Drawing.Point(20, 240);
            this.btnPassageSubmit.Name = "btnPassageSubmit";
            this.btnPassageSubmit.Size = new System.Drawing.Size(160, 40);
            this.btnPassageSubmit.Text = "Submit Passage";
            this.btnPassageSubmit.Click += new System.EventHandler(this.btnPassageSubmit_Click);
            this.btnPassageSubmit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPassageSubmit_MouseMove);
            // 
            // btnSubmit
            // 
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.Location = new System.Drawing.Point(20, 290);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(160, 40);
            this.btnSubmit.Text = "Submit All Chunks";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnSubmit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnSubmit_MouseMove);
            // 
            // btnExportResults
            // 
            this.btnExportResults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportResults.Location = new System.Drawing.Point(20, 340);
            this.btnExportResults.Name = "btnExportResults";
            this.btnExportResults.Size = new System.Drawing.Size(160, 40);
            this.btnExportResults.Text = "Export Results";
            this.btnExportResults.Click += new System.EventHandler(this.btnExportResults_Click);
            // 
            // btnRestart
            // 
            this.btnRestart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRestart.Location = new System.Drawing.Point(20, 390);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(160, 40);
            this.btnRestart.Text = "Restart";
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            this.btnRestart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnRestart_MouseMove);
            // 
            // btnLogOut
            // 
            this.btnLogOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogOut.Location = new System.Drawing.Point(20, 440);
            this.btnLogOut.Name = "btnLogOut";
            this.btnLogOut.Size = new System.Drawing.Size(160, 40);
            this.btnLogOut.Text = "Log out";
            this.btnLogOut.Click += new System.EventHandler(this.btnLogOut_Click);
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(20, 490);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(160, 40);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pnlBG
            // 
            this.pnlBG.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBG.Controls.Add(this.cbPassageList);
            this.pnlBG.Controls.Add(this.RtxtBox_IncomingText);
            this.pnlBG.Controls.Add(this.RtxtBox_typingArea);
            this.pnlBG.Controls.Add(this.label1);
            this.pnlBG.Controls.Add(this.lblGross);
            this.pnlBG.Controls.Add(this.label2);
            this.pnlBG.Controls.Add(this.lblNetChar);
            this.pnlBG.Controls.Add(this.label3);
            this.pnlBG.Controls.Add(this.lblerror);
            this.pnlBG.Controls.Add(this.label4);
            this.pnlBG.Controls.Add(this.lblGrossSpeed);
            this.pnlBG.Controls.Add(this.label5);
            this.pnlBG.Controls.Add(this.lblAccuracyPer);
            this.pnlBG.Controls.Add(this.label6);
            this.pnlBG.Controls.Add(this.lblMergWords);
            this.pnlBG.Controls.Add(this.label7);
            this.pnlBG.Controls.Add(this.lblMissWords);
            this.pnlBG.Controls.Add(this.label8);
            this.pnlBG.Controls.Add(this.lblsplit);
            this.pnlBG.Controls.Add(this.label9);
            this.pnlBG.Controls.Add(this.lblExtWords);
            this.pnlBG.Controls.Add(this.label10);
            this.pnlBG.Controls.Add(this.lblWrongWords);
            this.pnlBG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBG.Name = "pnlBG";
            this.pnlBG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlBG_MouseMove);
            // 
            // cbPassageList
            // 
            this.cbPassageList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPassageList.Items.AddRange(new object[] { "Select passage" });
            this.cbPassageList.Location = new System.Drawing.Point(20, 15);
            this.cbPassageList.Name = "cbPassageList";
            this.cbPassageList.Size = new System.Drawing.Size(200, 24);
            this.cbPassageList.SelectedIndexChanged += new System.EventHandler(this.cbPassageList_SelectedIndexChanged);
            // 
            // RtxtBox_IncomingText
            // 
            this.RtxtBox_IncomingText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.RtxtBox_IncomingText.Location = new System.Drawing.Point(20, 50);
            this.RtxtBox_IncomingText.Name = "RtxtBox_IncomingText";
            this.RtxtBox_IncomingText.ReadOnly = true;
            this.RtxtBox_IncomingText.Size = new System.Drawing.Size(960, 200);
            this.RtxtBox_IncomingText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RtxtBox_IncomingText_KeyDown);
            // 
            // RtxtBox_typingArea
            // 
            this.RtxtBox_typingArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.RtxtBox_typingArea.Location = new System.Drawing.Point(20, 265);
            this.RtxtBox_typingArea.Name = "RtxtBox_typingArea";
            this.RtxtBox_typingArea.Size = new System.Drawing.Size(960, 200);
            this.RtxtBox_typingArea.TextChanged += new System.EventHandler(this.RtxtBox_typingArea_TextChanged);
            this.RtxtBox_typingArea.Enter += new System.EventHandler(this.RtxtBox_typingArea_Enter);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 485);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 25);
            this.label1.Text = "Gross characters:";
            // 
            // lblGross
            // 
            this.lblGross.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblGross.Location = new System.Drawing.Point(135, 485);
            this.lblGross.Name = "lblGross";
            this.lblGross.Size = new System.Drawing.Size(70, 25);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(210, 485);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 25);
            this.label2.Text = "Net characters:";
            // 
            // lblNetChar
            // 
            this.lblNetChar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblNetChar.Location = new System.Drawing.Point(325, 485);
            this.lblNetChar.Name = "lblNetChar";
            this.lblNetChar.Size = new System.Drawing.Size(70, 25);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(400, 485);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 25);
            this.label3.Text = "Errors:";
            // 
            // lblerror
            // 
            this.lblerror.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblerror.Location = new System.Drawing.Point(515, 485);
            this.lblerror.Name = "lblerror";
            this.lblerror.Size = new System.Drawing.Size(70, 25);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(590, 485);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 25);
            this.label4.Text = "Gross speed:";
            // 
            // lblGrossSpeed
            // 
            this.lblGrossSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblGrossSpeed.Location = new System.Drawing.Point(705, 485);
            this.lblGrossSpeed.Name = "lblGrossSpeed";
            this.lblGrossSpeed.Size = new System.Drawing.Size(70, 25);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(780, 485);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 25);
            this.label5.Text = "Accuracy:";
            // 
            // lblAccuracyPer
            // 
            this.lblAccuracyPer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblAccuracyPer.Location = new System.Drawing.Point(895, 485);
            this.lblAccuracyPer.Name = "lblAccuracyPer";
            this.lblAccuracyPer.Size = new System.Drawing.Size(70, 25);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(20, 520);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 25);
            this.label6.Text = "Merged words:";
            // 
            // lblMergWords
            // 
            this.lblMergWords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblMergWords.Location = new System.Drawing.Point(135, 520);
            this.lblMergWords.Name = "lblMergWords";
            this.lblMergWords.Size = new System.Drawing.Size(70, 25);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(210, 520);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 25);
            this.label7.Text = "Missing words:";
            // 
            // lblMissWords
            // 
            this.lblMissWords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblMissWords.Location = new System.Drawing.Point(325, 520);
            this.lblMissWords.Name = "lblMissWords";
            this.lblMissWords.Size = new System.Drawing.Size(70, 25);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(400, 520);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 25);
            this.label8.Text = "Split words:";
            // 
            // lblsplit
            // 
            this.lblsplit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblsplit.Location = new System.Drawing.Point(515, 520);
            this.lblsplit.Name = "lblsplit";
            this.lblsplit.Size = new System.Drawing.Size(70, 25);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(590, 520);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(115, 25);
            this.label9.Text = "Extra words:";
            // 
            // lblExtWords
            // 
            this.lblExtWords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblExtWords.Location = new System.Drawing.Point(705, 520);
            this.lblExtWords.Name = "lblExtWords";
            this.lblExtWords.Size = new System.Drawing.Size(70, 25);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(780, 520);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(115, 25);
            this.label10.Text = "Extra + missing:";
            // 
            // lblWrongWords
            // 
            this.lblWrongWords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblWrongWords.Location = new System.Drawing.Point(895, 520);
            this.lblWrongWords.Name = "lblWrongWords";
            this.lblWrongWords.Size = new System.Drawing.Size(70, 25);
            // 
            // tmrCntrl
            // 
            this.tmrCntrl.Interval = 1000;
            this.tmrCntrl.Tick += new System.EventHandler(this.tmrCntrl_Tick);
            // 
            // tmrProgress
            // 
            this.tmrProgress.Interval = 1000;
            this.tmrProgress.Tick += new System.EventHandler(this.tmrProgress_Tick);
            // 
            // Typing
            // 
            this.ClientSize = new System.Drawing.Size(1200, 560);
            this.Controls.Add(this.pnlBG);
            this.Controls.Add(this.pnlside);
            this.Name = "Typing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Typing Test";
            this.pnlside.ResumeLayout(false);
            this.pnlside.PerformLayout();
            this.pnlBG.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlside;
        private System.Windows.Forms.Panel pnlBG;
        private CircularProgressBar.CircularProgressBar circularProgressBar3;
        private System.Windows.Forms.Label lbltimer;
        private System.Windows.Forms.TextBox txtTotalSeconds;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnPassageSubmit;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnExportResults;
        private System.Windows.Forms.Button btnRestart;
        private System.Windows.Forms.Button btnLogOut;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ComboBox cbPassageList;
        private System.Windows.Forms.RichTextBox RtxtBox_IncomingText;
        private System.Windows.Forms.RichTextBox RtxtBox_typingArea;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblGross;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblNetChar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblerror;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblGrossSpeed;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblAccuracyPer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblMergWords;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblMissWords;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblsplit;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblExtWords;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblWrongWords;
        private System.Windows.Forms.Timer tmrCntrl;
        private System.Windows.Forms.Timer tmrProgress;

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
                    tmrProgress.Stop();
                    lbltimer.ForeColor = System.Drawing.Color.Red;
                    if (System.Windows.Forms.MessageBox.Show("Test Time Over. Press Submit All Chunks to get result", "Time up!", System.Windows.Forms.MessageBoxButtons.OK) == System.Windows.Forms.DialogResult.OK)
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
