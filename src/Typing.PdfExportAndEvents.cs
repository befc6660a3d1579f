/*
 * Builds a PDF report of a typing test and handles the form's button, typing-area, timer and hover
 * events. ExportResultsToPdf writes a timestamped file in this order: a title, a user summary, the
 * results DataTable as a ten-column grid, then the given and typed chunks from AryGiven and
 * AryTypd. Each chunk is rendered through getLangTxt in a Unicode font. The typing area's
 * TextChanged handler copies its text into AryTypd for the passage chosen in cbPassageList, so the
 * export reads back what was typed. btnStart_Click and the typing area's Enter handler both pick
 * an English or Punjabi input language from Lang, and btnStart_Click also starts the timers that
 * drive the progress bar.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Globalization;
using System.Media;
using System.Threading;
using System.IO;
using WinFormAnimation;
using iTextSharp.text;
using iTextSharp.text.pdf;
using CircularProgressBar;
using System.Data.Sql;
using System.Data.SqlClient;
using Microsoft.VisualBasic;

namespace testingTyping
{
    public partial class Typing : Form
    {

    #region PDFEXPORT

        public void ExportResultsToPdf(DataTable dtUserDetails)
        {
            // Variables
            Document document;
            PdfWriter writer;
            iTextSharp.text.Font NormalFont;
            iTextSharp.text.Font mainHeading;
            iTextSharp.text.Font headingFont;
            PdfPTable ProductsTable;
            float[] columnDefinitionSize;
            PdfPTable table;
            PdfPTable table2;
            TimeSpan t;
            string strTaken, strSelcted;
            PdfPTable givenTable, typedTable;
            float[] widths;
            PdfPTable pTable;
            string givenStr, typedStr;
            FileStream fs = null;

            try
            {
                //Create document
                document = new iTextSharp.text.Document();
                // The file name joins uName, rollID and a 14-digit yyyyMMddHHmmss stamp, and
                // FileMode.Create overwrites any file of the same name. fs is assigned inside the
                // call so the catch block can still close the stream if a later step throws.
                writer = PdfWriter.GetInstance(document, fs = new FileStream("C:/LORDETRA/Raavi Typing Pad/output/" + uName + "_" + rollID + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf", FileMode.Create));

                // Open the PDF file for writing
                document.Open();

                // Define fonts for PDF document
                NormalFont = iTextSharp.text.FontFactory.GetFont("Helvetica", 8);
                mainHeading = iTextSharp.text.FontFactory.GetFont("Helvetica", 15);
                headingFont = iTextSharp.text.FontFactory.GetFont("Helvetica-Bold", 8, iTextSharp.text.Font.NORMAL);

                // A one-entry width array on a one-column table gives that column the whole width.
                // WidthPercentage 100 stretches the table across the page margins.
                ProductsTable = new PdfPTable(1);
                columnDefinitionSize = new float[] { 24 };

                ProductsTable.SetWidths(columnDefinitionSize);
                ProductsTable.WidthPercentage = 100;


                table = new PdfPTable(1);
                table.SetWidths(columnDefinitionSize);
                table.WidthPercentage = 100;
                table.AddCell(new Phrase("LORDETRA Application Results", mainHeading));
                table.AddCell(new Phrase("", mainHeading));
                document.Add(table);


                table2 = new PdfPTable(1);
                table2.AddCell(new Phrase(" ", NormalFont));
                table2.SetWidths(columnDefinitionSize);
                table2.WidthPercentage = 100;
                document.Add(table2);

                // timetkn holds whole seconds as text, and the format prints literal h, m and s
                // around the fields; for example "125" gives 00h:02m:05s. The hh field shows only
                // the hours part, so 90000 seconds (25 hours) prints as 01h:00m:00s. Non-numeric
                // text makes int.Parse throw into the catch block.
                t = TimeSpan.FromSeconds(int.Parse(timetkn));
                strTaken = t.ToString(@"hh\h\:mm\m\:ss\s");

                // timesel holds minutes, so it is multiplied by 60 first; for example "10" gives
                // 600 seconds and prints as 00h:10m:00s.
                t = TimeSpan.FromSeconds(int.Parse(timesel) * 60);
                strSelcted = t.ToString(@"hh\h\:mm\m\:ss\s");

                // The three summary lines are added only when the results table has rows;
                // otherwise ProductsTable is added with no cells.
                if (dtUserDetails.Rows.Count > 0)
                {
                    ProductsTable.AddCell(new Phrase("User Name     : " + uName + "                   Roll #       : " + rollID, headingFont));
                    ProductsTable.AddCell(new Phrase("File Name     : " + flSeltd + "                   Time Choosen : " + strSelcted, headingFont));
                    ProductsTable.AddCell(new Phrase("Time Taken    : " + strTaken + "              Todays' Date : " + DateTime.Now.ToShortDateString(), headingFont));
                }

                document.Add(ProductsTable);
                document.Add(table2);




                // The grid has one column per DataTable column, and the ten widths below must
                // match that count. They are relative weights, so the last column, at 6 of a total
                // of 44, gets about 14 percent of the width.
                pTable = new PdfPTable(dtUserDetails.Columns.Count);
                widths = new float[] { 5, 4, 5, 4, 4, 4, 4, 4, 4, 6 };
                pTable.SetWidths(widths);
                pTable.WidthPercentage = 100;

                // Column names fill the first row. PdfPTable places cells left to right and starts
                // a new row after every column-count cells.
                foreach (DataColumn c in dtUserDetails.Columns)
                {
                    pTable.AddCell(new Phrase(c.ColumnName, headingFont));
                }



                // Each data row adds exactly ten cells, read by index from r[0] to r[9]. A table
                // with fewer than ten columns throws on the missing index.
                foreach (DataRow r in dtUserDetails.Rows)
                {
                    if (dtUserDetails.Rows.Count > 0)
                    {
                        pTable.AddCell(new Phrase(r[0].ToString(), NormalFont));
                        pTable.AddCell(new Phrase(r[1].ToString(), NormalFont));
                        pTable.AddCell(new Phrase(r[2].ToString(), NormalFont));
                        pTable.AddCell(new Phrase(r[3].ToString(), NormalFont));
                        pTable.AddCell(new Phrase(r[4].ToString(), NormalFont));
                        pTable.AddCell(new Phrase(r[5].ToString(), NormalFont));
                        pTable.AddCell(new Phrase(r[6].ToString(), NormalFont));
                        pTable.AddCell(new Phrase(r[7].ToString(), NormalFont));
                        pTable.AddCell(new Phrase(r[8].ToString(), NormalFont));
                        pTable.AddCell(new Phrase(r[9].ToString(), NormalFont));
                    }
                }

                pTable.AddCell(new Phrase(" ", NormalFont));

                document.Add(pTable);



                givenTable = new PdfPTable(1);
                givenTable.AddCell(new Phrase(" ", NormalFont));
                givenTable.SetWidths(columnDefinitionSize);
                givenTable.WidthPercentage = 100;
                givenTable.AddCell(new Phrase("Given Chunks", headingFont));


                // Each passage chunk becomes its own one-column row. It goes through getLangTxt so
                // that non-Latin text, such as Punjabi, is drawn with a font that has the glyphs.
                foreach (string tmpStr in AryGiven)
                {
                    givenStr = tmpStr;
                    givenTable.AddCell(getLangTxt(givenStr));
                }
                givenTable.AddCell(new Phrase("", mainHeading));

                document.Add(givenTable);

                typedTable = new PdfPTable(1);
                typedTable.AddCell(new Phrase(" ", NormalFont));
                typedTable.SetWidths(columnDefinitionSize);
                typedTable.WidthPercentage = 100;
                typedTable.AddCell(new Phrase("Typed Chunks", headingFont));



                foreach (string tmpStr in AryTypd)
                {
                    typedStr = tmpStr;
                    typedTable.AddCell(getLangTxt(typedStr));
                }
                typedTable.AddCell(new Phrase("", mainHeading));

                document.Add(typedTable);


                // Closing the document finishes the PDF and writes it out; the file is only
                // complete after this call.
                document.Close();

                // Answering Yes closes this form; No leaves the test open with the report already
                // saved.
                if (MessageBox.Show("The report has been generated successfully. Would you wish to end the test", "Report Generated", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.Close();
                }
            }
            catch (Exception xc)
            {
                // Any failure in the steps above, such as a bad time string, a missing folder or a
                // missing font, ends up here. The stream is closed to release the file, and any
                // partly written file stays on disk.
                expectionHandling eh = new expectionHandling();
                eh.errorMsgr("Typing Test", "Export Results to PDF Error: " + xc.Message.ToString());
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Loads Arial Unicode from the Windows fonts folder with Identity-H encoding, which lets
        /// characters outside Latin-1 be written. A new BaseFont is created on every call. If the
        /// font file is missing, CreateFont throws, and ExportResultsToPdf's catch block handles
        /// it.
        /// </summary>
        private iTextSharp.text.Paragraph getLangTxt(string str)
        {

            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "ARIALUNI.TTF");

            BaseFont bf = BaseFont.CreateFont(path, BaseFont.IDENTITY_H, false);

            iTextSharp.text.Font pdfFont = new iTextSharp.text.Font(bf);
            iTextSharp.text.Paragraph newStrLftText;

            newStrLftText = new iTextSharp.text.Paragraph(str, pdfFont);

            return newStrLftText;
        }

        #endregion

        #region Events
        /// <summary>
        /// Starting the test unlocks only the typing area and the passage submit button, and
        /// disables restart, export and submit until later handlers re-enable them.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            btnStart.Enabled = false;
            RtxtBox_typingArea.Enabled = true;
            RtxtBox_typingArea.Focus();
            btnRestart.Enabled = false;
            btnExportResults.Enabled = false;
            btnSubmit.Enabled = false;
            btnPassageSubmit.Enabled = true;

            // The loop never breaks, so when several installed layouts match, the last one wins.
            // Any Lang other than "english" (in any case) selects Punjabi. If nothing matches, the
            // current input language and UI culture stay as they were.
            for (int ix = 0; ix <= InputLanguage.InstalledInputLanguages.Count - 1; ix++)
            {
                if (Lang.ToLower() == "english")
                {
                    if (InputLanguage.InstalledInputLanguages[ix].Culture.DisplayName.Contains("English"))
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                        inputLanguage = InputLanguage.InstalledInputLanguages[ix];
                        InputLanguage.CurrentInputLanguage = inputLanguage;
                    }
                }
                else
                {
                    if (InputLanguage.InstalledInputLanguages[ix].Culture.DisplayName.Contains("Punjabi"))
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pa");
                        inputLanguage = InputLanguage.InstalledInputLanguages[ix];
                        InputLanguage.CurrentInputLanguage = inputLanguage;
                    }
                }
            }

            // tmrCntrl and tmrProgress start together, so the progress bar begins counting at the
            // same moment as the test timer.
            tmrCntrl.Enabled = true;
            tmrCntrl.Start();
            tmrProgress.Start();
        }

        private void btnExportResults_Click(object sender, EventArgs e)
        {
            ExportResults();
        }

        private void pnlside_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pnlside_Paint_1(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Combo index 0 is not a passage: item n is stored in AryTypd[n - 1], so index 3 writes
        /// AryTypd[2]. Every change replaces the whole entry with the box's current text.
        /// </summary>
        private void RtxtBox_typingArea_TextChanged(object sender, EventArgs e)
        {
            if (cbPassageList.SelectedIndex > 0) AryTypd[cbPassageList.SelectedIndex - 1] = RtxtBox_typingArea.Text;
        }

        /// <summary>
        /// Repeats btnStart_Click's language selection every time the typing area gains focus, so
        /// the English or Punjabi layout is applied again on each entry, with the same last-match
        /// rule.
        /// </summary>
        private void RtxtBox_typingArea_Enter(object sender, EventArgs e)
        {
            for (int ix = 0; ix <= InputLanguage.InstalledInputLanguages.Count - 1; ix++)
            {
                if (Lang.ToLower() == "english")
                {
                    if (InputLanguage.InstalledInputLanguages[ix].Culture.DisplayName.Contains("English"))
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                        inputLanguage = InputLanguage.InstalledInputLanguages[ix];
                        InputLanguage.CurrentInputLanguage = inputLanguage;
                    }
                }
                else
                {
                    if (InputLanguage.InstalledInputLanguages[ix].Culture.DisplayName.Contains("Punjabi"))
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pa");
                        inputLanguage = InputLanguage.InstalledInputLanguages[ix];
                        InputLanguage.CurrentInputLanguage = inputLanguage;
                    }
                }
            }
        }

        /// <summary>
        /// This form is hidden and closed first, then a new Login form is shown modally.
        /// </summary>
        private void btnLogOut_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Close();
            Login l = new Login();
            l.ShowDialog();
        }

        private void pnlBG_Paint(object sender, PaintEventArgs e)
        {

        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// Each tick moves the bar on by one step, and Maximum is read again from txtTotalSeconds
        /// each time. A parse failure, or a Value past Maximum, throws and is swallowed, so the bar
        /// stays full once it reaches the end.
        /// </summary>
        private void tmrProgress_Tick(object sender, EventArgs e)
        {
            try
            {
                circularProgressBar3.Maximum = Int32.Parse(txtTotalSeconds.Text);
                circularProgressBar3.Value++;
            }
            catch (Exception ee) { }
        }

        #region colors
        /// <summary>
        /// The button hover handlers turn their own text white, and mouse moves over pnlside or
        /// pnlBG set the button texts back to black.
        /// </summary>
        private void btnRestart_MouseMove(object sender, MouseEventArgs e)
        {
            btnRestart.ForeColor = System.Drawing.Color.White;
        }

        private void pnlside_MouseMove(object sender, MouseEventArgs e)
        {
            btnStart.ForeColor = System.Drawing.Color.Black;
            btnRestart.ForeColor = System.Drawing.Color.Black;
            btnSubmit.ForeColor = System.Drawing.Color.Black;
            btnPassageSubmit.ForeColor = System.Drawing.Color.Black;
            btnPassageSubmit.ForeColor = System.Drawing.Color.Black;
        }

        private void btnSubmit_MouseMove(object sender, MouseEventArgs e)
        {
            btnSubmit.ForeColor = System.Drawing.Color.White;
        }

        private void btnPassageSubmit_MouseMove(object sender, MouseEventArgs e)
        {
            btnPassageSubmit.ForeColor = System.Drawing.Color.White;
        }

        private void pnlBG_MouseMove(object sender, MouseEventArgs e)
        {
            btnRestart.ForeColor = System.Drawing.Color.Black;
            btnSubmit.ForeColor = System.Drawing.Color.Black;
            btnPassageSubmit.ForeColor = System.Drawing.Color.Black;
            btnPassageSubmit.ForeColor = System.Drawing.Color.Black;
            btnStart.ForeColor = System.Drawing.Color.Black;
        }

        private void btnStart_MouseMove(object sender, MouseEventArgs e)
        {
            btnStart.ForeColor = System.Drawing.Color.White;
        }
        #endregion

        private void circularProgressBar3_BackColorChanged(object sender, EventArgs e)
        {

        }

        private void circularProgressBar3_StyleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ExitThread ends the message loop on the calling thread and closes that thread's forms.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.ExitThread();

        }

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the Form
        /// base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

    
}
