/*
 * Polls a USB HID weighing scale on a timer, turns the report bytes it returns into a weight, and
 * shows that weight in three places: a display made of digit picture boxes, a status-bar text, and
 * optionally the clipboard or the autofill routines for the checked carrier options. The read path
 * runs timerRead_Tick, then ReadWeight, ReadDevice and ChangeUnitValue. ChangeUnitValue switches
 * on report byte 1, which ReadDevice has copied into currentUnit, and ends in DrawDigits and
 * DisplayUnit. The shared byte scaleCommand goes out with every read request and is rewritten by
 * unit changes, tare and hold, so its bits carry settings from one call to the next. currentScale
 * selects one of two decoding rules and display layouts, and some report codes switch it.
 * LoadImages must fill the digit image lists before any drawing, because DrawDigits indexes them
 * by digit value and uses index 10 as the minus sign.
 */
using System;
using System.Windows.Forms;

namespace GARVIREL
{
    public partial class GARVIREL : Form
    {
        #region Private Methods

        /// <summary>
        ///     Changes unit and flag of weighing scale device.
        /// </summary>
        private void ChangeUnitValue()
        {
            // nValue holds the decoded weight, and several branches below assign it again, so its
            // value at the status-text block depends on which case ran.
            float nValue = 0;
            int gram;
            // ozDenominator stays 0 unless the fraction option picks a fraction, so the decimal
            // LB:OZ display packs a 0 into its last digit.
            int ozDenominator = 0;
            int ozNumerator = 0;
            // lbDigits stays 0 except in the pound branches, and the status-text block divides it
            // by 10000 to get the pound text.
            int lbDigits = 0;
            // calc the weight

            if (comboBoxModel.SelectedItem.ToString() == "PP-330N")
            {
                // Only report byte 2 is used for this model: for example, byte 11 gives (11 - 0.5)
                // * 2.835 = 29.7675.
                nValue = (float)((InFeatureReportBuffer[2] - 0.5) * 2.835);
            }
            else
            {
                if (currentScale == 0)
                {
                    // On scale 0, bytes 2 and 3 each carry two decimal digits, one per nibble,
                    // with byte 3 as the high pair: bytes 0x34 and 0x12 give 4 + 3*10 + 2*100 +
                    // 1*1000 = 1234.
                    nValue = (InFeatureReportBuffer[2] % 16) + (InFeatureReportBuffer[2] / 16) * 10 + (InFeatureReportBuffer[3] % 16) * 100 + (InFeatureReportBuffer[3] / 16) * 1000;
                }
                else if (currentScale == 1)
                {
                    // Because 256 * 0.02835 = 7.2576, this scales the 16-bit count made of byte 3
                    // (high) and byte 2 (low) by 0.02835, and the added 0.5 makes later int casts
                    // round to the nearest value; bytes 3 = 1 and 2 = 0 give 7.7576.
                    nValue = (float)(InFeatureReportBuffer[3] * 7.2576 + InFeatureReportBuffer[2] * 0.02835 + 0.5);
                }
            }
            if (comboBoxModel.SelectedItem.ToString() == "PS-75USB" || comboBoxModel.SelectedItem.ToString() == "PP-70N")
            {
                // For these two models the decoded value is multiplied by 10, so 1234 becomes
                // 12340; later steps that check the same two models scale back by a different
                // factor (gram * 10 instead of gram * 100, rounding lbDigits down a place).
                nValue = nValue * 10;
            }
            if (currentScale == 0)
            {
                // ChangeWebData gets the weight before the unit switch below changes nValue.
                ChangeWebData(nValue);
            }
            if (currentScale == 1)
            {
                nValue = (float)(InFeatureReportBuffer[3] * 7.2576 + InFeatureReportBuffer[2] * 0.02835 + 0.5);
                // On scale 1 the value is rebuilt from bytes 3 and 2 whatever the model; the cast
                // applies to nValue before the multiply, so 7.7576 is passed as 7 * 100 = 700.
                ChangeWebData((int)nValue * 100);
            }

            // change weight unit
            switch (currentUnit)
            {
                // At this point currentUnit is still the raw report byte 1 that ReadDevice stored;
                // the display cases set it to the unit code (1 to 4) that DrawDigits and
                // DisplayUnit test. Each code with 128 added is paired with its low code, and
                // several cases use the high form to negate the value or mark it signed.
                case 1: // 0 +0+1
                case 129:// 10000 0001|+-0+1
                    // Only 129 negates here; gram then carries the sign into DrawDigits, which
                    // draws a minus image for negative values.
                    if (InFeatureReportBuffer[1] == 129)
                        nValue = -nValue;
                    gram = (int)nValue;
                    currentUnit = 1;
                    if (comboBoxModel.SelectedItem.ToString() == "PS-75USB" || comboBoxModel.SelectedItem.ToString() == "PP-70N")
                    {
                        // DrawDigits puts its big digits from the hundreds place up, so the value
                        // moves two places left: 1234 * 100 = 123400 shows as 1234 with no small
                        // digits. For these two models the earlier ×10 plus ×10 here gives the
                        // same 123400.
                        DrawDigits(gram * 10);
                    }
                    else
                    {
                        DrawDigits(gram * 100);
                    }

                    DisplayUnit(1);

                    break;
                case 2: // 0 +0+2
                case 130: // 130 1000 0010 |+-0+2
                    // The int cast applies before the multiply by 10, so the last digit is always
                    // 0: nValue 1000 gives (int)(2204.59 + 0.5) = 2205, stored as 22050.
                    lbDigits = (int)(nValue / 0.4536 + 0.5) * 10;
                    // Rounded by the added 0.5: 1000 / 2.835 = 352.73, giving 353, which is drawn
                    // as 35300, meaning digits 3 5 3 in the big places.
                    gram = (int)(nValue / 2.835 + 0.5);
                    // For 130 only the drawn value is negated; nValue and lbDigits keep their
                    // sign.
                    if (InFeatureReportBuffer[1] == 130)
                        gram = -gram;
                    currentUnit = 2;
                    DrawDigits(gram * 100);
                    DisplayUnit(2);
                    break;
                case 3: // 0 +0+3
                case 7: // 0 +0+7
                case 131: // 131 1000 0011 |+-0+3
                case 135: // 135 1000 0111 |+-0+7
                    // hold sign
                    if (tHold.Enabled)
                    {
                        pictLock.Visible = true;
                    }
                    else
                    {
                        pictLock.Visible = false;
                    }
                    // wlb counts whole multiples of 453.6 in nValue: 1000 gives 2.
                    wlb = (int)(nValue / 453.6);
                    lbDigits = (int)(nValue / 0.4536 + 0.5) * 10;
                    gram = (int)((nValue - wlb * 453.6) / 28.35);
                    ozNumerator = (int)((nValue - wlb * 453.6 - gram * 28.35) / 3.54375 + 0.5);
                    // The remainder after wlb is divided by 2.835 and rounded, and its last digit
                    // becomes ozNumerator while the rest stays in gram: (1000 - 907.2) / 2.835 +
                    // 0.5 = 33.23, giving 33, so gram 3 and ozNumerator 3.
                    gram = (int)((nValue - wlb * 453.6) / 2.835 + 0.5);
                    ozNumerator = gram % 10;
                    gram = gram / 10;
                    // The fraction option maps the tenths digit (0 to 9) to a
                    // numerator/denominator pair. These two models use only quarters and halves,
                    // other models use eighths: tenth 3 gives 1/4 on every model, and 4 gives 1/2
                    // on these two but 3/8 elsewhere.
                    if (rdoLBOZFract.Checked)
                    {
                        switch (ozNumerator)
                        {
                            // A zero tenth sets both parts to 0, so no fraction digits are packed.
                            case 0:
                                ozNumerator = 0;
                                ozDenominator = 0;
                                break;
                            case 1:
                                if (comboBoxModel.SelectedItem.ToString() == "PS-75USB" || comboBoxModel.SelectedItem.ToString() == "PP-70N")
                                {
                                    ozNumerator = 1;
                                    ozDenominator = 4;
                                }
                                else
                                {
                                    ozNumerator = 1;
                                    ozDenominator = 8;
                                }
                                break;
                            case 2:
                            case 3:
                                ozNumerator = 1;
                                ozDenominator = 4;
                                break;
                            case 4:
                                if (comboBoxModel.SelectedItem.ToString() == "PS-75USB" || comboBoxModel.SelectedItem.ToString() == "PP-70N")
                                {
                                    ozNumerator = 1;
                                    ozDenominator = 2;
                                }
                                else
                                {
                                    ozNumerator = 3;
                                    ozDenominator = 8;
                                }
                                break;
                            case 5:
                                ozNumerator = 1;
                                ozDenominator = 2;
                                break;
                            case 6:
                                if (comboBoxModel.SelectedItem.ToString() == "PS-75USB" || comboBoxModel.SelectedItem.ToString() == "PP-70N")
                                {
                                    ozNumerator = 1;
                                    ozDenominator = 2;
                                }
                                else
                                {
                                    ozNumerator = 5;
                                    ozDenominator = 8;
                                }
                                break;
                            case 7:
                            case 8:
                                ozNumerator = 3;
                                ozDenominator = 4;
                                break;
                            case 9:
                                if (comboBoxModel.SelectedItem.ToString() == "PS-75USB" || comboBoxModel.SelectedItem.ToString() == "PP-70N")
                                {
                                    ozNumerator = 3;
                                    ozDenominator = 4;
                                }
                                else
                                {
                                    ozNumerator = 7;
                                    ozDenominator = 8;
                                }
                                break;
                        }

                    }

                    // Both non-fraction LB:OZ options become unit 3, where DrawDigits forces the
                    // hundreds place and shows at most the upper small digit.
                    if (rdoLBOZDec.Checked || rdoLBOZ.Checked)
                    {
                        // flag = 3 +0+3 LB:OZ:0 or flag =7 +0+7, LB:OZ:4
                        currentUnit = 3;
                        DisplayUnit(3);
                        // The packing puts wlb in the ten-thousands and up, gram in the hundreds,
                        // and the two single digits in the tens and units: 2, 3 and tenth 3 give
                        // 20000 + 300 + 30 + 0 = 20330.
                        DrawDigits(wlb * 10000 + gram * 100 + ozNumerator * 10 + ozDenominator);

                    }
                    else
                    {
                        // Unit 4 makes DrawDigits show both small digits with a line between them,
                        // so the fraction 1/4 from 20314 appears as a stacked 1 and 4.
                        currentUnit = 4; // 4 +0+4
                        // With UnitNumber 4 this branch draws the rounded lbDigits value with
                        // DisplayUnit(5), whose icons include LB, and not the packed ounce form.
                        if (UnitNumber == 4) // OZ only
                        {
                            if (comboBoxModel.SelectedItem.ToString() == "PS-75USB" || comboBoxModel.SelectedItem.ToString() == "PP-70N")
                            {
                                double d = lbDigits / 10000.0;
                                // Rounds to one decimal and moves the value a place lower for
                                // these two models: 22050 gives 2.205, rounded to 2.2, giving
                                // 2200.
                                lbDigits = (int)(Math.Round(d, 1) * 1000);
                            }
                            DisplayUnit(5);
                            DrawDigits(lbDigits);
                        }
                        else
                        {
                            DisplayUnit(4);
                            DrawDigits(wlb * 10000 + gram * 100 + ozNumerator * 10 + ozDenominator);
                        }
                    }

                    // For 131 and 135 the value is not negated; the minus image overwrites the
                    // leftmost big digit after DrawDigits has run.
                    if ((InFeatureReportBuffer[1] == 131) || (InFeatureReportBuffer[1] == 135))
                    {
                        // +-
                        pictDigit1000P.Visible = true;
                        pictDigit1000P.Image = imageListDigits.Images[10];
                    }

                    break;
                case 4: // 0 +0+4
                case 11: // 0 +0+B
                case 132: // 132 1000 0100 |+-0+4
                case 139: // 139 1000 1011 |+-0+B
                    // These codes show the overload display with flag true instead of digits, and
                    // the clipboard is emptied so that an earlier weight does not stay there.
                    DrawOverload(true);
                    Clipboard.Clear();
                    break;
                case 5: //0 +0+5
                case 140: //140 1000 1100 |+-0+C
                case 133: //133 1000 0101 |+-0+5
                case 12: //0 +0+C
                    // Same handling as the previous group, but DrawOverload gets false.
                    DrawOverload(false);
                    Clipboard.Clear();
                    break;
                case 6:
                case 134:
                    // Codes 6 and 134 switch to layout 0 and redraw everything; the decoding at
                    // the top of this method follows currentScale from the next read on.
                    currentScale = 0;
                    DrawAll(true);
                    break;
                case 13:
                case 141:
                    // DrawAll330N runs while currentScale still has its old value, and only after
                    // that does the switch to layout 1 happen.
                    DrawAll330N(true);
                    currentScale = 1;
                    break;
                case 0:
                case 128:
                    // Clearing currentStatus makes timerRead_Tick poll every 1200 ms and skip the
                    // web autofill.
                    currentStatus = false;
                    break;
                case 8:
                case 136:
                    currentScale = 1;
                    nValue = (float)(InFeatureReportBuffer[3] * 7.2576 + InFeatureReportBuffer[2] * 0.02835 + 0.5);
                    int wt1 = (int)nValue;
                    if (InFeatureReportBuffer[1] == 136)
                        wt1 = -wt1;
                    currentUnit = 1;
                    currentStatus = true;
                    DrawDigits(wt1);
                    DisplayUnit(1);
                    break;
                case 9:
                case 137:

                    currentScale = 1;
                    // byte2 / 16 is integer division: bytes 3 = 2 and 2 = 80 give 32 + 5 = 37.
                    nValue = (InFeatureReportBuffer[3] * 16 + InFeatureReportBuffer[2] / 16);
                    int wt = (int)nValue;
                    if (InFeatureReportBuffer[1] == 137)
                        wt = -wt;
                    currentUnit = 2;
                    currentStatus = true;
                    DrawDigits(wt);
                    DisplayUnit(2);
                    break;
                case 10:
                case 138:
                    currentScale = 1;
                    // byte2 / 10 is integer division before the add: bytes 3 = 1 and 2 = 50 give
                    // 25.6 + 5 = 30.6, cast to 30, then split by 16 into 1 and 14 and drawn as 114
                    // (or -114 for 138).
                    nValue = (int)(InFeatureReportBuffer[3] * 25.6 + InFeatureReportBuffer[2] / 10);
                    currentUnit = 3;
                    int wt2 = (int)(nValue / 16);
                    int ozUnits = (int)(nValue) % 16;
                    if (InFeatureReportBuffer[1] == 138)
                        DrawDigits(-(wt2 * 100 + ozUnits));
                    else
                        DrawDigits(wt2 * 100 + ozUnits);
                    DisplayUnit(3);
                    break;
            }
            // The zero text is shown for a zero value, for the signed codes 129, 130, 131 and 135,
            // or when both weight bytes are 0; the rounding option picks between "0" and "0.000".
            if (nValue == 0 || InFeatureReportBuffer[1] == 129 || InFeatureReportBuffer[1] == 130 || InFeatureReportBuffer[1] == 131 || InFeatureReportBuffer[1] == 135 || (InFeatureReportBuffer[3] == 0 && InFeatureReportBuffer[2] == 0))
            {
                if (tsmiRoundToInteger.Checked)
                    tssRoundToInt.Text = "0";
                else
                    tssRoundToInt.Text = "0.000";
            }
            else
            {
                if (comboBoxModel.SelectedItem.ToString() == "PS-75USB" || comboBoxModel.SelectedItem.ToString() == "PP-70N")
                {
                    if (rdoLBOZ.Checked || rdoLBOZDec.Checked || rdoLBOZFract.Checked)
                    {
                        double d = lbDigits / 10000.0;
                        lbDigits = (int)(Math.Round(d, 1) * 1000);
                    }
                }
                float wtKg = 0, wtLB = 0;
                // lbDigits 22050 gives wtLB 2.205; nValue 1000 gives wtKg 1.
                wtLB = (lbDigits) / 10000.0f;
                wtKg = nValue / 1000.0f;
                if (comboBoxModel.SelectedItem.ToString() == "PS-75USB" || comboBoxModel.SelectedItem.ToString() == "PP-70N")
                {
                    if (rdoLB.Checked || rdoLBOZ.Checked || rdoLBOZDec.Checked || rdoLBOZFract.Checked)
                    {
                        // Undoes the one-place shift for these two models: 2200 / 10000 = 0.22,
                        // times 10 = 2.2.
                        wtLB = wtLB * 10;
                    }
                }
                if (currentScale == 1 && !rdoKg.Checked)
                {
                    // On scale 1 outside KG the pound text comes from the 16ths form of the bytes:
                    // 37 plus 0.5 gives 37.5, and 37.5 / 10 gives wtLB 3.75.
                    nValue = (float)(InFeatureReportBuffer[3] * 16 + InFeatureReportBuffer[2] / 16 + 0.5);
                    wtLB = nValue / 10;
                }
                if (currentScale == 1 && currentUnit == 1)
                {
                    // On scale 1 in unit 1 the line-35 value is divided by 10: 7.7576 gives wtKg
                    // 0.77576.
                    nValue = (float)(InFeatureReportBuffer[3] * 7.2576 + InFeatureReportBuffer[2] * 0.02835 + 0.5);
                    wtKg = nValue / 10;
                }
                // The rounding always goes up: the int cast drops the fraction, and any leftover
                // fraction adds 1, so 1.2 shows "2" while 3.0 shows "3". GM and KG use wtKg; every
                // other unit uses wtLB.
                if (tsmiRoundToInteger.Checked)
                {
                    if ((rdoGm.Checked) || (rdoKg.Checked))
                    {
                        if (((int)wtKg) < wtKg)
                            tssRoundToInt.Text = (((int)wtKg + 1)).ToString();
                        else
                            tssRoundToInt.Text = ((int)wtKg).ToString();
                    }
                    else
                    {
                        if (((int)wtLB) < wtLB)
                            tssRoundToInt.Text = (((int)wtLB + 1)).ToString();
                        else
                            tssRoundToInt.Text = ((int)wtLB).ToString();
                    }
                }
                else if (rdoGm.Checked || rdoKg.Checked)
                {
                    // On scale 1 the text is cut after one character past the first ".", which
                    // truncates and does not round: "0.77576" becomes "0.7".
                    if (currentScale == 1 && wtKg.ToString().IndexOf(".") >= 0)
                        tssRoundToInt.Text = wtKg.ToString().Substring(0, wtKg.ToString().IndexOf(".") + 2);
                    else
                        tssRoundToInt.Text = wtKg.ToString();
                }
                else
                {
                    tssRoundToInt.Text = wtLB.ToString();
                }
            }
            // The clipboard gets exactly the status text shown, zero forms included.
            if (tsmiSendWToClipboard.Checked)
                Clipboard.SetText(tssRoundToInt.Text);
            
            // Sets bit 7 and clears bit 0 of scaleCommand; ReadDevice sends scaleCommand in byte 2
            // of every read request, so this state goes out on the next poll.
            scaleCommand = (byte)(scaleCommand | 128);
            scaleCommand = (byte)(scaleCommand & 254);
        }

        /// <summary>
        /// Changes the unit of the weighing scale device.
        /// </summary>
        /// <param name="unit">The unit.</param>
        private void ChangeUnitBasic(int unit)
        {
            try
            {
                // A fresh 9-byte report is used here, separate from the OutFeatureReportBuffer
                // that ReadDevice uses for polling.
                byte[] OutFeatureReportBuffer = new byte[9];
                int unitCommand = 0;

                OutFeatureReportBuffer[0] = 0;
                OutFeatureReportBuffer[1] = 160;
                switch (unit)
                {
                    // Case 1 sets bits 3, 4 and 5 (56). Cases 2, 3 and 4 each clear one of those
                    // bits (8, 16, 32) and set the other two, so each unit leaves a different bit
                    // of the three clear. Any other unit leaves unitCommand at 0.
                    case 1: unitCommand = scaleCommand | 56; break;
                    case 2: unitCommand = (scaleCommand & 247) | 48; break;
                    case 3: unitCommand = (scaleCommand & 239) | 40; break;
                    case 4: unitCommand = (scaleCommand & 223) | 24; break;
                }
                // Clearing bits 0 and 7 makes the first send go out with bit 7 low: scaleCommand
                // 128 with unit 2 gives (128 & 247) | 48 = 176, and 176 & 126 = 48.
                unitCommand = unitCommand & 126;
                scaleCommand = (byte)unitCommand;
                OutFeatureReportBuffer[2] = scaleCommand;
                OutFeatureReportBuffer[3] = 160;
                if (ExecuteCommand(OutFeatureReportBuffer))
                {
                    lblError.Text = "Success";
                }
                // The same command is sent again with bit 7 set (176 in the example). "Success"
                // appears if either send succeeds; a failed send leaves lblError as it was.
                unitCommand = unitCommand | 128;
                scaleCommand = (byte)unitCommand;
                OutFeatureReportBuffer[2] = scaleCommand;
                OutFeatureReportBuffer[3] = 160;
                if (ExecuteCommand(OutFeatureReportBuffer))
                {
                    lblError.Text = "Success";
                }
                // currentUnit is updated even when both sends fail; only an exception skips this
                // step and puts its message in lblError.
                currentUnit = unit;
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnTare control.
        /// Executes Tare command, clear the screen, and start a timer until stability.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnTare_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] OutFeatureReportBuffer = new byte[9];
                OutFeatureReportBuffer[0] = 0;
                OutFeatureReportBuffer[1] = 160;

                // Byte 3 is 0 for tare, unlike 160 for unit changes and 0x80 for reads.
                OutFeatureReportBuffer[3] = 0;
                TareFlashTimes = 0;
                // The flash count is reset and tTare started before any send, so timerTare_Tick
                // and the hold display see a tare in progress.
                tTare.Enabled = true;
                // The first send clears bit 1 and sets bit 7 of scaleCommand.
                int tareCommand = (scaleCommand & 253) | 128;
                scaleCommand = (byte)tareCommand;
                OutFeatureReportBuffer[2] = scaleCommand;
                ExecuteCommand(OutFeatureReportBuffer);
                // This blocks the UI thread for 320 ms between the two sends.
                System.Threading.Thread.Sleep(320);
                timerTare.Enabled = false;
                // The second send sets bit 1 again, and scaleCommand keeps it for later read
                // requests.
                tareCommand = scaleCommand | 2;
                scaleCommand = (byte)tareCommand;
                OutFeatureReportBuffer[2] = scaleCommand;
                ExecuteCommand(OutFeatureReportBuffer);
            }
            catch (Exception error)
            {
                lblError.Text = error.Message;
            }
        }

        /// <summary>
        /// Handles the Click event of the tsmiAlwaysOnTop control.
        /// Sets current form's always to the top of all windows or resets this attribute.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiAlwaysOnTop_Click(object sender, EventArgs e)
        {
            Form frm = this.FindForm();
            // The menu check is flipped first and then copied to TopMost, so the two always agree.
            tsmiAlwaysOnTop.Checked = !tsmiAlwaysOnTop.Checked;
            frm.TopMost = tsmiAlwaysOnTop.Checked;
        }

        /// <summary>
        /// Handles the Click event of the tsmiRoundToInteger control.
        /// Rounds weight to integer.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiRoundToInteger_Click(object sender, EventArgs e)
        {
            // Only the check mark changes here; ChangeUnitValue reads it on the next poll to
            // choose whole-number or decimal text.
            tsmiRoundToInteger.Checked = !tsmiRoundToInteger.Checked;
        }

        /// <summary>
        /// Handles the Click event of the tsmiSendWToClipboard control.
        /// Enables/Disables the "write data into clipboard" func.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiSendWToClipboard_Click(object sender, EventArgs e)
        {
            tsmiSendWToClipboard.Checked = !tsmiSendWToClipboard.Checked;
            // Clipboard output and the carrier options exclude each other: toggling clipboard
            // clears all three carriers, while each carrier handler clears only the clipboard, so
            // carriers can be combined.
            tsmiSendWToFedex.Checked = false;
            tsmiSendWToUSPS.Checked = false;
            tsmiSendWToUPS.Checked = false;
        }

        /// <summary>
        /// Handles the Click event of the tsmiSendWToUSPS control.
        /// Enables / Disables the "use USPS webpage" func.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiSendWToUSPS_Click(object sender, EventArgs e)
        {
            tsmiSendWToUSPS.Checked = !tsmiSendWToUSPS.Checked;
            tsmiSendWToClipboard.Checked = false;
        }

        /// <summary>
        /// Handles the Click event of the tsmiSendWToUPS control.
        /// Enables the "use UPS webpage" func.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiSendWToUPS_Click(object sender, EventArgs e)
        {
            tsmiSendWToUPS.Checked = !tsmiSendWToUPS.Checked;
            tsmiSendWToClipboard.Checked = false;
        }

        /// <summary>
        /// Handles the Click event of the tsmiSendWToFedex control.
        /// Enables / Disables the "use Fedex webpage" func.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiSendWToFedex_Click(object sender, EventArgs e)
        {
            tsmiSendWToFedex.Checked = !tsmiSendWToFedex.Checked;
            tsmiSendWToClipboard.Checked = false;
        }

        /// <summary>
        /// Handles the Tick event of the timerRead control
        /// Reads weight and update error.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void timerRead_Tick(object sender, EventArgs e)
        {
            try
            {
                // ScaleConnect is also read by timerHold_Tick to decide whether the hold display
                // keeps running.
                ScaleConnect = ReadWeight();
                if (!ScaleConnect || !currentStatus)
                {
                    // Slow polling is used when the scale is missing, when the read fails, or when
                    // the last report code cleared currentStatus.
                    timerRead.Interval = 1200;
                }
                else
                {
                    timerRead.Interval = 400;
                    if (tsmiSendWToFedex.Checked)
                    {
                        // The cached page elements are searched again whenever any of them is
                        // null, and AutoFill then runs on every fast tick.
                        if (wbrElmFedex == null || wbrElmFedexNonSecureForm0 == null || wbrElmFedexTruckLoadEntry0 == null || wbrElmFedexStandalone == null || wbrElmFedexHome == null)
                        {
                            FindFormControl(Fedex);
                        }
                        AutoFill(Fedex);
                    }
                    if (tsmiSendWToUSPS.Checked)
                    {
                        // USPS is searched again when either weight field is null or none of the
                        // eight FindUSPSExt flags is set.
                        if (wbrElmUSPSOunces == null || wbrElmUSPSPound == null || (!FindUSPSExt[0] && !FindUSPSExt[1] && !FindUSPSExt[2] && !FindUSPSExt[3] && !FindUSPSExt[4] && !FindUSPSExt[5] && !FindUSPSExt[6] && !FindUSPSExt[7]))
                        {
                            FindFormControl(USPS);
                        }
                        AutoFill(USPS);
                    }
                    if (tsmiSendWToUPS.Checked)
                    {
                        // UPS is searched again when all three wbrElmUPS1 to 3 are null or when
                        // any of the other cached elements is null.
                        if ((wbrElmUPS1 == null && wbrElmUPS3 == null && wbrElmUPS2 == null) || wbrElmUPSfreightServiceWeight == null || wbrElmUPSGroundFreight1 == null || wbrElmUPSAirFreight1 == null || wbrElmUPSTruckload == null || wbrElmUPSOcean == null)
                        {
                            FindFormControl(UPS);
                        }
                        AutoFill(UPS);
                    }
                }
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        ///     Check if device still connected and read weight from connected device.
        /// </summary>
        private bool ReadWeight()
        {
            bool found = false;
            try
            {
                // The device is looked up again on every tick, so an unplugged scale shows up at
                // the next poll.
                found = FindTheHid();
                if (found)
                {
                    // found takes ReadDevice's result, so a present but unreadable scale returns
                    // false while the status still says connected.
                    found = ReadDevice();
                    isConnected = true;
                    tssDeviceStatus.Text = "Scale connected";
                }
                else
                {
                    // On a missing device the flags, status text and weight text are reset and the
                    // display is cleared.
                    isConnected = false;
                    tssDeviceStatus.Text = "Scale not connected";
                    if (tsmiRoundToInteger.Checked)
                        tssRoundToInt.Text = "0";
                    else
                        tssRoundToInt.Text = "0.000";
                    DrawAll(false);
                }
            }
            catch { }
            return found; // Return false when [not found] or [error];
        }

        /// <summary>
        ///     Reads the position of the device.
        /// </summary>
        /// <returns>TRUE if can be read, FALSE when it could not be read.</returns>
        private bool ReadDevice()
        {
            bool bRet = false;
            try
            {
                HID_GARVIREL_Application.Hid.OutFeatureReport myReport = new HID_GARVIREL_Application.Hid.OutFeatureReport();
                HID_GARVIREL_Application.Hid.InputReport myInputReport = new HID_GARVIREL_Application.Hid.InputReport();

                // These bytes fill the request: byte 1 is 0x90, byte 2 is the current scaleCommand
                // and byte 3 is 0x80. This buffer is a field, not the local arrays used by the
                // tare and unit commands.
                OutFeatureReportBuffer[0] = 0;
                OutFeatureReportBuffer[1] = 0x90;

                if (OutFeatureReportBuffer.Length > 1)
                    OutFeatureReportBuffer[2] = scaleCommand;
                if (OutFeatureReportBuffer.Length > 1)
                    OutFeatureReportBuffer[3] = 0x80;

                // The input report is read only after the request write succeeds.
                bRet = myReport.Write(OutFeatureReportBuffer, _HIDHandle);
                if (bRet)
                {
                    // bRet is reset so that only the Read result decides the return value.
                    bRet = false;
                    myInputReport.Read(_ReadHandle, _HIDHandle, _WriteHandle, ref _MyDeviceDetected, ref InFeatureReportBuffer, ref bRet);

                    if (bRet)
                    {
                        // The raw byte 1 is stored in currentUnit because ChangeUnitValue switches
                        // on it.
                        currentUnit = InFeatureReportBuffer[1];
                        // Byte 0 blanks the display and clears isDeviceON, which also stops
                        // timerTare_Tick from flashing.
                        if (currentUnit == 0)
                        {
                            DrawAll(false);
                            isDeviceON = false;
                        }
                        else
                        {
                            isDeviceON = true;
                            ChangeUnitValue();
                        }
                    }
                }
            }
            catch { }
            return bRet;
        }

        /// <summary>
        ///     Handles the Tick event of the Hold control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        ///     The <see cref="System.EventArgs" /> instance containing the event data.
        /// </param>
        private void timerHold_Tick(object sender, EventArgs e)
        {
            int holdCommand = 0;
            if (ScaleConnect)
            {
                // ModeHold toggles on every tick, so the lock image blinks for the first five
                // ticks.
                ModeHold = !ModeHold;
                if (HoldFlashTimes < 5)
                {
                    pictLock.Visible = ModeHold;
                }
                else if (tHold.Enabled)
                {
                    pictLock.Visible = true;
                }
                else
                {
                    pictLock.Visible = false;
                }
                HoldFlashTimes++;
            }
            else
            {
                // When the scale is not connected, both hold timers stop, the lock image is
                // hidden, and DeviceHoldOFF is ORed into scaleCommand so the next request carries
                // it.
                pictLock.Visible = false;
                timerHold.Enabled = false;
                tHold.Enabled = false;
                ModeHold = false;
                holdCommand = scaleCommand | DeviceHoldOFF;
                scaleCommand = (byte)holdCommand;
            }
        }

        /// <summary>
        ///     Handles the CheckedChanged event of the weight unit radio buttons.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        ///     The <see cref="System.EventArgs" /> instance containing the event data.
        /// </param>
        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton r = sender as RadioButton;
            short unit = 0;
            // Changing the selection fires for the button that loses its check too, and only the
            // newly checked one acts, so ChangeUnit runs once per switch.
            if (r.Checked)
            {
                // The mapping is keyed on the button text; "LB:OZ" and "LB:OZ.x" share code 2, and
                // text that matches no case leaves 0, the same as GM.
                switch (r.Text)
                {
                    case "GM":
                        unit = 0;
                        break;
                    case "OZ":
                        unit = 1;
                        break;
                    case "LB:OZ":
                    case "LB:OZ.x":
                        unit = 2;
                        break;
                    case "LB:OZ/":
                        unit = 3;
                        break;
                    case "LB":
                        // LB maps to 4 on scale 0 and to 1 on scale 1; any other currentScale
                        // value leaves 0.
                        if (currentScale == 0)
                            unit = 4;
                        else if (currentScale == 1)
                            unit = 1;
                        break;
                    case "KG":
                        unit = 5;
                        break;
                }
                ChangeUnit(unit);
            }
        }

        /// <summary>
        ///     Handles the Tick event of the Tare control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        ///     The <see cref="System.EventArgs" /> instance containing the event data.
        /// </param>
        private void timerTare_Tick(object sender, EventArgs e)
        {
            // While the device is off or disconnected nothing happens, but the timer keeps firing.
            if (isDeviceON && isConnected)
            {
                // Flashing stops only after at least three toggles and at a moment when
                // pictDigit1P is visible, so the display ends with the digit showing.
                if (TareFlashTimes >= 3 && pictDigit1P.Visible == true)
                {
                    timerTare.Enabled = false;
                    tTare.Enabled = false;
                }
                else
                {
                    TareFlashTimes++;

                    // Shows tare flashing symbol depending on current unit/position of menu.
                    if (currentScale == 0)
                    {
                        switch (currentUnit)
                        {
                            case 1:
                                // With UnitNumber 0 only the units digit flashes; otherwise all
                                // four big digits toggle together.
                                if (UnitNumber == 0)
                                {
                                    pictDigit1P.Visible = !pictDigit1P.Visible;
                                }
                                else
                                {
                                    pictDigit1000P.Visible = !pictDigit1000P.Visible;
                                    pictDigit100P.Visible = !pictDigit100P.Visible;
                                    pictDigit10P.Visible = !pictDigit10P.Visible;
                                    pictDigit1P.Visible = !pictDigit1P.Visible;
                                }
                                break;
                            case 2:
                                // Unit 2 flashes the two lowest big digits.
                                pictDigit1P.Visible = !pictDigit1P.Visible;
                                pictDigit10P.Visible = !pictDigit10P.Visible;
                                break;
                            case 3:
                                // Unit 3 flashes the hundreds and units places, plus the upper
                                // small digit in the LB:OZ.x mode.
                                pictDigit100P.Visible = !pictDigit100P.Visible;
                                pictDigit1P.Visible = !pictDigit1P.Visible;
                                if (rdoLBOZDec.Checked)
                                    pictSmallDigitU.Visible = !pictSmallDigitU.Visible;
                                break;
                            case 4:
                                // In unit 4 the tens place flashes too, unless UnitNumber is 3.
                                if (UnitNumber == 3)
                                {
                                    pictDigit100P.Visible = !pictDigit100P.Visible;
                                    pictDigit1P.Visible = !pictDigit1P.Visible;
                                }
                                else
                                {
                                    pictDigit100P.Visible = !pictDigit100P.Visible;
                                    pictDigit10P.Visible = !pictDigit10P.Visible;
                                    pictDigit1P.Visible = !pictDigit1P.Visible;
                                }
                                break;
                        }
                    }
                }
            }
        }
        #endregion Private Methods

        #region Private Members

        /// <summary>
        ///     The images used with weighing scale
        /// </summary>
        private void LoadImages()
        {
            // The list order matters: indexes 0 to 9 hold the digits in both lists, and
            // imageListDigits then gets index 10 for '-' and index 11 for 'E'. The paths are
            // relative to the working directory, and FromFile throws on a missing file, which
            // stops loading there.
            imageListDigits.Images.Add(System.Drawing.Image.FromFile("./Images/bmp-S/" + "0" + ".png"));
            imageListDigitSmall.Images.Add(System.Drawing.Image.FromFile("./Images/bmp-S/" + "s0" + ".bmp"));
            for (int i = 1; i < 10; ++i)
            {
                imageListDigits.Images.Add(System.Drawing.Image.FromFile("./Images/bmp-S/" + i.ToString() + ".bmp"));
                imageListDigitSmall.Images.Add(System.Drawing.Image.FromFile("./Images/bmp-S/" + "s" + i.ToString() + ".bmp"));
            }
            imageListDigits.Images.Add(System.Drawing.Image.FromFile("./Images/bmp-S/" + "-" + ".bmp"));
            imageListDigits.Images.Add(System.Drawing.Image.FromFile("./Images/bmp-S/" + "E" + ".bmp"));
        }

        /// <summary>
        ///     Draws the digits
        /// </summary>
        /// <param name="nValue">The numeric value.</param>
        private void DrawDigits(int nValue)
        {
            int nDigit;
            bool bContinue = false;
            int tempValue;
            // tempValue keeps the original signed value for the model-specific checks at the end.
            tempValue = nValue;
            // Layout 0 reads the value as six places: 100000s in pictDigit1000P, 10000s in
            // pictDigit100P, 1000s in pictDigit10P, 100s in pictDigit1P, tens in the upper small
            // digit and units in the lower small digit.
            if (currentScale == 0)
            {
                if (nValue < 0)
                {
                    // A negative value puts the minus image in the leftmost place and leaves
                    // bContinue false, so leading zeros after the sign stay hidden.
                    pictDigit1000P.Visible = true;
                    pictDigit1000P.Image = imageListDigits.Images[10]; // '-' sign
                    nValue = -(nValue);
                }
                else
                {
                    nDigit = nValue / 100000;
                    // UnitNumber 5 forces the leftmost place even when its digit is 0.
                    if (nDigit > 0 || UnitNumber == 5)
                    {
                        pictDigit1000P.Visible = true;
                        pictDigit1000P.Image = imageListDigits.Images[nDigit];
                        bContinue = true;
                        nValue = nValue % 100000;
                    }
                    else
                    {
                        pictDigit1000P.Visible = false;
                    }
                }

                //  hundred force digit
                nDigit = nValue / 10000;
                // Once a place is shown, every lower big place is shown too; units 3 and 4 and
                // UnitNumber 5 force this place as well.
                if (bContinue || (nDigit > 0) || currentUnit == 3 || currentUnit == 4 || UnitNumber == 5)
                {
                    pictDigit100P.Visible = true;
                    pictDigit100P.Image = imageListDigits.Images[nDigit];
                    bContinue = true;
                    nValue = nValue % 10000;
                }
                else
                {
                    pictDigit100P.Visible = false;
                }

                // force decade digit
                nDigit = nValue / 1000;
                // && binds tighter than ||, so the carried-over bContinue counts only for units
                // below 3. For 20330 in unit 3 the thousands place shows only if UnitNumber is 4
                // or 5.
                if (bContinue && currentUnit < 3 || (nDigit > 0 || currentUnit == 2 || UnitNumber == 4 || UnitNumber == 5))
                {
                    pictDigit10P.Visible = true;
                    pictDigit10P.Image = imageListDigits.Images[nDigit];
                    bContinue = true;
                    nValue = nValue % 1000;
                }
                else
                {
                    pictDigit10P.Visible = false;
                }
                nDigit = nValue / 100;
                // The units big digit is always shown, so a zero weight still shows 0.
                pictDigit1P.Visible = true;
                pictDigit1P.Image = imageListDigits.Images[nDigit];
                nValue = nValue % 100;
                nDigit = nValue / 10;
                // The tens go to the upper small digit when they are nonzero or when the unit is
                // 3; the LB:OZ option hides all small digits.
                if (nDigit > 0 || currentUnit == 3)
                {
                    if (!rdoLBOZ.Checked) // cleare for unit LB; OZ
                    {
                        pictSmallDigitU.Visible = true;
                        pictSmallDigitU.Image = imageListDigitSmall.Images[nDigit];
                        nDigit = nValue % 10;
                        // The lower small digit and the line show only in unit 4 with UnitNumber
                        // other than 4, which makes 20314 show 1 over 4.
                        if (currentUnit == 4 && UnitNumber != 4)
                        {
                            pictLine.Visible = true;
                            pictSmallDigitL.Visible = true;
                            pictSmallDigitL.Image = imageListDigitSmall.Images[nDigit];
                        }
                        else
                        {
                            pictLine.Visible = false;
                            pictSmallDigitL.Visible = false;
                        }
                    }
                    else
                    {
                        pictSmallDigitU.Visible = false;
                        pictLine.Visible = false;
                        pictSmallDigitL.Visible = false;
                    }
                }
                else
                {
                    pictSmallDigitU.Visible = false;
                    pictLine.Visible = false;
                    pictSmallDigitL.Visible = false;
                }
                // For these two models, some places hidden by the general rules above depend on
                // the checked unit and on the original value.
                if (comboBoxModel.SelectedItem.ToString() == "PS-75USB" || comboBoxModel.SelectedItem.ToString() == "PP-70N")
                {
                    if (rdoLB.Checked)
                    {
                        pictSmallDigitL.Visible = false;
                        pictSmallDigitU.Visible = false;
                        if (tempValue < 10000)
                        {
                            pictDigit100P.Visible = false;
                        }
                    }
                    if (rdoKg.Checked)
                    {
                        if (tempValue < 100000)
                        {
                            pictDigit1000P.Visible = false;
                        }
                    }
                    if (rdoLBOZFract.Checked)
                    {
                        if (tempValue > 100000 && InFeatureReportBuffer[1] != 0x06)
                        {
                            pictSmallDigitU.Visible = false;
                            pictLine.Visible = false;
                            pictSmallDigitL.Visible = false;
                        }
                    }
                }
            }

            // Draw on  PP-330N
            if (currentScale == 1)
            {
                pictSmallDigitU.Visible = false;
                pictLine.Visible = false;
                pictSmallDigitL.Visible = false;
                pictDot1P.Visible = false;
                pictDot10P.Visible = false;
                pictDot100P.Visible = false;
                if (nValue < 0)
                {
                    pictDigit10000P.Visible = true;
                    pictDigit10000P.Image = imageListDigits.Images[10]; // '-' sign
                    nValue = -(nValue);
                }
                else
                {
                    nDigit = nValue / 10000;
                    if (nDigit > 0)
                    {
                        pictDigit10000P.Visible = true;
                        pictDigit10000P.Image = imageListDigits.Images[nDigit];
                        bContinue = true;
                        nValue = nValue % 10000;
                    }
                    else
                    {
                        pictDigit10000P.Visible = false;
                    }
                }

                //  thousand digit
                nDigit = nValue / 1000;
                if (bContinue || (nDigit > 0))
                {
                    pictDigit1000P.Visible = true;
                    pictDigit1000P.Image = imageListDigits.Images[nDigit];
                    bContinue = true;
                    nValue = nValue % 1000;
                }
                else
                {
                    pictDigit1000P.Visible = false;
                }
                nDigit = nValue / 100;
                // Unit 3 forces the hundreds place even when it is 0.
                if (bContinue || (nDigit > 0) || currentUnit == 3)
                {
                    pictDigit100P.Visible = true;
                    pictDigit100P.Image = imageListDigits.Images[nDigit];
                    bContinue = true;
                    nValue = nValue % 100;
                }
                else
                {
                    pictDigit100P.Visible = false;
                }
                nDigit = nValue / 10;
                // In unit 3 a zero tens digit is hidden: 114 shows 1 1 4, while 105 shows 1, a
                // gap, then 5.
                if (currentUnit == 3 && nDigit <= 0)
                {
                    pictDigit10P.Visible = false;
                }
                else
                {
                    pictDigit10P.Visible = true;
                    pictDigit10P.Image = imageListDigits.Images[nDigit];
                }
                nValue = nValue % 10;
                nDigit = nValue;
                pictDigit1P.Visible = true;
                pictDigit1P.Image = imageListDigits.Images[nDigit];
                // On this model the lock image is hidden after each draw.
                if (comboBoxModel.SelectedItem.ToString() == "PP-330N")
                {
                    pictLock.Visible = false;
                }
            }
        }

        /// <summary>
        ///     Display unit of weight.
        /// </summary>
        /// <param name="unit">The unit of weight.</param>
        private void DisplayUnit(int unit)
        {
            // currentScale picks the icon set. Scale 0 handles units 1 to 5 and scale 1 handles
            // units 1 to 3; any other unit leaves every icon unchanged.
            switch (currentScale)
            {
                case 0:
                    switch (unit)
                    {
                        // GM
                        case 1:
                            DrawIcon(".", false);
                            DrawIcon(".2", false);
                            DrawIcon(":", false);
                            DrawIcon(":2", false);
                            DrawIcon("USB", true);
                            // UnitNumber 0 shows GM; otherwise KG0 shows with the ".0" decimal
                            // icon, or with ":2" for these two models.
                            if (UnitNumber == 0)
                            {
                                DrawIcon("GM", true);
                                DrawIcon("KG0", false);
                                DrawIcon(".0", false);
                            }
                            else
                            {
                                DrawIcon("GM", false);
                                DrawIcon("KG0", true);
                                if (comboBoxModel.SelectedItem.ToString() == "PS-75USB" || comboBoxModel.SelectedItem.ToString() == "PP-70N")
                                {
                                    DrawIcon(".0", false);
                                    DrawIcon(":2", true);
                                }
                                else
                                {
                                    DrawIcon(".0", true);
                                    DrawIcon(":2", false);
                                }
                            }
                            DrawIcon("LB", false);
                            DrawIcon("OZ", false);
                            DrawIcon("BAT", false);
                            DrawIcon("AC", true);
                            break;
                        // OZ
                        case 2:
                            DrawIcon(".", true);
                            DrawIcon(".2", false);
                            DrawIcon(".0", false);
                            DrawIcon(":", false);
                            DrawIcon(":2", false);
                            DrawIcon("KG0", false);
                            DrawIcon("GM", false);
                            DrawIcon("LB", false);
                            DrawIcon("OZ", true);
                            DrawIcon("BAT", false);
                            DrawIcon("AC", true);
                            DrawIcon("USB", true);
                            break;
                        // LB:OZ or LB:OZ/
                        case 3:
                        case 4:
                            DrawIcon(".", false);
                            // Units 3 and 4 differ only in the ".2" icon, which is on for unit 3.
                            if (unit == 3)
                            {
                                DrawIcon(".2", true);
                            }
                            else
                            {
                                DrawIcon(".2", false);
                            }
                            DrawIcon(".0", false);
                            DrawIcon(":2", false);
                            DrawIcon(":", true);
                            DrawIcon("KG0", false);
                            DrawIcon("GM", false);
                            DrawIcon("LB", true);
                            DrawIcon("USB", true);
                            DrawIcon("BAT", false);
                            // With UnitNumber 4 the OZ icon is off while LB stays on.
                            if (UnitNumber != 4)
                            {
                                DrawIcon("OZ", true);
                            }
                            else
                            {
                                DrawIcon("OZ", false);
                            }
                            DrawIcon("AC", true);
                            break;
                        // LB
                        case 5:
                            DrawIcon(".", false);
                            DrawIcon(".2", false);
                            DrawIcon(".0", false);
                            DrawIcon(":", false);
                            DrawIcon(":2", true);
                            DrawIcon("KG0", false);
                            DrawIcon("GM", false);
                            DrawIcon("LB", true);
                            DrawIcon("OZ", false);
                            DrawIcon("BAT", false);
                            DrawIcon("AC", true);
                            DrawIcon("USB", true);
                            // These two models in LB mode swap which dot picture is shown.
                            if (comboBoxModel.SelectedItem.ToString() == "PS-75USB" || comboBoxModel.SelectedItem.ToString() == "PP-70N")
                            {
                                if (rdoLB.Checked)
                                {
                                    pictDot10P.Visible = false;
                                    pictDot1000P.Visible = true;
                                }
                            }
                            break;
                    }
                    break;

                // The scale-1 icon set does not touch ".2", ".0", ":2" or GM, so those icons keep
                // whatever state they had before.
                case 1:
                    switch (unit)
                    {
                        case 1:
                            DrawIcon(".", true);
                            DrawIcon(":", false);
                            DrawIcon("KG0", true);
                            DrawIcon("LB", false);
                            DrawIcon("OZ", false);
                            DrawIcon("BAT", false);
                            DrawIcon("AC", true);
                            DrawIcon("USB", true);
                            break;

                        case 2:
                            DrawIcon(".", true);
                            DrawIcon(":", false);
                            DrawIcon("KG0", false);
                            DrawIcon("LB", true);
                            DrawIcon("OZ", false);
                            DrawIcon("BAT", false);
                            DrawIcon("AC", true);
                            DrawIcon("USB", true);
                            break;
                        case 3:
                            DrawIcon(".", false);
                            DrawIcon(":", true);
                            DrawIcon("KG0", false);
                            DrawIcon("LB", true);
                            DrawIcon("OZ", true);
                            DrawIcon("BAT", false);
                            DrawIcon("AC", true);
                            DrawIcon("USB", true);
                            break;
                    }
                    break;
            }
        }
        #endregion Private Members
    }
}
