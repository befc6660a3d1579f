using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace testingTyping.Tests
{
    /// <summary>
    /// The test window as Login opens it: a 1-minute English test on English.txt.
    /// </summary>
    public class TypingTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run in order, so the fresh folder is already the current directory
        /// when the form below is built.
        /// </summary>
        readonly string work = UI.NewWorkFolder();
        readonly Typing form = new Typing("Asha", "17", "1", "English", "English.txt");

        public TypingTests()
        {
            // The form is shown because PerformClick does nothing on a button that cannot be
            // selected, and a button on a hidden form cannot be.
            form.Show();
        }

        public void Dispose()
        {
            // The list is copied first because disposing a form removes it from OpenForms. This
            // also closes the results window that Submit All opens.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            // The working folder cannot be deleted while it is still the current directory, so the
            // process moves out of it first.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(work, true);
        }

        string Passage(int i)
        {
            return UI.Get<ArrayList>(form, "AryGiven")[i].ToString();
        }

        void Type(int passage, string text)
        {
            // The list's entries sit one past the passage numbers used here. The passage is
            // selected before its text is set, so the text belongs to that passage.
            UI.Get<ComboBox>(form, "cbPassageList").SelectedIndex = passage + 1;
            UI.Get<RichTextBox>(form, "RtxtBox_typingArea").Text = text;
        }

        /// <summary>
        /// The results' type is only reached by field name, hence dynamic.
        /// </summary>
        dynamic Result(int i)
        {
            return UI.Get<ArrayList>(form, "Results")[i];
        }

        void TimeUp()
        {
            // One tick from 59 reaches 60, the end of the 1-minute test, and the time-over box is
            // answered.
            UI.Set(form, "timeCnt", 59);
            UI.Answering(DialogResult.OK, () => UI.Call(form, "tmrCntrl_Tick", null, EventArgs.Empty));
        }

        // Passage 1 whole with one word wrong, passage 2 whole but its last word, and passage 3
        // typed by half, up to a word's end, when the time ran out.
        int SubmitAll()
        {
            UI.Click(form, "btnStart");
            Type(0, Passage(0).Replace("train", "trian"));
            string allButLast = Passage(1).Substring(0, Passage(1).LastIndexOf(' '));
            Type(1, allButLast);
            // The cut ends at the first space after the passage's middle, so the last word typed
            // is whole.
            string half = Passage(2).Substring(0, Passage(2).IndexOf(' ', Passage(2).Length / 2));
            Type(2, half);
            TimeUp();
            // No is the answer to every box Submit All shows.
            UI.Answering(DialogResult.No, () => UI.Click(form, "btnSubmit"));
            // This is the gross character count that Submit All is expected to total.
            return Passage(0).Length + allButLast.Length + half.Length;
        }

        [Fact]
        public void Start_RunsTheClockAndTheRing()
        {
            Assert.Equal("Passage 1", UI.Get<ComboBox>(form, "cbPassageList").Text);
            Assert.Equal(Passage(0), UI.Text(form, "RtxtBox_IncomingText"));
            UI.Click(form, "btnStart");
            Assert.True(UI.Get<Timer>(form, "tmrCntrl").Enabled);
            Assert.True(UI.Get<RichTextBox>(form, "RtxtBox_typingArea").Enabled);
            Assert.True(UI.Get<Button>(form, "btnPassageSubmit").Enabled);
            UI.Call(form, "tmrCntrl_Tick", null, EventArgs.Empty);
            UI.Call(form, "tmrProgress_Tick", null, EventArgs.Empty);
            // A tick of each timer moves the clock to 00:01 and the ring one step towards its 60,
            // the test's seconds.
            Assert.Equal("00:01", UI.Text(form, "lbltimer"));
            ProgressBar ring = UI.Get<ProgressBar>(form, "circularProgressBar3");
            Assert.Equal(60, ring.Maximum);
            Assert.Equal(1, ring.Value);
        }

        [Fact]
        public void PassageSubmit_ScoresANearlyWholePassage()
        {
            UI.Click(form, "btnStart");
            // At 30 seconds, half a minute has passed, so gross speed is characters / 5 / 0.5. For
            // example, 200 characters gives 80 wpm.
            UI.Set(form, "timeCnt", 30);
            string typed = Passage(0).Replace("train", "trian").Replace(" pier.", "");
            Type(0, typed);
            UI.Click(form, "btnPassageSubmit");
            // "trian" for "train" is one extra word; "pier." untyped is one missing word: 5 + 5.
            int gross = typed.Length;
            Assert.Equal(gross.ToString(), UI.Text(form, "lblGross"));
            Assert.Equal("1", UI.Text(form, "lblMissWords"));
            Assert.Equal("1", UI.Text(form, "lblExtWords"));
            Assert.Equal("10", UI.Text(form, "lblerror"));
            Assert.Equal((gross - 10).ToString(), UI.Text(form, "lblNetChar"));
            // The passage scores use " wpm " and " %" with spaces, while the totals in Submit All
            // use " wpm" and "%".
            Assert.Equal(Math.Ceiling(gross / 2.5) + " wpm ", UI.Text(form, "lblGrossSpeed"));
            Assert.Equal(Math.Round(100.0 * (gross - 10) / gross, 2) + " %", UI.Text(form, "lblAccuracyPer"));
            Assert.Equal(gross.ToString(), Result(0).grossVal);
        }

        [Fact]
        public void PassageSubmit_RefusesAPassageUnder90Percent()
        {
            UI.Click(form, "btnStart");
            // 80% of the passage stays under the 90% needed to submit it.
            Type(0, Passage(0).Substring(0, Passage(0).Length * 8 / 10));
            var shown = UI.Answering(DialogResult.OK, () => UI.Click(form, "btnPassageSubmit"));
            Assert.Equal(new[] { "Please note the passage is not 90% complete, continue to complete it" }, shown);
            // A refused passage leaves its result and the labels untouched.
            Assert.Null(Result(0).grossVal);
            Assert.Equal("", UI.Text(form, "lblGross"));
        }

        [Fact]
        public void TimeUp_StopsTheTestAndOffersSubmitAll()
        {
            UI.Click(form, "btnStart");
            // Both counters sit one tick short of a minute, so the tick shows 01:00.
            UI.Set(form, "segundo", 59);
            UI.Set(form, "timeCnt", 59);
            var shown = UI.Answering(DialogResult.OK, () => UI.Call(form, "tmrCntrl_Tick", null, EventArgs.Empty));
            Assert.Equal(new[] { "Test Time Over. Press Submit All Chunks to get result" }, shown);
            Assert.Equal("01:00", UI.Text(form, "lbltimer"));
            Assert.Equal(Color.Red, UI.Get<Label>(form, "lbltimer").ForeColor);
            Assert.False(UI.Get<Timer>(form, "tmrCntrl").Enabled);
            Assert.False(UI.Get<RichTextBox>(form, "RtxtBox_typingArea").Enabled);
            Assert.False(UI.Get<Button>(form, "btnPassageSubmit").Enabled);
            Assert.True(UI.Get<Button>(form, "btnSubmit").Enabled);
        }

        [Fact]
        public void SubmitAll_ShowsTheTotalsAndOpensTheResults()
        {
            int gross = SubmitAll();
            // Passage 1 has one extra word and passage 2, left for the next, one missing word:
            // 10 characters of error. Passage 3's untyped half, where the time ran out, is not
            // counted missing.
            Assert.Equal(gross.ToString(), UI.Text(form, "lblGross"));
            Assert.Equal((gross - 10).ToString(), UI.Text(form, "lblNetChar"));
            Assert.Equal("1", UI.Text(form, "lblMissWords"));
            Assert.Equal("2", UI.Text(form, "lblWrongWords"));
            Assert.Equal(Math.Round(100d * (gross - 10) / gross, 2) + "%", UI.Text(form, "lblAccuracyPer"));
            // After the full minute the gross speed is characters / 5. For example, 300 characters
            // gives 60 wpm.
            Assert.Equal(Math.Ceiling(gross / 5.0) + " wpm", UI.Text(form, "lblGrossSpeed"));
            Assert.True(UI.Get<Button>(form, "btnExportResults").Enabled);
            ResultsForm results = Application.OpenForms.OfType<ResultsForm>().Single();
            DataTable table = (DataTable)UI.Get<DataGridView>(results, "dgviewRD").DataSource;
            // The fifth row holds the totals, and its third column is the gross count.
            Assert.Equal(5, table.Rows.Count);
            Assert.Equal(gross.ToString(), table.Rows[4][2]);
        }

        [Fact]
        public void SubmitAll_ScoresALastPassageWithASplitWord()
        {
            UI.Click(form, "btnStart");
            // One word more than the passage holds, typed up to the time's end.
            Type(3, Passage(3).Replace("farmers", "farm ers"));
            TimeUp();
            UI.Answering(DialogResult.No, () => UI.Click(form, "btnSubmit"));
            Assert.Equal("1", Result(3).split_WordCnt);
            Assert.Equal("0", Result(3).missing_WordCnt);
            Assert.Equal("0", Result(3).Ext_Err_WordCnt);
            Assert.Equal("2.5", Result(3).errorVal);
        }

        [Fact]
        public void Export_ReportsAMissingFolder_ThenWritesThePdf()
        {
            SubmitAll();
            // The working folder is new, so the report's output folder is missing and the first
            // export fails with the path in its message.
            var shown = UI.Answering(DialogResult.No, () => UI.Click(form, "btnExportResults"));
            // The folder to create is the one of the file named in quotes in the message.
            Match missing = Regex.Match(Assert.Single(shown), "Could not find a part of the path \"(.+)\"");
            Assert.True(missing.Success, shown[0]);
            string folder = Path.GetDirectoryName(missing.Groups[1].Value);
            // The report folder resolves under the working folder, because its path is relative.
            Assert.StartsWith(work + Path.DirectorySeparatorChar, folder);
            Directory.CreateDirectory(folder);
            shown = UI.Answering(DialogResult.No, () => UI.Click(form, "btnExportResults"));
            Assert.Equal(new[] { "The report has been generated successfully. Would you wish to end the test" }, shown);
            string pdf = Assert.Single(Directory.GetFiles(folder, "Asha_17_*.pdf"));
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            // Answering No to ending the test keeps the form open.
            Assert.True(form.Visible);
        }

        [Fact]
        public void Restart_BeginsTheTestAgain()
        {
            UI.Click(form, "btnStart");
            Type(0, Passage(0));
            UI.Click(form, "btnPassageSubmit");
            TimeUp();
            UI.Click(form, "btnRestart");
            Assert.Equal("00:00", UI.Text(form, "lbltimer"));
            Assert.NotEqual(Color.Red, UI.Get<Label>(form, "lbltimer").ForeColor);
            Assert.Equal(0, UI.Get<int>(form, "timeCnt"));
            Assert.All(UI.Get<ArrayList>(form, "AryTypd").Cast<string>(), typed => Assert.Equal("", typed));
            Assert.Null(Result(0).grossVal);
            Assert.Equal("", UI.Text(form, "lblGross"));
            Assert.True(UI.Get<Button>(form, "btnStart").Enabled);
            Assert.False(UI.Get<Button>(form, "btnSubmit").Enabled);
            Assert.False(UI.Get<Button>(form, "btnRestart").Enabled);
            // After a restart the clock counts from zero again.
            UI.Call(form, "tmrCntrl_Tick", null, EventArgs.Empty);
            Assert.Equal("00:01", UI.Text(form, "lbltimer"));
        }
    }
}
