using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace GARVIREL.Tests
{
    public class WebPageTests
    {
        [Theory]
        [InlineData("tsmiSendWToFedex", "fedex.html", "totalPackageWeight")]
        [InlineData("tsmiSendWToUPS", "ups.html", "shipmentWeight")]
        public void WeightGoesIntoTheCarriersPage(string option, string file, string field)
        {
            // 1234 g is 2.72 lb to two places.
            AssertFilled(option, file, "<input name=\"" + field + "\" value=\"\">", field, "2.72");
        }

        /// <summary>
        /// 1234 g is 2.72 lb, which is 2 lb and 11.5 oz, rounded up to 12 oz (2.75 lb), or 43.5 oz
        /// in total, rounded up to 44.
        /// </summary>
        [Theory]
        [InlineData("<input name=\"shippingWeightInPounds\" value=\"\"><input name=\"shippingWeightInOunces\" value=\"\">",
            "shippingWeightInPounds", "2", "shippingWeightInOunces", "12")]
        [InlineData("<input name=\"ctl00$ContentPlaceHolder1$ctl02$TextBoxWeight\" value=\"\">",
            "ctl00$ContentPlaceHolder1$ctl02$TextBoxWeight", "44")]
        [InlineData("<input name=\"ctl00$ContentPlaceHolder1$ctl05$TextBoxWeight\" value=\"\"><input name=\"ctl00$ContentPlaceHolder1$ctl05$TextBoxWeight_2\" value=\"\">",
            "ctl00$ContentPlaceHolder1$ctl05$TextBoxWeight", "2", "ctl00$ContentPlaceHolder1$ctl05$TextBoxWeight_2", "12")]
        [InlineData("<input name=\"ctl00$ContentPlaceHolder1$ctl02$TextBoxWeight\" value=\"\">" +
            "<input type=\"radio\" name=\"ctl00$ContentPlaceHolder1$ctl02$SinglePieceWeight0\" value=\"ctl01\">" +
            "<input type=\"radio\" name=\"ctl00$ContentPlaceHolder1$ctl02$SinglePieceWeight0\" value=\"ctl02\" checked>" +
            "<input name=\"ctl00$ContentPlaceHolder1$ctl05$TextBoxWeight\" value=\"\">" +
            "<input type=\"radio\" name=\"ctl00$ContentPlaceHolder1$ctl05$SinglePieceWeight1\" value=\"ctl01\" checked>" +
            "<input type=\"radio\" name=\"ctl00$ContentPlaceHolder1$ctl05$SinglePieceWeight1\" value=\"ctl02\">",
            "ctl00$ContentPlaceHolder1$ctl02$TextBoxWeight", "2.75", "ctl00$ContentPlaceHolder1$ctl05$TextBoxWeight", "44")]
        public void UspsPageGetsPoundsAndRoundedUpOunces(string inputs, params string[] fieldsAndValues)
        {
            AssertFilled("tsmiSendWToUSPS", "usps.html", inputs, fieldsAndValues);
        }

        /// <summary>With 1234 g on the scale and the option checked, each field of the page gets its value.</summary>
        static void AssertFilled(string option, string file, string inputs, params string[] fieldsAndValues)
        {
            using (FormRun run = new FormRun("1234"))
            {
                string page = Path.Combine(run.Folder, file);
                File.WriteAllText(page, "<html><body><form>" + inputs + "</form></body></html>");
                Environment.SetEnvironmentVariable("GARVIREL_IE_PAGES", page);
                run.Option(option).PerformClick();
                // The arguments are name/value pairs, so an odd count throws at i + 1.
                for (int i = 0; i < fieldsAndValues.Length; i += 2)
                {
                    // Regex.Escape is needed because the field names hold '$', which would
                    // otherwise act as an end-of-line anchor. Only 'name="…" value="…"' in that
                    // order and spacing matches.
                    Regex value = new Regex("name=\"" + Regex.Escape(fieldsAndValues[i]) + "\" value=\"([^\"]*)\"");
                    // The click's result is polled from the file rather than read once. The
                    // message re-reads the page to show what the field held when the wait gave up.
                    Assert.True(FormRun.WaitFor(() => value.Match(File.ReadAllText(page)).Groups[1].Value == fieldsAndValues[i + 1]),
                        fieldsAndValues[i] + " holds '" + value.Match(File.ReadAllText(page)).Groups[1].Value + "'");
                }
            }
        }
    }
}
