/*
 * Runs a timed typing test on passages read from a text file, one passage per non-empty line. The
 * passage texts, the text typed for each passage and a result object per passage are kept in three
 * lists that share the same index, while combo box item n+1 shows passage n. newTest puts those
 * lists and the controls back to the start state. Submit scores each passage, sums the scores into
 * totals shown in the labels and passes the lists to a ResultsForm.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Data.SqlClient;
using System.Collections;
using Microsoft.VisualBasic;
using System.Data.OleDb;
using System.Data;
using System.IO;

namespace testingTyping
{
    public partial class Typing : Form
    {
        /// <summary>
        /// Passage texts, filled once in the constructor; index i is combo item i+1.
        /// </summary>
        private ArrayList AryGiven = new ArrayList();
        /// <summary>
        /// Text typed for each passage, aligned with AryGiven; newTest seeds it with one empty
        /// string per passage.
        /// </summary>
        private ArrayList AryTypd;
        /// <summary>
        /// One resultObj per passage, aligned with AryGiven; Submit writes every score into it as a
        /// string.
        /// </summary>
        private ArrayList Results;
        private ArrayList AryGblResult = new ArrayList();
        /// <summary>
        /// Elapsed count that the speed formulas in Submit treat as seconds; newTest sets it back
        /// to 0.
        /// </summary>
        private int timeCnt = 0;
        private int segundo = 0;
        private DateTime dtTm = DateTime.Today;
        private string Time;
        private string Lang;
        private InputLanguage inputLanguage;
        private string uName;
        private string rollID;
        private string fileName;
        private string timesel;
        private string flSeltd;
        private string timetkn;
        private DataTable dtUserDetails = new DataTable();
        private DataTable dtRes = new DataTable();

        /// <summary>
        /// Opens a test on the passages of the named file in the Passages folder beside the
        /// program, one passage a non-empty line. time is the test time in minutes.
        /// </summary>
        public Typing(string name, string roll, string time, string lang, string file)
        {
            InitializeComponent();
            uName = name;
            rollID = roll;
            Time = time;
            Lang = lang;
            fileName = file;
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Passages", file)))
            {
                // Whitespace-only lines are skipped, so they do not shift the numbering; the label
                // uses the count after adding, so the first passage is "Passage 1".
                if (line.Trim() == "") continue;
                AryGiven.Add(line);
                cbPassageList.Items.Add("Passage " + AryGiven.Count);
            }
            // Minutes are turned into seconds, e.g. "5" becomes "300".
            txtTotalSeconds.Text = (int.Parse(Time) * 60).ToString();
            newTest();
        }

        /// <summary>
        /// Empties the typed texts, scores and clock and shows passage 1, with only Start enabled.
        /// New lists are made so that a results screen still open keeps the ones it was handed.
        /// </summary>
        private void newTest()
        {
            AryTypd = new ArrayList();
            Results = new ArrayList();
            foreach (object given in AryGiven)
            {
                AryTypd.Add("");
                Results.Add(new resultObj());
            }
            timeCnt = 0;
            segundo = 0;
            lbltimer.Text = "00:00";
            lbltimer.ForeColor = System.Drawing.SystemColors.ControlText;
            circularProgressBar3.Value = 0;
            foreach (Label lbl in new Label[] { lblGross, lblNetChar, lblerror, lblGrossSpeed, lblAccuracyPer, lblMergWords, lblMissWords, lblsplit, lblExtWords, lblWrongWords })
                lbl.Text = "";
            // This must run after AryTypd is rebuilt, because the change handler reads it; index 1
            // is the first passage.
            cbPassageList.SelectedIndex = 1;
            RtxtBox_typingArea.Text = "";
            RtxtBox_typingArea.Enabled = false;
            btnStart.Enabled = true;
            btnPassageSubmit.Enabled = false;
            btnSubmit.Enabled = false;
            btnExportResults.Enabled = false;
            btnRestart.Enabled = false;
        }

        private void cbPassageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 and -1 (no selection) are not passages, so only indexes of 1 and above map
            // to a passage at index - 1.
            if (cbPassageList.SelectedIndex < 1) return;
            RtxtBox_IncomingText.Text = AryGiven[cbPassageList.SelectedIndex - 1].ToString();
            RtxtBox_typingArea.Text = AryTypd[cbPassageList.SelectedIndex - 1].ToString();
        }

        private void btnRestart_Click(object sender, EventArgs e)
        {
            // Both timers stop before the reset, so neither keeps running into the new test.
            tmrCntrl.Stop();
            tmrProgress.Stop();
            newTest();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // The first combo item is not a passage, so it is left out of the count.
                int totalPassages = cbPassageList.Items.Count - 1;
                tmrCntrl.Enabled = false;
                tmrCntrl.Stop();
                for (int i = 0; i <= totalPassages - 1; i++)
                {
                    ArrayList arrTyped = new ArrayList();
                    // The character list is only used for its Count, which equals the typed
                    // length.
                    foreach (char a in AryTypd[i].ToString()) arrTyped.Add(a);

                    if (AryTypd[i].ToString().Length != 0)
                    {
                        lblGross.Text = arrTyped.Count.ToString();
                        // lblerror and the word-count labels are read back right after this call,
                        // so the scores stored below come from what they hold then.
                        determinParams(AryGiven[i].ToString(), AryTypd[i].ToString(), i);

                        lblNetChar.Text = (arrTyped.Count - double.Parse(lblerror.Text)).ToString();

                        double speedCal = 0;
                        // With timeCnt = 120 the divisor is 120*5/60 = 10, so 600 typed characters
                        // give 60 wpm.
                        if ((timeCnt * 5) / 60.0 != 0) speedCal = arrTyped.Count / ((timeCnt * 5) / 60.0);
                        lblGrossSpeed.Text = Math.Ceiling(speedCal).ToString() + " wpm ";
                        // E.g. 200 characters with 5 errors gives 100*195/200 = 97.5 %.
                        lblAccuracyPer.Text = Math.Round(100 * (arrTyped.Count - double.Parse(lblerror.Text)) / arrTyped.Count, 2).ToString() + " %";

                        // Members are bound at run time, so a member that resultObj lacks throws
                        // here and is reported by the catch below.
                        dynamic curObj = Results[i];
                        curObj.accPer = lblAccuracyPer.Text;
                        curObj.errorVal = lblerror.Text;
                        curObj.grossSpeed = lblGrossSpeed.Text;
                        curObj.grossVal = lblGross.Text;
                        curObj.merged_WordCnt = lblMergWords.Text;
                        curObj.missing_WordCnt = lblMissWords.Text;
                        curObj.netChar = lblNetChar.Text;
                        curObj.split_WordCnt = lblsplit.Text;
                        curObj.Ext_Err_WordCnt = lblExtWords.Text;

                        
                    }
                    else
                    {
                        // An untyped passage gets "0" strings so the parsing in the totals loop
                        // still succeeds.
                        dynamic curObj = Results[i];
                        curObj.accPer = "0";
                        curObj.errorVal = "0";
                        curObj.grossSpeed = "0";        
                        curObj.grossVal = "0";
                        curObj.merged_WordCnt = "0";
                        curObj.missing_WordCnt = "0";
                        curObj.netChar = "0";
                        curObj.split_WordCnt = "0";
                        curObj.Ext_Err_WordCnt = "0";
                    }
                    
                }
                btnSubmit.Enabled = false;
                btnPassageSubmit.Enabled = false;
                btnExportResults.Enabled = true;
                btnRestart.Enabled = true; 

                int gross = 0;
                float netChar = 0;
                int mergWord = 0;
                int missWord = 0;
                int split = 0;
                float netErr = 0;
                int extErr = 0;

                // The totals are rebuilt from the stored strings, not from the labels, which at
                // this point only hold the last typed passage.
                for(int i=0;i<=Results.Count-1;i++)
                {
                    dynamic tDo = Results[i];
                    gross = gross + int.Parse(tDo.grossVal);
                    netChar = netChar + float.Parse(tDo.netChar);
                    mergWord = mergWord + int.Parse(tDo.merged_WordCnt);
                    missWord = missWord + int.Parse(tDo.missing_WordCnt);
                    split = split + int.Parse(tDo.split_WordCnt);
                    netErr = netErr + float.Parse(tDo.errorVal);
                    extErr = extErr + int.Parse(tDo.Ext_Err_WordCnt);

                }

                lblGross.Text = gross.ToString();

                // The overall accuracy is net over gross, e.g. 390 net of 400 gross gives 97.5%; a
                // gross of 0 shows "0%" and avoids dividing by zero.
                if (gross != 0) lblAccuracyPer.Text = Math.Round(100d * netChar / gross, 2) + "%";
                else lblAccuracyPer.Text = "0%";
                lblNetChar.Text = netChar.ToString();                
                // This is the same formula as the per-passage speed, written as minutes times 5;
                // with timeCnt = 0 it shows "0 wpm".
                if (timeCnt != 0) lblGrossSpeed.Text = Math.Ceiling(gross / ((timeCnt / 60.0) * 5)) + " wpm";
                else lblGrossSpeed.Text = "0 wpm";
                lblMergWords.Text = mergWord.ToString();
                lblMissWords.Text = missWord.ToString();
                lblsplit.Text = split.ToString();
                lblerror.Text = netErr.ToString();
                lblExtWords.Text = extErr.ToString();

                // Wrong words are extra words plus missing words, e.g. 3 + 2 = 5.
                int finErrorVal = int.Parse(lblExtWords.Text);
                int finErrorVal1 = int.Parse(lblMissWords.Text);
                int finErrorVal2 = finErrorVal + finErrorVal1;
                lblWrongWords.Text = finErrorVal2.ToString();

                // The form gets the current list objects; newTest builds new ones, so a restart
                // leaves this form's data as it is.
                new ResultsForm(Results, uName, rollID, Time, timeCnt.ToString(), fileName, AryGiven, AryTypd).Show();

            }
            catch (Exception e1)
            {
                // Any failure above is reported with a "Submit Error" prefix. If the failure
                // happens in the totals, the buttons have already been switched.
                expectionHandling e2 = new expectionHandling();
                e2.errorMsgr("Typing Test", "Submit Error: " + e1.Message.ToString());
            }
        }
    }
}
