/*
 * Shows a typing test's results in two read-only grids and writes them to a PDF report. The
 * constructor only stores the user details, the per-passage result objects and the given and typed
 * chunk lists. The Load handler builds a key/value table of user details and a results table with
 * one row per passage plus a totals row, binds both to the grids, and then exports straight away.
 * ExportToPdf lays out a title, the user details, the results table and both chunk lists as
 * single-purpose iTextSharp tables, then offers to close the form. The export button repeats the
 * export from the same results table, overwriting the same file.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace testingTyping
{
    public partial class ResultsForm : Form
    {
        private string uname;
        private string rollID;
        private string timesel;
        /// <summary>
        /// Seconds actually spent, kept as a string and parsed on each use; timesel holds the
        /// chosen limit in minutes.
        /// </summary>
        private string timetkn;
        private string flSeltd;
        /// <summary>
        /// Each element is read through dynamic, so it must expose string members such as grossVal,
        /// netChar, grossSpeed and errorVal, or the Load handler fails at run time.
        /// </summary>
        private ArrayList AryGblResult = new ArrayList();
        private ArrayList AryGiven = new ArrayList();
        private ArrayList AryTyped = new ArrayList();
        private DataTable dtUserDetails = new DataTable();
        private DataTable dtRes = new DataTable();

        public ResultsForm(ArrayList results, string username, string roll, string timeSel, string timeTakn, string FileSel,ArrayList aryGvn,ArrayList aryTypd)
        {

            try
            {
                this.uname = username;
                this.rollID = roll;
                this.timesel = timeSel;
                this.timetkn = timeTakn;
                this.flSeltd = FileSel;
                
                // The lists are stored by reference, so later changes by the caller show up in the
                // next export.
                AryGblResult = results;
                AryGiven = aryGvn;
                AryTyped = aryTypd;
                InitializeComponent();
            }
            catch (Exception ex)
            {
                expectionHandling objEh = new expectionHandling();
                objEh.errorMsgr("Typing Test", " ResultsForm Error :" + ex.Message.ToString());
            }
        }


        private void ResultsForm_Load(object sender, EventArgs e)
        {
            //add user details data table columns
            try
            {
                dtUserDetails.Columns.Add("Key");
                dtUserDetails.Columns.Add("Value");
                DataRow dRowUD;
                dRowUD = dtUserDetails.NewRow();
                dRowUD[0] = "UserName";
                dRowUD[1] = uname;
                dtUserDetails.Rows.Add(dRowUD);
                dRowUD = dtUserDetails.NewRow();
                dRowUD[0] = "Roll #";
                dRowUD[1] = rollID;
                dtUserDetails.Rows.Add(dRowUD);
                // Parse throws on a non-integer string, and the catch below then skips every later
                // step, leaving both grids empty. With 125 seconds the format gives "00h:02m:05s";
                // only the hours component is shown, so days are dropped.
                TimeSpan t = TimeSpan.FromSeconds(Int32.Parse(timetkn));
                string tsecs = t.ToString(@"hh\h\:mm\m\:ss\s");
                // The selected time is in minutes, hence the factor of 60.
                t = TimeSpan.FromSeconds(Int32.Parse(timesel)*60);
                string tmchoosen = t.ToString(@"hh\h\:mm\m\:ss\s");
                dRowUD = dtUserDetails.NewRow();
                dRowUD[0] = "Time Selected";
                dRowUD[1] = tmchoosen;
                dtUserDetails.Rows.Add(dRowUD);
                dRowUD = dtUserDetails.NewRow();
                dRowUD[0] = "Time Taken";
                dRowUD[1] = tsecs;
                dtUserDetails.Rows.Add(dRowUD);
                dRowUD = dtUserDetails.NewRow();
                dRowUD[0] = "File Selected";
                dRowUD[1] = flSeltd;
                dtUserDetails.Rows.Add(dRowUD);
                dgviewUD.DataSource = dtUserDetails;

                dtRes.Columns.Add("Passage #");
                dtRes.Columns.Add("Accuracy %");
                dtRes.Columns.Add("Gross Character");
                dtRes.Columns.Add("Net Character");
                dtRes.Columns.Add("Gross Speed");
                dtRes.Columns.Add("Merged Words");
                dtRes.Columns.Add("Missing Words");
                dtRes.Columns.Add("Split Words");
                dtRes.Columns.Add("Errors");
                dtRes.Columns.Add("Wrong/Extra/Missed/Words");


                int grossTotal = 0;
                float netCharTotal = 0;
                int mergedTotal = 0, missingTotal = 0, splitTotal = 0, extraTotal = 0;
                float errorTotal = 0;
                // Builds one display row per passage, numbered from 1, and sums the raw values for
                // the totals row.
                for (int i = 0; i <= AryGblResult.Count - 1; i++)
                {
                    DataRow dRow = dtRes.NewRow();
                    dynamic objAryGblRes = AryGblResult[i];
                    dRow[0] = "Passage # " + (i + 1);
                    // When grossSpeed contains a space, accPer is shown without the " %" suffix.
                    if (objAryGblRes.grossSpeed.Contains(" "))
                        dRow[1] = objAryGblRes.accPer.ToString();
                    else
                        dRow[1] = objAryGblRes.accPer.ToString() + " %";
                    dRow[2] = objAryGblRes.grossVal.ToString();
                    dRow[3] = objAryGblRes.netChar.ToString();
                    // " wpm" is appended only if the value does not already contain it.
                    if (objAryGblRes.grossSpeed.Contains("wpm"))
                        dRow[4] = objAryGblRes.grossSpeed.ToString();
                    else
                        dRow[4] = objAryGblRes.grossSpeed.ToString() + " wpm";
                    dRow[5] = objAryGblRes.merged_WordCnt.ToString();
                    dRow[6] = objAryGblRes.missing_WordCnt.ToString();
                    dRow[7] = objAryGblRes.split_WordCnt.ToString();
                    dRow[8] = objAryGblRes.errorVal.ToString();
                    dRow[9] = objAryGblRes.Ext_Err_WordCnt.ToString();
                    dtRes.Rows.Add(dRow);
                    // Totals parse the same strings that were displayed; netChar and errorVal go
                    // through float.Parse because they may be fractional, the others must be
                    // integers.
                    grossTotal = grossTotal + Int32.Parse(objAryGblRes.grossVal);
                    netCharTotal = netCharTotal + float.Parse(objAryGblRes.netChar);
                    mergedTotal = mergedTotal + Int32.Parse(objAryGblRes.merged_WordCnt);
                    missingTotal = missingTotal + Int32.Parse(objAryGblRes.missing_WordCnt);
                    splitTotal = splitTotal + Int32.Parse(objAryGblRes.split_WordCnt);
                    errorTotal = errorTotal + float.Parse(objAryGblRes.errorVal);
                    extraTotal = extraTotal + Int32.Parse(objAryGblRes.Ext_Err_WordCnt);
                    
                }

                DataRow dRow1 = dtRes.NewRow();
                dRow1[0] = "All Passages";
                // Overall accuracy is net over gross characters, e.g. 180 net of 200 gross gives
                // 90 → "90 %". A zero gross total would make the division yield Infinity or NaN,
                // so a fixed text is used.
                if (grossTotal != 0)
                    dRow1[1] = Math.Round(100d * netCharTotal / grossTotal, 2).ToString() + " %";
                else
                    dRow1[1] = "0.00%";
                dRow1[2] = grossTotal.ToString();
                dRow1[3] = netCharTotal.ToString();
                // Speed counts five characters as one word and rounds up: 1000 characters in 300
                // seconds is 1000 / (300 / 60 * 5) = 40 → "40 wpm".
                if (double.Parse(timetkn) != 0)
                    dRow1[4] = Math.Ceiling(grossTotal / (double.Parse(timetkn) / 60 * 5)).ToString() + " wpm";
                else
                    dRow1[4] = "0 wpm";
                dRow1[5] = mergedTotal.ToString();
                dRow1[6] = missingTotal.ToString();
                dRow1[7] = splitTotal.ToString();
                dRow1[8] = errorTotal.ToString();
                dRow1[9] = extraTotal.ToString();

                dtRes.Rows.Add(dRow1);
                dgviewRD.DataSource = this.dtRes;

                // The report is written on every load, before the user presses the export button.
                ExportToPdf(dtRes);
            }
            catch (Exception ex)
            {
                expectionHandling objEh = new expectionHandling();
                objEh.errorMsgr("Typing Test", "ResultsForm Load Error: " + ex.Message.ToString());
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                ExportToPdf(dtRes);
                
            }
            catch (Exception ex)
            {
                expectionHandling objEh = new expectionHandling();
                objEh.errorMsgr("Typing Test", "Export Error: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name; both callers pass the results table,
        /// whose ten columns the layout below relies on.
        /// </summary>
        public void ExportToPdf(System.Data.DataTable dtUserDetails)
        {
            FileStream fs = null;
            try
            {
                Document document = new Document();
                // FileMode.Create overwrites any earlier report with the same user name and roll;
                // a missing folder makes the constructor throw. fs is assigned inline so the catch
                // block can close it.
                PdfWriter writer = PdfWriter.GetInstance(document, fs = new FileStream("c://Program Files//Obnolia Typing Pad 1.0//output/" + uname + "_"+ rollID + ".pdf", FileMode.Create));
                document.Open();
                iTextSharp.text.Font MainFont = FontFactory.GetFont("Helvetica", 5);
                iTextSharp.text.Font MainFont2 = FontFactory.GetFont("Helvetica", 15);
                iTextSharp.text.Font feed = FontFactory.GetFont("Helvetica-Bold", 6, iTextSharp.text.Font.NORMAL);

                //We will create a table to store the data in a formatted way

                PdfPTable Table = new PdfPTable(1);
                // A one-entry width array gives the single column the full table width.
                float[] widths = new float[] { 24f };
                Table.SetWidths(widths);

                Table.WidthPercentage = 100;

                //add the report title
                PdfPTable Table1 = new PdfPTable(1);
                Table1.SetWidths(widths);
                Table1.WidthPercentage = 100;
                // The empty second cell adds a blank row under the title.
                Table1.AddCell(new Phrase("TAA Application Results", MainFont2));
                Table1.AddCell(new Phrase("", MainFont2));
                document.Add(Table1);

                //add gap
                PdfPTable Table2 = new PdfPTable(1);
                Table2.AddCell(new Phrase(" ", MainFont));
                Table2.SetWidths(widths);
                Table2.WidthPercentage = 100;
                document.Add(Table2);
                
                //add user details table data
                TimeSpan t = TimeSpan.FromSeconds(Int32.Parse(timetkn));
                string tsecs = t.ToString(@"hh\h\:mm\m\:ss\s");
                t = TimeSpan.FromSeconds(Int32.Parse(timesel) * 60);
                string tmchoosen = t.ToString(@"hh\h\:mm\m\:ss\s"); 


                // The details lines come from the fields, not from the table; the table only gates
                // whether they are written.
                if (dtUserDetails.Rows.Count > 0)
                {
                    Table.AddCell(new Phrase("User Name     : " + uname + "                   Roll #       : " + rollID, feed));
                    Table.AddCell(new Phrase("File Name     : " + flSeltd + "                   Time Choosen : " + tmchoosen, feed));
                    // The date comes from the current clock in the current culture's short date
                    // format.
                    Table.AddCell(new Phrase("Time Taken    : " + tsecs + "              Todays' Date : " + System.DateTime.Now.ToShortDateString(), feed));
                   
                }

                document.Add(Table);
                document.Add(Table2);

                //add data table header

                PdfPTable table = new PdfPTable(dtUserDetails.Columns.Count);
                // Relative widths with one entry per column, in the order the Load handler adds
                // them; the count must equal the table's column count or SetWidths throws.
                float[] widths1 = new float[] { 4f, 4f, 5f,4f,4f,4f,4f,4f,4f,6f };
                table.SetWidths(widths1);
                table.WidthPercentage = 100;
                foreach (DataColumn dc in dtUserDetails.Columns)
                {
                    table.AddCell(new Phrase(dc.ColumnName, feed));
                }
                
                //add all data table results data

                foreach (DataRow dr in dtUserDetails.Rows)
                {
                    if (dtUserDetails.Rows.Count > 0)
                    {
                        table.AddCell(new Phrase(dr[0].ToString(), MainFont));
                        table.AddCell(new Phrase(dr[1].ToString(), MainFont));
                        table.AddCell(new Phrase(dr[2].ToString(), MainFont));
                        table.AddCell(new Phrase(dr[3].ToString(), MainFont));
                        table.AddCell(new Phrase(dr[4].ToString(), MainFont));
                        table.AddCell(new Phrase(dr[5].ToString(), MainFont));
                        table.AddCell(new Phrase(dr[6].ToString(), MainFont));
                        table.AddCell(new Phrase(dr[7].ToString(), MainFont));
                        table.AddCell(new Phrase(dr[8].ToString(), MainFont));
                        table.AddCell(new Phrase(dr[9].ToString(), MainFont));
                    }
                }

                table.AddCell(new Phrase(" ", MainFont));
                document.Add(table);

                //add chunks header text
                PdfPTable ttble = new PdfPTable(1);
                ttble.AddCell(new Phrase(" ", MainFont));
                ttble.SetWidths(widths);
                ttble.WidthPercentage = 100;
                ttble.AddCell(new Phrase("Given Chunks",feed));


                //add given chunks
                foreach (string s  in AryGiven)
                {
                    ttble.AddCell(new Phrase(s, MainFont));
                    
                }

               
                ttble.AddCell(new Phrase("", MainFont2));
                document.Add(ttble);

                //add typed
                PdfPTable ttble3 = new PdfPTable(1);
                ttble3.AddCell(new Phrase(" ", MainFont));
                ttble3.SetWidths(widths);
                ttble3.WidthPercentage = 100;
                ttble3.AddCell(new Phrase("Typed Chunks", feed));
                foreach (string s in AryTyped)
                {
                    ttble3.AddCell(new Phrase(s, MainFont));
                }
                ttble3.AddCell(new Phrase("", MainFont2));
                document.Add(ttble3);
                // The document is closed before the prompt, so the file is complete while the
                // dialog waits.
                document.Close();
                // Answering Yes closes this form; since Load also calls this method, that can
                // happen before the grids are ever looked at.
                if (MessageBox.Show("The report has been generated successfully. Would you wish to end the test", "Report Generated", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                expectionHandling objEh = new expectionHandling();
                objEh.errorMsgr("Typing Test", "Export to PDF Error : " + ex.Message.ToString());
                // The stream is closed only on this error path, so a failed export does not keep
                // the file open.
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Wired to the results grid in the designer; clicking cell content does nothing.
        /// </summary>
        private void dgviewRD_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Wired to the user details grid in the designer; clicking cell content does nothing.
        /// </summary>
        private void dgviewUD_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
