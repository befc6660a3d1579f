using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace testingTyping.Tests
{
    public class ScoringTests
    {
        /// <summary>
        /// One error of each kind per row: a missing or extra word weighs 5 and a split or merged
        /// word 2.5, so the last column shows the weight of the single error.
        /// </summary>
        [Theory]
        [InlineData("the cat sat", "the cap sat", "0", "1", "0", "0", "5")]
        [InlineData("the cat sat", "the sat", "1", "0", "0", "0", "5")]
        [InlineData("football is fun", "foot ball is fun", "0", "0", "1", "0", "2.5")]
        [InlineData("the cat sat", "thecat sat", "0", "0", "0", "1", "2.5")]
        public void WordErrors_AreCountedAndWeighed(string given, string typed, string missing, string extra, string split, string merged, string error)
        {
            using (Typing form = new Typing("Asha", "17", "1", "English", "English.txt"))
            {
                // Any box is answered OK so a stray box cannot hang the run. The empty list shows
                // that scoring raises none.
                var shown = UI.Answering(DialogResult.OK, () => UI.Call(form, "determinParams", given, typed, -1));
                Assert.Empty(shown);
                Assert.Equal(missing, UI.Text(form, "lblMissWords"));
                Assert.Equal(extra, UI.Text(form, "lblExtWords"));
                Assert.Equal(split, UI.Text(form, "lblsplit"));
                Assert.Equal(merged, UI.Text(form, "lblMergWords"));
                Assert.Equal(error, UI.Text(form, "lblerror"));
            }
        }
    }
}
