/*
 * Reacts to the user's choice of scale model and to the form closing. Picking a model retitles the
 * window by the USPS flag and enables only the unit radio buttons that model allows. If the device
 * is on and a now-disabled unit is checked, it moves to a fallback unit through ChangeUnit. On
 * close, it stops the timers, rewrites appSettings from the current model and menu checks, and, if
 * connected, sends the scale a command built from scaleCommand through ExecuteCommand. Small
 * handlers recolour the Options menu text by hover, dropdown and USPS state.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.IO.Ports;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Resources;

namespace GARVIREL
{
    public partial class GARVIREL : Form
    {
        private void comboBoxModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's text drives both the title and the switch below, so the case
            // labels must match the combo box entries exactly.
            string strModel = comboBoxModel.SelectedItem.ToString();
            Form myForm = this.FindForm();
            // Only "1" gives the postal title; any other flag value falls to the else branch. For
            // example, flag "1" with "PP-5" gives "Postal Scale - PP-5".
            if (strIsUSPS == "1")
            {
                myForm.Text = "Postal Scale - " + strModel;
            }
            else
            {
                myForm.Text = "AccuPost - " + strModel;
            }

            // A model text with no matching case leaves every radio button's Enabled and Checked
            // state as it was.
            switch (strModel)
            {
                // PS-10USB, PP-10, PP-5, PP-10USB and PP-5N all apply the same rule: grams, ounces
                // and both pound-ounce forms enabled, while LBOZ, LB and Kg are disabled.
                case "PS-10USB":
                    rdoGm.Enabled = true;
                    rdoOZ.Enabled = true;
                    rdoLBOZFract.Enabled = true;
                    rdoLBOZDec.Enabled = true;
                    rdoLBOZ.Enabled = false;
                    rdoLB.Enabled = false;
                    rdoKg.Enabled = false;

                    // The fallback runs only while the device is on; when it is off, a disabled
                    // button can stay checked until later. ChangeUnit(3) goes with the fraction
                    // button, so the checked radio and the active unit agree.
                    if ((rdoLBOZ.Checked || rdoLB.Checked || rdoKg.Checked) && isDeviceON)
                    {
                        rdoLBOZFract.Checked = true;
                        ChangeUnit(3); // Sets weight in LBOZFract
                    }
                    break;
                // PS-75USB is the reverse for the small units: grams and ounces are disabled, and
                // every pound and kilogram option is enabled.
                case "PS-75USB":
                    rdoGm.Enabled = false;
                    rdoOZ.Enabled = false;
                    rdoLBOZFract.Enabled = true;
                    rdoLBOZDec.Enabled = true;
                    rdoLBOZ.Enabled = true;
                    rdoLB.Enabled = true;
                    rdoKg.Enabled = true;

                    if ((rdoGm.Checked || rdoOZ.Checked) && isDeviceON)
                    {
                        rdoLBOZFract.Checked = true;
                        ChangeUnit(3); // Sets weight in LBOZFract
                    }
                    break;
                case "PP-10":
                    rdoGm.Enabled = true;
                    rdoOZ.Enabled = true;
                    rdoLBOZFract.Enabled = true;
                    rdoLBOZDec.Enabled = true;
                    rdoLBOZ.Enabled = false;
                    rdoLB.Enabled = false;
                    rdoKg.Enabled = false;

                    if ((rdoLBOZ.Checked || rdoLB.Checked || rdoKg.Checked) && isDeviceON)
                    {
                        rdoLBOZFract.Checked = true;
                        ChangeUnit(3); // Sets weight in LBOZFract
                    }
                    break;
                case "PP-5":
                    rdoGm.Enabled = true;
                    rdoOZ.Enabled = true;
                    rdoLBOZFract.Enabled = true;
                    rdoLBOZDec.Enabled = true;
                    rdoLBOZ.Enabled = false;
                    rdoLB.Enabled = false;
                    rdoKg.Enabled = false;

                    if ((rdoLBOZ.Checked || rdoLB.Checked || rdoKg.Checked) && isDeviceON)
                    {
                        rdoLBOZFract.Checked = true;
                        ChangeUnit(3); // Sets weight in LBOZFract
                    }
                    break;
                case "PP-10USB":
                    rdoGm.Enabled = true;
                    rdoOZ.Enabled = true;
                    rdoLBOZFract.Enabled = true;
                    rdoLBOZDec.Enabled = true;
                    rdoLBOZ.Enabled = false;
                    rdoLB.Enabled = false;
                    rdoKg.Enabled = false;

                    if ((rdoLBOZ.Checked || rdoLB.Checked || rdoKg.Checked) && isDeviceON)
                    {
                        rdoLBOZFract.Checked = true;
                        ChangeUnit(3); // Sets weight in LBOZFract
                    }
                    break;
                // PP-70N also disables decimal pound-ounce, so that button joins the test that
                // forces the fraction unit.
                case "PP-70N":
                    rdoGm.Enabled = false;
                    rdoOZ.Enabled = false;
                    rdoLBOZFract.Enabled = true;
                    rdoLBOZDec.Enabled = false;
                    rdoLBOZ.Enabled = true;
                    rdoLB.Enabled = true;
                    rdoKg.Enabled = true;

                    if ((rdoGm.Checked || rdoOZ.Checked || rdoLBOZDec.Checked) && isDeviceON)
                    {
                        rdoLBOZFract.Checked = true;
                        ChangeUnit(3); // Sets weight in LBOZFract
                    }
                    break;
                case "PP-5N":
                    rdoGm.Enabled = true;
                    rdoOZ.Enabled = true;
                    rdoLBOZFract.Enabled = true;
                    rdoLBOZDec.Enabled = true;
                    rdoLBOZ.Enabled = false;
                    rdoLB.Enabled = false;
                    rdoKg.Enabled = false;

                    if ((rdoLBOZ.Checked || rdoLB.Checked || rdoKg.Checked) && isDeviceON)
                    {
                        rdoLBOZFract.Checked = true;
                        ChangeUnit(3); // Sets weight in LBOZFract
                    }
                    break;
                // PP-330N keeps only LBOZ, LB and Kg. Any other checked unit falls back to Kg with
                // ChangeUnit(7), not to the fraction unit used by the other models.
                case "PP-330N":
                    rdoGm.Enabled = false;
                    rdoOZ.Enabled = false;
                    rdoLBOZFract.Enabled = false;
                    rdoLBOZDec.Enabled = false;
                    rdoLBOZ.Enabled = true;
                    rdoLB.Enabled = true;
                    rdoKg.Enabled = true;

                    if ((rdoGm.Checked || rdoOZ.Checked || rdoLBOZDec.Checked || rdoLBOZFract.Checked) && isDeviceON)
                    {
                        rdoKg.Checked = true;
                        ChangeUnit(7); // Sets weight in KG
                    }
                    // Runs without the isDeviceON test. When the device is on, the block above has
                    // already moved to Kg and this test finds nothing to change. Example: device
                    // off, currentScale 1, grams checked, so the first block is skipped and this
                    // one switches to Kg.
                    if (currentScale == 1) // Switching from PS USB
                    {
                        if (rdoLBOZDec.Checked || rdoLBOZFract.Checked
                            || rdoGm.Checked || rdoOZ.Checked)
                        {
                            rdoKg.Checked = true;
                            ChangeUnit(7); // Sets weight in KG
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Processes the FormClosed event.
        /// </summary>
        private void GARVIREL_FormClosed(object sender, FormClosedEventArgs e)
        {
            // All five timers stop first, so no tick can touch the form or the port while settings
            // are written and the final command is sent.
            tTare.Enabled = tHold.Enabled = timerHold.Enabled = timerTare.Enabled
            = timerRead.Enabled = false;

            // ConfigurationUserLevel.None opens the application's own exe configuration, not a
            // per-user file.
            Configuration config = ConfigurationManager.OpenExeConfiguration
                (ConfigurationUserLevel.None);

            // Clearing first means the file holds only the keys added below, and no Add meets a
            // key that is already there.
            config.AppSettings.Settings.Clear();
            config.AppSettings.Settings.Add("LastSelectedModelIndex"
                , comboBoxModel.SelectedIndex.ToString());

            config.AppSettings.Settings.Add("IsUSPS", strIsUSPS);
            if (tsmiAlwaysOnTop.Checked)
            {
                config.AppSettings.Settings.Add("IsAlwaysOnTop", "1");
            }
            else
            {
                config.AppSettings.Settings.Add("IsAlwaysOnTop", "0");
            }
            if (tsmiRoundToInteger.Checked)
            {
                config.AppSettings.Settings.Add("IsRoundToInt", "1");
            }
            else
            {
                config.AppSettings.Settings.Add("IsRoundToInt", "0");
            }
            // The clipboard choice excludes the carriers. When it is checked, all three carrier
            // keys are saved as "0" whatever their menu items show.
            if (tsmiSendWToClipboard.Checked)
            {
                config.AppSettings.Settings.Add("IsSendToClip", "1");
                config.AppSettings.Settings.Add("IsSendToUSPS", "0");
                config.AppSettings.Settings.Add("IsSendToUPS", "0");
                config.AppSettings.Settings.Add("IsSendToFedex", "0");
            }
            else
            {
                config.AppSettings.Settings.Add("IsSendToClip", "0");
                if (tsmiSendWToUSPS.Checked)
                {
                    config.AppSettings.Settings.Add("IsSendToUSPS", "1");
                }
                else
                {
                    config.AppSettings.Settings.Add("IsSendToUSPS", "0");
                }
                if (tsmiSendWToUPS.Checked)
                {
                    config.AppSettings.Settings.Add("IsSendToUPS", "1");
                }
                else
                {
                    config.AppSettings.Settings.Add("IsSendToUPS", "0");
                }
                if (tsmiSendWToFedex.Checked)
                {
                    config.AppSettings.Settings.Add("IsSendToFedex", "1");
                }
                else
                {
                    config.AppSettings.Settings.Add("IsSendToFedex", "0");
                }
            }

            // Modified mode writes only the settings that differ from what was loaded.
            config.Save(ConfigurationSaveMode.Modified);

            // Without the refresh, later reads of ConfigurationManager.AppSettings in this process
            // would return the cached values from before the save.
            ConfigurationManager.RefreshSection("appSettings");

            // The scale command is sent only with an open connection; otherwise closing just saves
            // the settings.
            if (isConnected)
            {
                // Bytes 4 to 8 are never set and stay zero from array creation.
                byte[] bComData = new byte[9];
                bComData[0] = 0;
                bComData[1] = 160; // Port/Channel 5 T2 1010 0000
                bComData[3] = 160; // Zero Out T1 1010 0000
                // OR keeps any bits already set in scaleCommand. For example, 0 becomes 129 and 4
                // becomes 133.
                scaleCommand = (byte)(scaleCommand | 1
                    | 128); //bits 0 and bit 7 are ON. one for OFF Scale and 128 turning ON and OFF the display
                bComData[2] = scaleCommand;
                Hold(false);
                timerHold.Enabled = tHold.Enabled = timerRead.Enabled = false;
                DrawAll(false);
                // lblError, isDeviceON and the picture are updated only when ExecuteCommand
                // returns true. On failure the device is still marked on and no message is shown.
                if (ExecuteCommand(bComData))
                {
                    lblError.Text = "Success";
                    isDeviceON = false;
                    pictDigit10000P.Visible = false;
                    timerRead.Enabled = false;
                }
            }
        }

        private void tsmOptions_MouseHover(object sender, EventArgs e)
        {
            // Hovering always shows black text, whatever the USPS flag is.
            tsmOptions.ForeColor = System.Drawing.Color.Black;
        }
        private void tsmOptions_MouseLeave(object sender, EventArgs e)
        {
            // White text is chosen only when the item is not selected, its first dropdown item is
            // hidden and the flag is not "0". For example, flag "1" with a closed menu gives
            // white, while flag "0" always gives black.
            if (tsmOptions.Selected || tsmOptions.DropDownItems[0].Visible || strIsUSPS == "0")
            {
                tsmOptions.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                tsmOptions.ForeColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Event Handler for the DropDownClosed event of the tsmOptions control.
        /// </summary>
        private void tsmOptions_DropDownClosed(object sender, EventArgs e)
        {
            // The same rule as on mouse leave, without the dropdown-visibility check.
            if (tsmOptions.Selected || strIsUSPS == "0")
            {
                tsmOptions.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                tsmOptions.ForeColor = System.Drawing.Color.White;
            }
        }

        private void tblLayPnlDisplay_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose. The base call then
            // frees the form's own handle and controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
