/*
 * Scores a typed passage against its reference text word by word and turns the result into error
 * points, speed and accuracy. When the typed text reaches 90% of the reference length, the submit
 * handler calls determinParams. It splits both texts on spaces, marks split and merged words
 * inside the typed list with marker substrings, counts them, and then works out missing and extra
 * words and the error total. The stages pass results through label texts rather than return
 * values, and several of them overwrite the same labels, so the call order matters. The submit
 * handler then derives net characters, speed and accuracy and copies every label text into the
 * passage's result object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace testingTyping
{
    public partial class Typing : Form
    {
        /// <summary>
        /// Runs the scoring stages for one passage. The typed word list is a single ArrayList that
        /// the split and merge stages rewrite in place, so the markers they add are what the
        /// counting and missing-word stages later read.
        /// </summary>
        private void determinParams(string refText, string typedText, int intSelectedIndex) 
        {
            try
            {
                string ReferenceTxt = refText;
                // Splitting on a single space keeps an empty entry wherever spaces repeat. The
                // typed text is only trimmed at its ends.
                string[] aryRef = ReferenceTxt.Split(' ');
                string TypedTxt = typedText.Trim();
                string[] aryTyp = TypedTxt.Split(' ');
                ArrayList aryReferText = new ArrayList();
                ArrayList aryTypedText = new ArrayList();
                int i = 0;

                for (i = 0; i <= (aryRef.Length - 1); i++)
                    aryReferText.Add(aryRef[i]);

                for (i = 0; i <= (aryTyp.Length - 1); i++)
                    aryTypedText.Add(aryTyp[i]);

                // Builds one record per typed word, paired with the reference word at the same
                // position, or "Incorrect" where the reference has fewer words.
                List<textObj> theTextLst = new List<textObj>();
                int intTypedEntryCnt = aryTypedText.Count;

                for (i = 0; i <= (intTypedEntryCnt - 1); i++)
                {
                    textObj obj = new textObj();
                    obj.isErr = "";
                    obj.isMerge = "";
                    obj.isSplit = "";
                    obj.isMissing = "";

                    if (i <= (aryReferText.Count - 1))
                    {
                        obj._referenceTxt = aryReferText[i].ToString();
                    }
                    else
                    {
                        obj._referenceTxt = "Incorrect";
                    }

                    if (i <= (aryTypedText.Count - 1))
                    {
                        obj._typedTxt = aryTypedText[i].ToString();
                    }
                    else
                    {
                        obj._typedTxt = "Incorrect";
                    }

                    theTextLst.Add(obj);
                }

                // Split marking runs over every index before merge marking starts. A pair marked
                // split carries its markers into every later call and count.
                for (i = 0; i <= (aryTypedText.Count - 1); i++)
                {
                   theTextLst[i].isSplit = this.isSplitFuncNew(aryTypedText, aryReferText, i);
                }

                for (i = 0; i <= (aryTypedText.Count - 1); i++)
                {
                   theTextLst[i].isMerge= this.isMergeFuncNew(aryTypedText, aryReferText, i);
                }
                
                // Must run after both marking passes. It must also run before isMissingFuncNew,
                // which overwrites the missing and extra labels set here.
                isErrorFunc(theTextLst, aryTypedText);

                string tempText = "";
                if((intSelectedIndex + 1) < (cbPassageList.Items.Count - 1))
                {
                    tempText = AryTypd[intSelectedIndex + 1].ToString();
                }

                // When the next passage is the last list item or its AryTypd entry is empty, and
                // timeCnt has reached Time times 60, the reference is cut to the typed word count.
                // For example, 40 typed words against 100 reference words keeps the first 40, so
                // the 60 words never reached are not counted as missing.
                if(((intSelectedIndex + 1) == (cbPassageList.Items.Count - 1) || tempText == "") && this.timeCnt == (Int32.Parse(Time) * 60))
                {
                    ArrayList aryReferTextCorrect = new ArrayList();
                    for (i = 0; i <= (aryTypedText.Count - 1) && i <= (aryRef.Length - 1); i++)
                        aryReferTextCorrect.Add(aryRef[i]);
                   isMissingFuncNew(aryTypedText, aryReferTextCorrect);
                }
                else
                    isMissingFuncNew(aryTypedText,aryReferText);

                // Runs last because it parses all four count labels written by the stages above.
                this.Errorcalc();
            }
            catch (Exception ex)
            {
                // Failures anywhere in the comparison are shown and passed on, so the caller stores
                // no figures for the passage.
                MessageBox.Show("Error determining Errors:" + ex.Message.ToString());
                throw;
            }
        }

        /// <summary>
        /// Charges 5 points per missing or extra word and 2.5 per split or merged word. For
        /// example, 1 missing, 2 extra, 1 split and 0 merged gives 5 + 10 + 2.5 = 17.5.
        /// </summary>
        private void Errorcalc() {
            try
            {
                int miss = System.Convert.ToInt32(lblMissWords.Text);
                int split = System.Convert.ToInt32(lblsplit.Text);
                int merge = System.Convert.ToInt32(lblMergWords.Text);
                int ext = System.Convert.ToInt32(lblExtWords.Text);
                double error = (miss * 5) + (ext * 5) + (split * (5.0 / 2.0)) + (merge * (5.0 / 2));
                lblerror.Text = error.ToString();
            }
            catch (Exception ex)
            {
                // If a label does not parse as an integer, the message is shown and lblerror keeps
                // its previous text.
                expectionHandling expHand = new expectionHandling();
                expHand.errorMsgr("Typing Test", "ErrorCalc Function Error: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Finds extra and missing words by set-style comparison and writes their counts into
        /// lblExtWords and lblMissWords.
        /// </summary>
        private void isMissingFuncNew(ArrayList aryTyp,ArrayList aryRef) {
            try
            {
                ArrayList theLstTypedValues = new ArrayList();
                ArrayList theLstExtTypedValues = new ArrayList();
                ArrayList theLstMissingWords = new ArrayList();
                ArrayList theLstAllTypedValues = new ArrayList();


                // Expands each typed entry into the words it stands for. A split pair becomes one
                // joined word, and a merged word becomes its two reference words.
                for (int x = 0; x <= (aryTyp.Count - 1); x++)
                {
                    theLstTypedValues = getCorrectedTypedValue(aryTyp[x].ToString(),aryRef);
                    for(int k=0;k<=(theLstTypedValues.Count-1);k++)
                    theLstAllTypedValues.Add(theLstTypedValues[k].ToString());
                }

                // A typed word is extra when no reference word equals it exactly, with case
                // counted. Matching only checks presence, so a repeated word is never extra or
                // missing as long as it appears once on the other side.
                for (int x = 0; x <= (theLstAllTypedValues.Count - 1); x++)
                {
                    int intMatchFoundIndicator = 0;
                    for (int j = 0; j <= (aryRef.Count - 1); j++)
                    {

                        if (theLstAllTypedValues[x].ToString() == aryRef[j].ToString())
                        {
                            intMatchFoundIndicator = 1;
                            // Pushing j past the end stops the inner loop at the first match.
                            j = aryRef.Count;
                        }
                    }

                    if (intMatchFoundIndicator == 0)
                    {
                        theLstExtTypedValues.Add(theLstAllTypedValues[x].ToString());
                    }
                }

                // A reference word is missing when none of the expanded typed words equals it.
                for (int x = 0; x <= (aryRef.Count - 1); x++)
                {
                    int intMatchFoundIndicator = 0;
                    for (int j = 0; j <= (theLstAllTypedValues.Count - 1); j++)
                    {
                        if (theLstAllTypedValues[j].ToString() == aryRef[x].ToString())
                        {
                            intMatchFoundIndicator = 1;
                            j = theLstAllTypedValues.Count;
                        }
                    }

                    if (intMatchFoundIndicator == 0)
                    {
                        if (x <= aryRef.Count)
                        {
                            theLstMissingWords.Add(aryRef[x].ToString());
                        }
                    }
                }

                lblMissWords.Text = theLstMissingWords.Count.ToString();
                lblExtWords.Text = theLstExtTypedValues.Count.ToString();

                {
                    // Pairs the i-th missing word with the i-th extra word, so each differing pair
                    // cuts the missing count by one. For example, reference "the cat" and typed
                    // "the cap" gives missing [cat] and extra [cap], leaving 0 missing and 1
                    // extra: a wrong word is charged once.
                    for (int i = 0; i <= (theLstMissingWords.Count - 1); i++)
                    {
                        for (int j = 0; j <= (theLstExtTypedValues.Count - 1); j++)
                        {
                            if (j == i)
                            {
                                if (theLstExtTypedValues[j].ToString() != theLstMissingWords[i].ToString())
                                {
                                     lblMissWords.Text = (int.Parse(lblMissWords.Text) - 1).ToString();
                                }
                            }
                        }
                    }
               }
            }
            catch (Exception ex)
            {
                expectionHandling expHand = new expectionHandling();
                expHand.errorMsgr("Typing Test", "isMissingFuncNew Function Error: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Returns the words a typed entry stands for, judged by its markers. For example,
        /// "a123Split123b" gives [ab], "b123Split123" gives [], "abc123Merged123ab123Merged123c"
        /// gives [ab, c], and an unmarked word gives itself.
        /// </summary>
        private ArrayList getCorrectedTypedValue(string aryTypItem,ArrayList aryRefer) {
            ArrayList retAry = new ArrayList();
            try
            {

                string[] splitWordMap;
                if (aryTypItem.Contains("123Merged123"))
                {
                    
                    string[] sep = { "123Merged123" };
                    splitWordMap = aryTypItem.Split(sep, StringSplitOptions.None);

                    // Starts at 1 to skip the typed text in front of the first marker.
                    for (int x = 1; x <= (splitWordMap.Length - 1); x++)
                    {
                        retAry.Add(splitWordMap[x]);
                    }
                }
                else if (aryTypItem.Contains("123Split123"))
                {
                    string[] sep = { "123Split123" };
                    splitWordMap = aryTypItem.Split(sep, StringSplitOptions.None);

                    // The second half of a split pair ends with the marker, so its part after the
                    // marker is empty. Dropping it counts the joined word only once.
                    if (splitWordMap[1] != "")
                    {
                        retAry.Add(splitWordMap[0] + splitWordMap[1]);
                    }
                }
                else
                {
                    retAry.Add(aryTypItem);
                }

                return retAry;
            }
            catch (Exception ex)
            {
                expectionHandling expHand = new expectionHandling();
                expHand.errorMsgr("Typing Test", "getCorrectedTypedValue Function Error: " + ex.Message.ToString());
                return retAry;
            }

        }
        
        /// <summary>
        /// Looks for any two adjacent typed words whose concatenation equals the reference word at
        /// idx. It searches the whole typed list, not only near idx. It returns "" when idx is past
        /// the reference end or nothing matches.
        /// </summary>
        private string isSplitFuncNew(ArrayList aryTyp, ArrayList aryRef, int idx)
        {
            try
            {
                for (int j = 0; j <= (aryTyp.Count - 2); j++)
                { 
                    string mergeTyped = aryTyp[j].ToString() + aryTyp[j + 1].ToString();
                    {
                        if (aryRef.Count - 1 >= idx)
                        {
                            if (mergeTyped == aryRef[idx].ToString())
                            {
                                // Only the first matching pair is marked. Both halves get the
                                // marker, which is why isErrorFunc halves its split count.
                                aryTyp[j] = aryTyp[j].ToString() + "123Split123" + aryTyp[j + 1].ToString();
                                aryTyp[j + 1] = aryTyp[j + 1].ToString() + "123Split123";
                                return "Split";
                            }
                        }
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                expectionHandling expHand = new expectionHandling();
                expHand.errorMsgr("Typing Test", "isSplitFuncNew Error: " + ex.Message.ToString());
                return "";
            }
        }

        /// <summary>
        /// Looks for two adjacent reference words whose concatenation equals the typed word at idx.
        /// On a match it appends both reference words after markers and returns "Merged".
        /// </summary>
        private string isMergeFuncNew(ArrayList aryTyp, ArrayList aryRef, int idx)
        {
            try
            {
                {
                    // Past the reference end, it scans backwards over the last pairs. For example,
                    // with 10 reference words j runs 9 down to 5, checking pairs (8,9) through
                    // (4,5).
                    if (aryRef.Count < idx)
                    {
                        for (int j = aryRef.Count - 1; j >= Math.Max(aryRef.Count - 5, 1); j--)
                        {
                            string mergeRef = aryRef[j - 1].ToString() + aryRef[j].ToString();
                            if (mergeRef == aryTyp[idx].ToString())
                            {
                                aryTyp[idx] = aryTyp[idx] + "123Merged123" + aryRef[j-1].ToString() + "123Merged123" + aryRef[j].ToString(); 
                                return "Merged";
                            }
                        }
                    }
                    else if (idx > 5)
                    {
                        // From index 6 on, the search starts five pairs before idx and runs to the
                        // reference end.
                        for (int j = idx-5; j <= (aryRef.Count - 2); j++)
                        {
                            string mergeRef = aryRef[j].ToString() + aryRef[j + 1].ToString();
                            if (mergeRef == aryTyp[idx].ToString())
                            {
                                aryTyp[idx] = aryTyp[idx] + "123Merged123" + aryRef[j].ToString() + "123Merged123" + aryRef[j + 1].ToString(); ;
                                return "Merged";
                            }
                        }
                    }
                    else
                    {
                        // For the first indexes, the whole reference is searched from its start.
                        for (int j = 0; j <= (aryRef.Count - 2); j++)
                        {
                            string mergeRef = aryRef[j].ToString() + aryRef[j + 1].ToString();
                            if (mergeRef == aryTyp[idx].ToString())
                            {
                                aryTyp[idx] = aryTyp[idx] + "123Merged123" + aryRef[j].ToString() + "123Merged123" + aryRef[j + 1].ToString();
                               
                                return "Merged";
                            }
                        }
					}
                    return "";
                }
            }
            catch (Exception ex)
            {
                expectionHandling expHand = new expectionHandling();
                expHand.errorMsgr("Typing Test", "isMergeFuncNew Error: " + ex.Message.ToString());
                return "";
            }
        }

        /// <summary>
        /// Counts typed entries carrying each marker and writes the split, merged and missing
        /// labels.
        /// </summary>
        private void isErrorFunc(List<textObj> theLst, ArrayList Typed )
        {
            try
            {
                int theWrngCount = 0;
                int theMissingCount = 0;
                int theMergeCount = 0;
                int theSplitWordCount = 0;

                int i = 0;
                for (i = 0; i <= (Typed.Count - 1); i++)
                {
                    if (Typed[i].ToString().Contains("123Merged123")) theMergeCount += 1;
                    if (Typed[i].ToString().Contains("123Missed123")) theMissingCount += 1;
                    if (Typed[i].ToString().Contains("123Split123")) theSplitWordCount += 1;
                }

                // The extra label is reset to 0 here and later set by isMissingFuncNew.
                lblExtWords.Text = theWrngCount.ToString();
                // Each split marks two entries, so the count is halved. For example, "to day"
                // typed for "today" gives 2 marked entries and 1 split.
                lblsplit.Text = (theSplitWordCount / 2).ToString();
                lblMergWords.Text = theMergeCount.ToString();
                lblMissWords.Text = theMissingCount.ToString();
            }
            catch (Exception ex)
            {
                expectionHandling expHand = new expectionHandling();
                expHand.errorMsgr("Typing Test", "isErrorFunc Error: " + ex.Message.ToString());
            }
        }

        private void btnPassageSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Compares character counts. The division is in float, so an empty reference
                // raises no exception.
                float theRefText = RtxtBox_IncomingText.Text.Length;
                float theTypText = RtxtBox_typingArea.Text.Length;
                float p = theTypText / theRefText;

                if (p >= 0.9)
                {
                    // Uses the same offset-by-one index that is passed to determinParams.
                    dynamic theTypTextObj = this.Results[this.cbPassageList.SelectedIndex-1];
					ArrayList theTyp = new ArrayList();

					foreach (char c in RtxtBox_typingArea.Text)
					{
						theTyp.Add(c);
					}

					if (theTyp.Count != 0)
					{
						// Gross is the character count of the typed text, including spaces and
						// line breaks.
						lblGross.Text =  theTyp.Count.ToString();
						// The tail-trimming check looks at the selected passage and the one after it.
						determinParams(RtxtBox_IncomingText.Text.Trim(), RtxtBox_typingArea.Text.Trim(), this.cbPassageList.SelectedIndex - 1);
                        // Net characters are gross minus error points. For example, 300 characters
                        // with 17.5 errors gives 282.5.
                        lblNetChar.Text = (theTyp.Count - Double.Parse(lblerror.Text)).ToString();
						double grossSpeed = 0;

						// The divisor is timeCnt*5/60. For example, a timeCnt of 60 gives 5, so
						// 300 characters give 60 wpm. When timeCnt is 0, the speed stays 0.
						if (this.timeCnt * 5 / 60.0 != 0)
						{
							grossSpeed = theTyp.Count / (this.timeCnt * 5 / 60.0);
						}
						lblGrossSpeed.Text =(Math.Ceiling(grossSpeed).ToString() + " wpm ");
						// For example, 300 characters with 17.5 errors gives 100 * 282.5 / 300 =
						// 94.17 %.
						lblAccuracyPer.Text = (Math.Round((100 * (theTyp.Count - Double.Parse(lblerror.Text)) / theTyp.Count), 2)).ToString() + " %";
					}

					// Stores the label texts as they stand. If determinParams throws, the catch
					// below skips this store.
					theTypTextObj.accPer = lblAccuracyPer.Text;
					theTypTextObj.errorVal = lblerror.Text;
					theTypTextObj.grossSpeed = lblGrossSpeed.Text;
					theTypTextObj.grossVal = lblGross.Text;
					theTypTextObj.merged_WordCnt = lblMergWords.Text;
					theTypTextObj.missing_WordCnt = lblMissWords.Text;
					theTypTextObj.netChar = lblNetChar.Text;
					theTypTextObj.split_WordCnt = lblsplit.Text;
					theTypTextObj.Ext_Err_WordCnt = lblExtWords.Text;
				}
				else
					MessageBox.Show("Please note the passage is not 90% complete, continue to complete it");
            }
            catch (Exception ex)
            {
                expectionHandling expHand = new expectionHandling();
                expHand.errorMsgr("Typing Test", "Passage Submit Error: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Suppresses the key press raised by the Ctrl key itself in the reference box.
        /// </summary>
        private void RtxtBox_IncomingText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
                e.SuppressKeyPress = true;
        }

    }
}
