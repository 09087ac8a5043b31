/*
 * Walks every open shell window, keeps only Internet Explorer instances, and for the one carrier
 * page chosen by iPage looks up weight input elements in each loaded HTML document by name or id.
 * The found elements go into fields of the GARVIREL form, so they outlive the call and are read
 * elsewhere. Most fields are only looked up while still null, so the first match sticks across
 * calls and windows, while a few are overwritten on every pass. A document's URL must contain the
 * carrier's word before any lookup happens, and an exception in one window is shown in lblError
 * before the loop moves on to the next window.
 */
using System;
using System.Windows.Forms;
using System.Reflection.Emit;

namespace GARVIREL
{
    public partial class GARVIREL : System.Windows.Forms.Form
    {
        /// <summary>
        /// iPage is compared against the constants Fedex, USPS and UPS, and any other value walks
        /// the windows but assigns nothing. Nothing is returned: callers read the element fields
        /// afterwards, where null means no matching input has been found yet.
        /// </summary>
        private void FindFormControl(int iPage)
        {
            // Find the IE window
            SHDocVw.ShellWindows shellWindows = new
                SHDocVw.ShellWindows();
            // sTag and i are used only by the USPS name scan further down.
            string filename, sTag;
            int i;

            // Each window is handled inside its own try, so one failing window does not stop the
            // search of the others.
            foreach (SHDocVw.InternetExplorer ie in shellWindows)
            {
                try
                {
                    // FullName is the path of the hosting executable. Reducing it to the
                    // lowercased file name without extension turns a path ending in IEXPLORE.EXE
                    // into "iexplore", so the test ignores both case and folder.
                    filename = System.IO.Path.GetFileNameWithoutExtension
                    (ie.FullName).ToLower();

                    if (filename.Equals("iexplore"))
                    {
                        // The as-cast yields null when the window's Document is not an
                        // IHTMLDocument2, and such windows are skipped with continue rather than
                        // dereferenced.
                        mshtml.IHTMLDocument2 htmlDoc =
                            ie.Document as mshtml.IHTMLDocument2;
                        if (htmlDoc == null)
                        {
                            continue;
                        }
                        // Only the branch for the requested page runs, so one call fills one
                        // carrier's fields, and the other carriers keep whatever earlier calls
                        // stored.
                        switch (iPage)
                        {
                            case Fedex:
                                {
                                    // The URL is uppercased so the match ignores case. A browser
                                    // window open on another site is left untouched even when
                                    // iPage asks for this carrier.
                                    if (htmlDoc.url.ToUpper().Contains("FEDEX") == true)
                                    {
                                        // tags("input") narrows the search to input elements.
                                        // item(name) on that collection gives the element whose
                                        // name or id matches, or null when none does, and the null
                                        // checks below depend on that.
                                        dynamic inputs = htmlDoc.all.tags("input");
                                        // Unlike the guarded Fedex fields, wbrElmFedex is
                                        // reassigned on every call and in every matching window,
                                        // so it follows the most recently seen page. When the
                                        // first name is absent it falls back to
                                        // "totalPackageWeight", the same name that also feeds
                                        // wbrElmFedexStandalone.
                                        wbrElmFedex = inputs.item("psdData.mpsRowDataList[0].weight");
                                        if (wbrElmFedex == null)
                                        {
                                            wbrElmFedex = inputs.item("totalPackageWeight");
                                        }
                                        // Guarded fields are looked up only while null, and once
                                        // an element is stored it is kept for later calls.
                                        if (wbrElmFedexHome == null)
                                        {
                                            wbrElmFedexHome = inputs.item("perPackageWeight");
                                        }
                                        if (wbrElmFedexStandalone == null)
                                        {
                                            wbrElmFedexStandalone = inputs.item("totalPackageWeight");
                                        }
                                        // The six NonSecureForm fields are refreshed as a group,
                                        // gated by slot 0 alone. If weight0 is found but weight3
                                        // is not, slot 3 stays null and is not retried later,
                                        // because slot 0 is no longer null.
                                        if (wbrElmFedexNonSecureForm0 == null)
                                        {
                                            wbrElmFedexNonSecureForm0 = inputs.item("weight0");
                                            wbrElmFedexNonSecureForm1 = inputs.item("weight1");
                                            wbrElmFedexNonSecureForm2 = inputs.item("weight2");
                                            wbrElmFedexNonSecureForm3 = inputs.item("weight3");
                                            wbrElmFedexNonSecureForm4 = inputs.item("weight4");
                                            wbrElmFedexNonSecureForm5 = inputs.item("weight5");
                                        }
                                        // The five truck-load fields follow the same group rule,
                                        // keyed on slot 0 and the arrayWeight names.
                                        if (wbrElmFedexTruckLoadEntry0 == null)
                                        {
                                            wbrElmFedexTruckLoadEntry0 = inputs.item("arrayWeight0");
                                            wbrElmFedexTruckLoadEntry1 = inputs.item("arrayWeight1");
                                            wbrElmFedexTruckLoadEntry2 = inputs.item("arrayWeight2");
                                            wbrElmFedexTruckLoadEntry3 = inputs.item("arrayWeight3");
                                            wbrElmFedexTruckLoadEntry4 = inputs.item("arrayWeight4");
                                        }
                                    }
                                }
                                break;
                            case USPS:
                                {
                                    if (htmlDoc.url.ToUpper().Contains("USPS") == true)
                                    {
                                        dynamic inputs = htmlDoc.all.tags("input");
                                        // The pound and ounce fields each try four candidate names
                                        // in order and stop at the first one present. Because
                                        // every step tests the field for null, a value found on an
                                        // earlier call skips the whole chain.
                                        if (wbrElmUSPSPound == null)
                                        {
                                            wbrElmUSPSPound = inputs.item("ctl00$ContentPlaceHolder1$TextBoxPounds");
                                        }
                                        if (wbrElmUSPSPound == null)
                                        {
                                            wbrElmUSPSPound = inputs.item("shippingWeightInPounds");
                                        }
                                        if (wbrElmUSPSPound == null)
                                        {
                                            wbrElmUSPSPound = inputs.item("cnsCartList[0].labelPkg.pounds");
                                        }
                                        if (wbrElmUSPSPound == null)
                                        {
                                            wbrElmUSPSPound = inputs.item("ctl00$maincontent$txtPounds");
                                        }
                                        if (wbrElmUSPSOunces == null)
                                        {
                                            wbrElmUSPSOunces = inputs.item("ctl00$ContentPlaceHolder1$TextBoxOunces");
                                        }
                                        if (wbrElmUSPSOunces == null)
                                        {
                                            wbrElmUSPSOunces = inputs.item("shippingWeightInOunces");
                                        }
                                        if (wbrElmUSPSOunces == null)
                                        {
                                            wbrElmUSPSOunces = inputs.item("cnsCartList[0].labelPkg.ounces");
                                        }
                                        if (wbrElmUSPSOunces == null)
                                        {
                                            wbrElmUSPSOunces = inputs.item("ctl00$maincontent$txtOunces");
                                        }
                                        // These nine tags use FindUSPSExt as found flags, indexed
                                        // to match the tag number. A tag is looked up again while
                                        // it is null or its flag is false, and the flag turns true
                                        // once the element is found. The flag is never cleared
                                        // here, so a found tag is kept on later calls. FindUSPSExt
                                        // needs at least nine entries, or index 8 throws and the
                                        // catch abandons the rest of this window.
                                        if ((InternetUSPSTag0 == null) || (FindUSPSExt[0] == false))
                                        {
                                            InternetUSPSTag0 = inputs.item("ctl00$ContentPlaceHolder1$ctl02$TextBoxWeight");
                                            if (InternetUSPSTag0 != null)
                                            {
                                                FindUSPSExt[0] = true;
                                            }
                                        }
                                        // Tag numbers do not follow the ctl order. The plain and
                                        // "_2" names of ctl02 go to tags 0 and 4, those of ctl05
                                        // to 1 and 5, ctl11 goes to 3 and ctl14 to 8, and the
                                        // plain ctl08 name feeds both tag 2 and tag 6, with its
                                        // "_2" name going to 7.
                                        if ((InternetUSPSTag4 == null) || (FindUSPSExt[4] == false))
                                        {
                                            InternetUSPSTag4 = inputs.item("ctl00$ContentPlaceHolder1$ctl02$TextBoxWeight_2");
                                            if (InternetUSPSTag4 != null)
                                            {
                                                FindUSPSExt[4] = true;
                                            }
                                        }
                                        if ((InternetUSPSTag1 == null) || (FindUSPSExt[1] == false))
                                        {
                                            InternetUSPSTag1 = inputs.item("ctl00$ContentPlaceHolder1$ctl05$TextBoxWeight");
                                            if (InternetUSPSTag1 != null)
                                            {
                                                FindUSPSExt[1] = true;
                                            }
                                        }
                                        if ((InternetUSPSTag5 == null) || (FindUSPSExt[5] == false))
                                        {
                                            InternetUSPSTag5 = inputs.item("ctl00$ContentPlaceHolder1$ctl05$TextBoxWeight_2");
                                            if (InternetUSPSTag5 != null)
                                            {
                                                FindUSPSExt[5] = true;
                                            }
                                        }
                                        if ((InternetUSPSTag2 == null) || (FindUSPSExt[2] == false))
                                        {
                                            InternetUSPSTag2 = inputs.item("ctl00$ContentPlaceHolder1$ctl08$TextBoxWeight");
                                            if (InternetUSPSTag2 != null)
                                            {
                                                FindUSPSExt[2] = true;
                                            }
                                        }
                                        if ((InternetUSPSTag3 == null) || (FindUSPSExt[3] == false))
                                        {
                                            InternetUSPSTag3 = inputs.item("ctl00$ContentPlaceHolder1$ctl11$TextBoxWeight");
                                            if (InternetUSPSTag3 != null)
                                            {
                                                FindUSPSExt[3] = true;
                                            }
                                        }
                                        if ((InternetUSPSTag6 == null) || (FindUSPSExt[6] == false))
                                        {
                                            InternetUSPSTag6 = inputs.item("ctl00$ContentPlaceHolder1$ctl08$TextBoxWeight");
                                            if (InternetUSPSTag6 != null)
                                            {
                                                FindUSPSExt[6] = true;
                                            }
                                        }
                                        if ((InternetUSPSTag7 == null) || (FindUSPSExt[7] == false))
                                        {
                                            InternetUSPSTag7 = inputs.item("ctl00$ContentPlaceHolder1$ctl08$TextBoxWeight_2");
                                            if (InternetUSPSTag7 != null)
                                            {
                                                FindUSPSExt[7] = true;
                                            }
                                        }
                                        if ((InternetUSPSTag8 == null) || (FindUSPSExt[8] == false))
                                        {
                                            InternetUSPSTag8 = inputs.item("ctl00$ContentPlaceHolder1$ctl14$TextBoxWeight");
                                            if (InternetUSPSTag8 != null)
                                            {
                                                FindUSPSExt[8] = true;
                                            }
                                        }
                                        // The inputs are scanned for names under the ctl prefix
                                        // that carry "$SinglePieceWeight", because these are told
                                        // apart by a trailing digit rather than a fixed name.
                                        // Unlike the tags above, each is reassigned whenever it is
                                        // seen, so a later window replaces an earlier match.
                                        foreach (var element in inputs)
                                        {
                                            // The search starts at position 1 and needs a result
                                            // above 0, so this only asks whether the text "name"
                                            // appears anywhere in the element's markup before the
                                            // attribute is read.
                                            if (element.outerHTML.IndexOf("name", 1) > 0)
                                            {
                                                sTag = element.getAttribute("name", 0).ToString();
                                                if (sTag.Contains("ctl00$ContentPlaceHolder1$ctl") == true)
                                                    if (sTag.Contains("$SinglePieceWeight") == true)
                                                    {
                                                        // Only the last character is parsed: a name ending
                                                        // in "Weight3" gives 3 and is stored in
                                                        // InternetUSPSRadTag3. An ending that is not a digit
                                                        // makes int.Parse throw, and the catch ends this
                                                        // window's scan. The digits 5 to 9 match no case and
                                                        // are ignored.
                                                        i = int.Parse(sTag.Substring(sTag.Length - 1));
                                                        switch (i)
                                                        {
                                                            case 0:
                                                                InternetUSPSRadTag0 = element;
                                                                break;
                                                            case 1:
                                                                InternetUSPSRadTag1 = element;
                                                                break;
                                                            case 2:
                                                                InternetUSPSRadTag2 = element;
                                                                break;
                                                            case 3:
                                                                InternetUSPSRadTag3 = element;
                                                                break;
                                                            case 4:
                                                                InternetUSPSRadTag4 = element;
                                                                break;
                                                        }
                                                    }
                                            }
                                        }
                                    }
                                }
                                break;
                            case UPS:
                                {
                                    // The test only needs "UPS" somewhere in the uppercased URL.
                                    if (htmlDoc.url.ToUpper().Contains("UPS") == true)
                                    {
                                        dynamic inputs = htmlDoc.all.tags("input");
                                        // wbrElmUPS1 is rebuilt on every call. Five names are
                                        // tried in order and the first present wins, so the field
                                        // returns to null when the current page has none of them.
                                        wbrElmUPS1 = inputs.item("formbean.packageBean.weight");
                                        if (wbrElmUPS1 == null)
                                        {
                                            wbrElmUPS1 = inputs.item("shipmentWeight");
                                        }
                                        if (wbrElmUPS1 == null)
                                        {
                                            wbrElmUPS1 = inputs.item("weight");
                                        }
                                        if (wbrElmUPS1 == null)
                                        {
                                            wbrElmUPS1 = inputs.item("shipmentBean.weight");
                                        }
                                        if (wbrElmUPS1 == null)
                                        {
                                            wbrElmUPS1 = inputs.item("packageBean.weight");
                                        }
                                        // wbrElmUPS2 and wbrElmUPS3 are also overwritten on every
                                        // pass, with no fallback. "weight1" feeds both wbrElmUPS3
                                        // and the first ground-freight field.
                                        wbrElmUPS2 = inputs.item("formbean.shipping.weight");
                                        wbrElmUPS3 = inputs.item("weight1");
                                        if (wbrElmUPSfreightServiceWeight == null)
                                        {
                                            wbrElmUPSfreightServiceWeight = inputs.item("freightServiceWeight");
                                        }
                                        // The ten ground-freight fields are refreshed as one
                                        // group, gated by slot 1 alone, so slots 2 to 10 are not
                                        // retried once slot 1 has been found.
                                        if (wbrElmUPSGroundFreight1 == null)
                                        {
                                            wbrElmUPSGroundFreight1 = inputs.item("weight1");
                                            wbrElmUPSGroundFreight2 = inputs.item("weight2");
                                            wbrElmUPSGroundFreight3 = inputs.item("weight3");
                                            wbrElmUPSGroundFreight4 = inputs.item("weight4");
                                            wbrElmUPSGroundFreight5 = inputs.item("weight5");
                                            wbrElmUPSGroundFreight6 = inputs.item("weight6");
                                            wbrElmUPSGroundFreight7 = inputs.item("weight7");
                                            wbrElmUPSGroundFreight8 = inputs.item("weight8");
                                            wbrElmUPSGroundFreight9 = inputs.item("weight9");
                                            wbrElmUPSGroundFreight10 = inputs.item("weight10");
                                        }
                                        // The five air-freight fields follow the same rule with
                                        // the plural "weights" names, gated by slot 1.
                                        if (wbrElmUPSAirFreight1 == null)
                                        {
                                            wbrElmUPSAirFreight1 = inputs.item("weights1");
                                            wbrElmUPSAirFreight2 = inputs.item("weights2");
                                            wbrElmUPSAirFreight3 = inputs.item("weights3");
                                            wbrElmUPSAirFreight4 = inputs.item("weights4");
                                            wbrElmUPSAirFreight5 = inputs.item("weights5");
                                        }
                                        if (wbrElmUPSTruckload == null)
                                        {
                                            wbrElmUPSTruckload = inputs.item("approxWeight");
                                        }
                                        if (wbrElmUPSOcean == null)
                                        {
                                            wbrElmUPSOcean = inputs.item("totalWeight");
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message replaces lblError's text and the loop continues with the next
                    // window. A later failure overwrites an earlier message, and the label is not
                    // cleared when a window succeeds.
                    lblError.Text = ex.Message;
                }
            }
        }
    }
}
