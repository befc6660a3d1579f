/*
 * Builds two tables from the state of a finished typing test and hands the score table to
 * ExportResultsToPdf. The first is a key/value summary: user name, roll number, selected time,
 * time taken and the chosen file. The second has one row per entry in Results, read through
 * dynamic members, and a final "All Passages" row built from running totals. Any exception from
 * parsing or runtime member lookup is caught and reported through expectionHandling.errorMsgr, so
 * no partial export is attempted.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Security.Cryptography;

namespace testingTyping
{
    public partial class Typing : Form
    {
        //Result Export
        private void ExportResults()
        {
            try
            {
                timesel = Time;
                flSeltd = fileName;

                // Summary Table
                timetkn = timeCnt.ToString();
                dtUserDetails = new DataTable();
                dtUserDetails.Columns.Add("Key");
                dtUserDetails.Columns.Add("Value");
                DataRow dr = dtUserDetails.NewRow();
                dr[0] = "UserName";
                dr[1] = uName;
                dtUserDetails.Rows.Add(dr);
                dr = dtUserDetails.NewRow();
                dr[0] = "Roll #";
                dr[1] = rollID;
                dtUserDetails.Rows.Add(dr);
                // timeCnt is treated as whole seconds; for example 125 becomes "00h:02m:05s".
                TimeSpan t = TimeSpan.FromSeconds(int.Parse(timetkn));
                string tt = t.ToString(@"hh\h\:mm\m\:ss\s");
                // Time is treated as minutes, so "5" becomes 300 seconds and is shown as
                // "00h:05m:00s".
                t = TimeSpan.FromSeconds(int.Parse(timesel) * 60);
                string sd = t.ToString(@"hh\h\:mm\m\:ss\s");
                dr = dtUserDetails.NewRow();
                dr[0] = "Time Selected";
                dr[1] = sd;
                dtUserDetails.Rows.Add(dr);
                dr = dtUserDetails.NewRow();
                dr[0] = "Time Taken";
                dr[1] = tt;
                dtUserDetails.Rows.Add(dr);
                dr = dtUserDetails.NewRow();
                dr[0] = "File Selected";
                dr[1] = flSeltd;
                dtUserDetails.Rows.Add(dr);

                // Per Passage Score Table
                dtRes = new DataTable();
                dtRes.Columns.Add("Passage#");
                dtRes.Columns.Add("Accuracy %");
                dtRes.Columns.Add("Gross Character");
                dtRes.Columns.Add("Net Character");
                dtRes.Columns.Add("Gross Speed");
                dtRes.Columns.Add("Merged Words");
                dtRes.Columns.Add("Missed Words");
                dtRes.Columns.Add("Split Words");
                dtRes.Columns.Add("Errors");
                dtRes.Columns.Add("Extra / Error Words");

                // Running totals for the summary row; net characters and errors are parsed with
                // float.Parse, so they may hold fractions.
                int grossTotal = 0;
                float netCharTotal = 0;
                int mergedTotal = 0;
                int missingTotal = 0;
                int splitTotal = 0;
                float errorTotal = 0;
                int extraTotal = 0;

                // Grabbing all results and pushing it to a global ArrayList
                AryGblResult = Results;

                for (int i = 0; i <= AryGblResult.Count - 1; i++)
                {
                    // Create a new Datarow, grab individual values from ArrayList and do calculations
                    dr = dtRes.NewRow();
                    // Members are resolved at runtime, so an entry lacking any of the fields read
                    // below throws and ends up in the catch block.
                    dynamic res = AryGblResult[i];

                    dr[0] = "Passage# " + (i + 1);
                    // When grossSpeed contains a space, accPer is written unchanged; otherwise "
                    // %" is appended.
                    if (res.grossSpeed.Contains(" "))
                        dr[1] = res.accPer.ToString();
                    else
                        dr[1] = res.accPer.ToString() + " %";
                    dr[2] = res.grossVal.ToString();
                    dr[3] = res.netChar.ToString();
                    // " wpm" is appended only when grossSpeed does not already contain it, which
                    // avoids doubling the unit.
                    if (res.grossSpeed.Contains("wpm"))
                        dr[4] = res.grossSpeed.ToString();
                    else
                        dr[4] = res.grossSpeed.ToString() + " wpm";
                    dr[5] = res.merged_WordCnt.ToString();
                    dr[6] = res.missing_WordCnt.ToString();
                    dr[7] = res.split_WordCnt.ToString();
                    dr[8] = res.errorVal.ToString();
                    dr[9] = res.Ext_Err_WordCnt.ToString();
                    dtRes.Rows.Add(dr);
                    // Totals come from the string fields, so non-numeric text in any entry aborts
                    // the whole export via the catch.
                    grossTotal = grossTotal + int.Parse(res.grossVal);
                    netCharTotal = netCharTotal + float.Parse(res.netChar);
                    mergedTotal = mergedTotal + int.Parse(res.merged_WordCnt);
                    missingTotal = missingTotal + int.Parse(res.missing_WordCnt);
                    splitTotal = splitTotal + int.Parse(res.split_WordCnt);
                    errorTotal = errorTotal + float.Parse(res.errorVal);
                    extraTotal = extraTotal + int.Parse(res.Ext_Err_WordCnt);
                }

                //Table summary
                dr = dtRes.NewRow();
                dr[0] = "All Passages";
                if (grossTotal != 0)
                {
                    // Overall accuracy is net over gross characters, rounded to two decimals; 450
                    // net of 500 gross gives "90 %".
                    dr[1] = Math.Round((100.0 * netCharTotal / grossTotal), 2) + " %";
                }
                else
                {
                    // Zero gross characters would divide by zero, so a fixed value is written
                    // instead.
                    dr[1] = "0.00%";
                }
                dr[2] = grossTotal.ToString();
                dr[3] = netCharTotal.ToString();
                if (double.Parse(timetkn) != 0)
                {
                    // Gross speed counts five characters as one word and rounds up; 1000
                    // characters in 300 seconds gives 300 / 60 * 5 = 25, and 1000 / 25 = 40 wpm.
                    dr[4] = Math.Ceiling((grossTotal / (double.Parse(timetkn) / 60 * 5))).ToString() + " wpm";
                }
                else
                {
                    // A zero time taken would divide by zero, so zero speed is written.
                    dr[4] = "0 wpm";
                }
                dr[5] = mergedTotal.ToString();
                dr[6] = missingTotal.ToString();
                dr[7] = splitTotal.ToString();
                dr[8] = errorTotal.ToString();
                dr[9] = extraTotal.ToString();
                dtRes.Rows.Add(dr);

                //Exporting one page results after each completion of the test
                ExportResultsToPdf(dtRes);
            }
            catch (Exception ex)
            {
                expectionHandling expt = new expectionHandling();
                expt.errorMsgr("Typing Test", "ExportResults Error: " + ex.Message.ToString());
            }
        }
    }
}
