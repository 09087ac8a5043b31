using System;
using System.Drawing;
using System.Windows.Forms;
using mshtml;
using Microsoft.Win32;

namespace GARVIREL
{
    public partial class GARVIREL : Form
    {
        /// <summary>
        /// Shows or hides one display indicator by its key. Only currentScale 0 and 1 are handled;
        /// any other value changes nothing. Keys that match no case are ignored.
        /// </summary>
        private void DrawIcon(string sIcon, bool IsVisible)
        {
            if (currentScale == 0)
            {
                switch (sIcon)
                {
                    case ":":
                        pictColon.Visible = IsVisible;
                        break;
                    case ":2":
                        pictDot10P.Visible = IsVisible;
                        break;
                    case ".0":
                        pictDot100P.Visible = IsVisible;
                        break;
                    case ".":
                        pictDot1000P.Visible = IsVisible;
                        break;
                    case ".2":
                        pictDot1P.Visible = IsVisible;
                        break;
                    case "GM":
                        pictGM.Visible = IsVisible;
                        break;
                    case "KG0":
                        pictKG.Visible = IsVisible;
                        break;
                    case "LB":
                        pictLB.Visible = IsVisible;
                        break;
                    case "OZ":
                        pictOZ.Visible = IsVisible;
                        break;
                    case "HOLD":
                        pictLock.Visible = IsVisible;
                        break;
                    case "AC":
                        pictPlug.Visible = IsVisible;
                        break;
                    case "BAT":
                        pictBattery.Visible = IsVisible;
                        break;
                    case "USB":
                        pictUSB.Visible = IsVisible;
                        break;
                }
                // In scale 0 the ones-place dot is recomputed after every call, whatever sIcon
                // was, so a ".2" request is overridden here. The dot shows only while the lb/oz
                // decimal option is checked and timerRead is running.
                if (rdoLBOZDec.Checked && timerRead.Enabled)
                    pictDot1P.Visible = true;
                else
                    pictDot1P.Visible = false;

                // The dot is hidden whenever report byte 1 is one of these eight values. Each
                // value appears with and without bit 7 (4/132, 5/133, 11/139, 12/140), so that bit
                // doesn't change the result.
                if (InFeatureReportBuffer[1] == 4 || InFeatureReportBuffer[1] == 132 || InFeatureReportBuffer[1] == 11 || InFeatureReportBuffer[1] == 139 ||
                    InFeatureReportBuffer[1] == 5 || InFeatureReportBuffer[1] == 133 || InFeatureReportBuffer[1] == 12 || InFeatureReportBuffer[1] == 140)
                {
                    pictDot1P.Visible = false;
                }
            }
            if (currentScale == 1)
            {
                // Scale 1 has no "GM" case, so the gram indicator is never changed while that
                // scale is selected.
                switch (sIcon)
                {
                    case ":":
                        pictColon.Visible = IsVisible;
                        break;
                    case ":2":
                        pictDot10P.Visible = IsVisible;
                        break;
                    case ".0":
                        pictDot100P.Visible = IsVisible;
                        break;
                    case ".":
                        pictDot1000P.Visible = IsVisible;
                        break;
                    case ".2":
                        pictDot1P.Visible = IsVisible;
                        break;
                    case "KG0":
                        pictKG.Visible = IsVisible;
                        break;
                    case "LB":
                        pictLB.Visible = IsVisible;
                        break;
                    case "OZ":
                        pictOZ.Visible = IsVisible;
                        break;
                    case "HOLD":
                        pictLock.Visible = IsVisible;
                        break;
                    case "AC":
                        pictPlug.Visible = IsVisible;
                        break;
                    case "BAT":
                        pictBattery.Visible = IsVisible;
                        break;
                    case "USB":
                        pictUSB.Visible = IsVisible;
                        break;
                }
            }
        }

        /// <summary>
        /// Lights or clears every digit and indicator at once.
        /// </summary>
        private void DrawAll(bool IsDraw)
        {
            if (IsDraw)
            {
                // Unit 4 is set only while the all-eights pattern is drawn, and the user's unit is
                // restored afterwards.
                int backupUnit = currentUnit;
                currentUnit = 4;
                DrawDigits(888888);
                currentUnit = backupUnit;
            }
            else
            {
                ClearDigit();
            }
            DrawIcon(":", IsDraw);
            DrawIcon(".", IsDraw);
            DrawIcon(".0", IsDraw);
            DrawIcon("KG0", IsDraw);
            DrawIcon(":2", IsDraw);
            DrawIcon(".2", IsDraw);
            DrawIcon("GM", IsDraw);
            DrawIcon("LB", IsDraw);
            DrawIcon("OZ", IsDraw);
            DrawIcon("HOLD", IsDraw);
            DrawIcon("AC", IsDraw);
            DrawIcon("BAT", IsDraw);
            DrawIcon("USB", IsDraw);
        }

        /// <summary>
        /// Five-digit variant with no gram indicator.
        /// </summary>
        private void DrawAll330N(bool IsDraw)
        {
            if (IsDraw)
            {
                int backupUnit = currentUnit;
                currentUnit = 4;
                DrawDigits(88888);
                currentUnit = backupUnit;
            }
            else
            {
                ClearDigit();
            }
            DrawIcon(":", IsDraw);
            DrawIcon(".", IsDraw);
            DrawIcon(".0", IsDraw);
            DrawIcon("KG0", IsDraw);
            DrawIcon(":2", IsDraw);
            DrawIcon(".2", IsDraw);
            DrawIcon("LB", IsDraw);
            DrawIcon("OZ", IsDraw);
            DrawIcon("HOLD", IsDraw);
            DrawIcon("AC", IsDraw);
            DrawIcon("BAT", IsDraw);
            DrawIcon("USB", IsDraw);
            // Forced off after the DrawIcon calls above, which turn these two dots on when IsDraw
            // is true.
            pictDot100P.Visible = false;
            pictDot1P.Visible = false;
        }

        /// <summary>
        /// Leaves the five main digits and the AC and USB indicators as they are.
        /// </summary>
        private void ClearAllExceptDigit()
        {
            pictSmallDigitL.Visible = false;
            pictSmallDigitU.Visible = false;
            pictLine.Visible = false;
            DrawIcon(".2", false);
            DrawIcon(":", false);
            DrawIcon(".", false);
            DrawIcon(".0", false);
            DrawIcon("KG0", false);
            DrawIcon(":2", false);
            DrawIcon("GM", false);
            DrawIcon("LB", false);
            DrawIcon("OZ", false);
            DrawIcon("HOLD", false);
            DrawIcon("BAT", false);
        }

        private void ClearDigit()
        {
            pictDigit10000P.Visible = false;
            pictDigit1000P.Visible = false;
            pictDigit100P.Visible = false;
            pictDigit10P.Visible = false;
            pictDigit1P.Visible = false;
            pictSmallDigitL.Visible = false;
            pictSmallDigitU.Visible = false;
            pictLine.Visible = false;
            DrawIcon(".2", false);
        }

        /// <summary>
        /// Shows a four-digit pattern from imageListDigits, with image 10 in the middle two places.
        /// Image 11 goes in the thousands place for IsOverLoad, otherwise in the ones place. The
        /// ten-thousands digit is left unchanged.
        /// </summary>
        private void DrawOverload(bool IsOverLoad)
        {
            ClearAllExceptDigit();
            pictDigit1000P.Visible = true;
            pictDigit100P.Visible = true;
            pictDigit10P.Visible = true;
            pictDigit1P.Visible = true;
            pictDigit100P.Image = imageListDigits.Images[10];
            pictDigit10P.Image = imageListDigits.Images[10];
            if (IsOverLoad)
            {
                pictDigit1000P.Image = imageListDigits.Images[11];
                pictDigit1P.Image = imageListDigits.Images[10];
            }
            else
            {
                pictDigit1000P.Image = imageListDigits.Images[10];
                pictDigit1P.Image = imageListDigits.Images[11];
            }
        }

        /// <summary>
        /// Splits the weight into whole pounds and rounded-up ounces for the USPS fields, using
        /// iBasicWeight / 1000 × 2.2045 lb. For example, 1000 gives 2.2045 lb, so "2" lb; 0.2045 ×
        /// 16 = 3.27 oz, rounded up to "4".
        /// </summary>
        private void ChangeWebData(float iBasicWeight)
        {
            float FloatLBOZ = 0;

            FloatLBOZ = (float)(iBasicWeight / 1000f * 2.2045);

            int LB = (int)FloatLBOZ;
            sWebDataLBRounded = LB.ToString();

            float OZ = (FloatLBOZ - LB) * 16;
            sWebDataOZRounded = OZ.ToString();
            if (sWebDataOZRounded.IndexOf(".") > 0)
            {
                sWebDataOZRounded = sWebDataOZRounded + "0000";
                sWebDataOZRounded = sWebDataOZRounded.Substring(0, sWebDataOZRounded.IndexOf(".") + 4);
            }
            // Whole ounces are kept as they are; any fraction rounds up to the next ounce. This
            // replaces the text built just above.
            if (OZ == (int)OZ)
            {
                sWebDataOZRounded = OZ.ToString();
            }
            else
            {
                sWebDataOZRounded = ((int)OZ + 1).ToString();
            }
            // Rounding up can reach 16 oz, which carries into pounds. For example, 450 gives 0.992
            // lb, then 15.87 oz, then 16, so the result is "1" lb "0" oz.
            if (sWebDataOZRounded == "16")
            {
                sWebDataOZRounded = "0";
                sWebDataLBRounded = (LB + 1).ToString();
            }

            // The pounds-only value is the text shown in tssRoundToInt, not a value derived from
            // iBasicWeight.
            sWebDataLBOnly = tssRoundToInt.Text;
        }

        /// <summary>
        /// Writes the prepared weight strings into the elements FindFormControl cached for iPage.
        /// Fedex and UPS fields all get sWebDataLBOnly; USPS gets the pound and ounce split.
        /// </summary>
        private void AutoFill(int iPage)
        {
            try
            {
                switch(iPage)
                {
                    case Fedex:
                        //FedEx   www.fedex.com 
                        if (wbrElmFedex != null)
                        {
                            wbrElmFedex.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        if (wbrElmFedexStandalone != null)
                        {
                            wbrElmFedexStandalone.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        if (wbrElmFedexHome != null)
                        {
                            wbrElmFedexHome.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        // Each group is gated on its first element only. A null among the other
                        // members makes the call throw, and the catch below then clears the group.
                        if (wbrElmFedexNonSecureForm0 != null)
                        {
                            wbrElmFedexNonSecureForm0.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmFedexNonSecureForm1.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmFedexNonSecureForm2.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmFedexNonSecureForm3.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmFedexNonSecureForm4.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmFedexNonSecureForm5.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        if (wbrElmFedexTruckLoadEntry0 != null)
                        {
                            wbrElmFedexTruckLoadEntry0.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmFedexTruckLoadEntry1.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmFedexTruckLoadEntry2.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmFedexTruckLoadEntry3.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmFedexTruckLoadEntry4.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        break;
                    case USPS:
                        //USPS   www.usps.com 
                        AutoFillUSPSExt();
                        if (wbrElmUSPSPound != null && wbrElmUSPSOunces != null)
                        {
                            wbrElmUSPSPound.setAttribute("value", sWebDataLBRounded, 0);
                            wbrElmUSPSOunces.setAttribute("value", sWebDataOZRounded, 0);
                        }
                        break;
                    case UPS:
                        //UPS   www.ups.com
                        if (wbrElmUPS1 != null)
                        {
                            wbrElmUPS1.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        if (wbrElmUPS2 != null)
                        {
                            wbrElmUPS2.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        if (wbrElmUPS3 != null)
                        {
                            wbrElmUPS3.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        if (wbrElmUPSfreightServiceWeight != null)
                        {
                            wbrElmUPSfreightServiceWeight.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        if (wbrElmUPSGroundFreight1 != null)
                        {
                            wbrElmUPSGroundFreight1.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSGroundFreight2.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSGroundFreight3.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSGroundFreight4.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSGroundFreight5.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSGroundFreight6.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSGroundFreight7.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSGroundFreight8.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSGroundFreight9.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSGroundFreight10.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        if (wbrElmUPSAirFreight1 != null)
                        {
                            wbrElmUPSAirFreight1.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSAirFreight2.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSAirFreight3.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSAirFreight4.setAttribute("value", sWebDataLBOnly, 0);
                            wbrElmUPSAirFreight5.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        if (wbrElmUPSTruckload != null)
                        {
                            wbrElmUPSTruckload.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        if (wbrElmUPSOcean != null)
                        {
                            wbrElmUPSOcean.setAttribute("value", sWebDataLBOnly, 0);
                        }
                        break;
                }
            }
            catch
            {
                // Any failure, such as the page having been navigated away, drops the cached
                // elements for that page so FindFormControl looks them up again. Clearing a
                // group's first element is enough, because FindFormControl queries the whole group
                // again when its head is null.
                switch (iPage)
                {
                    case Fedex:
                        wbrElmFedex = null;
                        wbrElmFedexNonSecureForm0 = null;
                        wbrElmFedexTruckLoadEntry0 = null;
                        wbrElmFedexHome = null;
                        wbrElmFedexStandalone = null;
                        break;
                    case USPS:
                        wbrElmUSPSPound = null;
                        wbrElmUSPSOunces = null;
                        break;
                    case UPS:
                        wbrElmUPS1 = null;
                        wbrElmUPS2 = null;
                        wbrElmUPS3 = null;
                        wbrElmUPSfreightServiceWeight = null;
                        wbrElmUPSGroundFreight1 = null;
                        wbrElmUPSAirFreight1 = null;
                        wbrElmUPSTruckload = null;
                        wbrElmUPSOcean = null;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the extra USPS weight inputs in one of three modes, tried in order: pound/ounce
        /// pairs, radio-dependent, then total ounces. Mark stays 0 when nothing is written or
        /// anything throws. In that case all FindUSPSExt flags and radio elements are reset so the
        /// next FindFormControl call searches again.
        /// </summary>
        private void AutoFillUSPSExt()
        {
            int Mark = 0;
            try
            {
                // In pair mode, the found _2 inputs take ounces and their plain partners take
                // pounds. Tag6/Tag7 are filled only inside this branch.
                if (FindUSPSExt[5] || FindUSPSExt[4])
                {
                    Mark = 1;
                    if (FindUSPSExt[5])
                    {
                        InternetUSPSTag1.setAttribute("value", sWebDataLBRounded, 0);
                        InternetUSPSTag5.setAttribute("value", sWebDataOZRounded, 0);
                    }
                    if (FindUSPSExt[4])
                    {
                        InternetUSPSTag0.setAttribute("value", sWebDataLBRounded, 0);
                        InternetUSPSTag4.setAttribute("value", sWebDataOZRounded, 0);
                    }
                    if (FindUSPSExt[7])
                    {
                        InternetUSPSTag6.setAttribute("value", sWebDataLBRounded, 0);
                        InternetUSPSTag7.setAttribute("value", sWebDataOZRounded, 0);
                    }
                }
                else if (InternetUSPSRadTag0 != null || InternetUSPSRadTag1 != null || InternetUSPSRadTag2 != null || InternetUSPSRadTag3 != null)
                {
                    Mark = 1;
                    if (InternetUSPSRadTag3 != null)
                    {
                        AutoFillUSPSRad(InternetUSPSRadTag3, InternetUSPSTag3);
                    }
                    if (InternetUSPSRadTag2 != null)
                    {
                        AutoFillUSPSRad(InternetUSPSRadTag2, InternetUSPSTag2);
                    }
                    if (InternetUSPSRadTag1 != null)
                    {
                        AutoFillUSPSRad(InternetUSPSRadTag1, InternetUSPSTag1);
                    }
                    if (InternetUSPSRadTag0 != null)
                    {
                        AutoFillUSPSRad(InternetUSPSRadTag0, InternetUSPSTag0);
                    }
                    if (InternetUSPSRadTag4 != null)
                    {
                        AutoFillUSPSRad(InternetUSPSRadTag4, InternetUSPSTag8);
                    }
                }
                else
                {
                    // Total ounces, so "2" lb "4" oz gives 36.
                    float OnlyOZRounded = float.Parse(sWebDataLBRounded) * 16 + float.Parse(sWebDataOZRounded);
                    if (FindUSPSExt[2])
                    {
                        InternetUSPSTag2.setAttribute("value", OnlyOZRounded.ToString(), 0);
                        Mark = 1;
                    }
                    if (FindUSPSExt[1])
                    {
                        InternetUSPSTag1.setAttribute("value", OnlyOZRounded.ToString(), 0);
                        Mark = 1;
                    }
                    if (FindUSPSExt[0])
                    {
                        InternetUSPSTag0.setAttribute("value", OnlyOZRounded.ToString(), 0);
                        Mark = 1;
                    }
                }
            }
            catch
            {
                Mark = 0;
            }
            if (Mark == 0)
            {
                for (int i = 0; i < FindUSPSExt.Length; i++)
                {
                    FindUSPSExt[i] = false;
                }
                InternetUSPSRadTag0 = null;
                InternetUSPSRadTag1 = null;
                InternetUSPSRadTag2 = null;
                InternetUSPSRadTag3 = null;
                InternetUSPSRadTag4 = null;
            }
        }

        /// <summary>
        /// Writes LBOZRounded or OnlyOZRounded depending on which radio is checked; "2" and "4"
        /// give 2.25 or 36. For the radio whose value is "ctl02", checked selects fractional
        /// pounds. For every other radio, checked selects ounces.
        /// </summary>
        private void AutoFillUSPSRad(IHTMLElement InternetUSPSRadTag, IHTMLElement InternetUSPSTag)
        {
            try
            {
                float OnlyOZRounded = float.Parse(sWebDataLBRounded) * 16 + float.Parse(sWebDataOZRounded);
                float LBOZRounded = float.Parse(sWebDataLBRounded) + float.Parse(sWebDataOZRounded) / 16;

                if (InternetUSPSRadTag != null)
                {
                    if (InternetUSPSRadTag.getAttribute("value", 0).ToString() == "ctl02")
                    {
                        // The checked property comes back as a bool, whose ToString is "True".
                        if (InternetUSPSRadTag.getAttribute("checked", 0).ToString() == "True")
                        {
                            InternetUSPSTag.setAttribute("value", LBOZRounded.ToString(), 0);
                        }
                        else
                        {
                            InternetUSPSTag.setAttribute("value", OnlyOZRounded.ToString(), 0);
                        }
                    }
                    else
                    {
                        if (InternetUSPSRadTag.getAttribute("checked", 0).ToString() == "True")
                        {
                            InternetUSPSTag.setAttribute("value", OnlyOZRounded.ToString(), 0);
                        }
                        else
                        {
                            InternetUSPSTag.setAttribute("value", LBOZRounded.ToString(), 0);
                        }
                    }
                }
            }
            catch
            {
                // Rethrown so that AutoFillUSPSExt's catch sets Mark to 0 and the search is reset.
                throw;
            }
        }
    }
}
