using System.Windows.Forms;
using Xunit;

namespace GARVIREL.Tests
{
    public class ScaleTests
    {
        [Fact]
        public void ConnectsWhenPluggedInAndBlanksWhenUnplugged()
        {
            using (FormRun run = new FormRun())
            {
                Assert.Equal("Scale not connected", run.Status);
                Assert.Equal("0.000", run.Weight);
                run.Scale("1234");
                Assert.True(FormRun.WaitFor(() => run.Status == "Scale connected" && run.Weight == "2.72"));
                run.Unplug();
                Assert.True(FormRun.WaitFor(() => run.Status == "Scale not connected"));
                Assert.Equal("0.000", run.Weight);
                Assert.False(run.Visible("pictDigit1P"));
            }
        }

        [Fact]
        public void WeightFollowsTheScale()
        {
            using (FormRun run = new FormRun("1234"))
            {
                Assert.True(FormRun.WaitFor(() => run.Weight == "2.72" && run.Visible("pictLB") && run.Visible("pictDigit1P")));
                run.Scale("2000");
                Assert.True(FormRun.WaitFor(() => run.Weight == "4.409"));
            }
        }

        [Fact]
        public void OnOffTurnsTheScaleOffAndOn()
        {
            using (FormRun run = new FormRun("1234"))
            {
                Assert.True(FormRun.WaitFor(() => run.Weight == "2.72"));
                run.Click("btnONOFF");
                Assert.Equal(0, FormRun.ScaleStatus());
                FormRun.Run(1000);
                Assert.False(run.Visible("pictDigit1P"));
                run.Scale("2000");
                run.Click("btnONOFF");
                Assert.True(FormRun.WaitFor(() => run.Weight == "4.409" && run.Visible("pictDigit1P")));
                Assert.Equal(7, FormRun.ScaleStatus());

                // Pressed while the form still takes a replugged scale for unplugged: the scale is on, so reading goes on.
                run.Unplug();
                Assert.True(FormRun.WaitFor(() => run.Status == "Scale not connected"));
                run.Scale("1234");
                run.Click("btnONOFF");
                Assert.True(FormRun.WaitFor(() => run.Status == "Scale connected" && run.Weight == "2.72"));
            }
        }

        [Fact]
        public void HoldKeepsTheReadingUntilReleased()
        {
            using (FormRun run = new FormRun("1234"))
            {
                Assert.True(FormRun.WaitFor(() => run.Weight == "2.72"));
                run.Click("btnHold");
                Assert.True(run.Visible("pictLock"));
                run.Scale("2000");
                FormRun.Run(1500);
                Assert.Equal("2.72", run.Weight);
                run.Click("btnHold");
                Assert.True(FormRun.WaitFor(() => run.Weight == "4.409"));
            }
        }

        [Fact]
        public void TareZeroesTheScale()
        {
            using (FormRun run = new FormRun("500"))
            {
                Assert.True(FormRun.WaitFor(() => run.Weight == "1.102"));
                try
                {
                    run.Click("btnTare");
                    Assert.True(FormRun.WaitFor(() => run.Weight == "0.000"));
                    run.Scale("800");
                    Assert.True(FormRun.WaitFor(() => run.Weight == "0.661"));
                }
                finally
                {
                    run.Scale("0");
                    run.Click("btnTare");
                }
            }
        }

        [Fact]
        public void UnitButtonsSetTheScalesUnit()
        {
            using (FormRun run = new FormRun("1234"))
            {
                Assert.True(FormRun.WaitFor(() => run.Weight == "2.72"));
                run.Unit("rdoGm");
                Assert.Equal(1, FormRun.ScaleStatus());
                Assert.True(FormRun.WaitFor(() => run.Weight == "1.234" && run.Visible("pictGM")));
                run.Unit("rdoOZ");
                Assert.Equal(2, FormRun.ScaleStatus());
                Assert.True(FormRun.WaitFor(() => run.Weight == "2.72" && run.Visible("pictOZ") && !run.Visible("pictGM")));
                run.Unit("rdoLBOZDec");
                Assert.Equal(3, FormRun.ScaleStatus());
                Assert.True(FormRun.WaitFor(() => run.Visible("pictLB") && run.Visible("pictDot1P")));
            }
        }

        [Fact]
        public void TenGramModelsAndThePP330NReadRight()
        {
            using (FormRun run = new FormRun("1234 PS-75USB"))
            {
                run.Control<ComboBox>("comboBoxModel").SelectedItem = "PS-75USB";
                Assert.True(FormRun.WaitFor(() => run.Weight == "2.7"));
                run.Scale("1234 PP-330N");
                run.Control<ComboBox>("comboBoxModel").SelectedItem = "PP-330N";
                run.Unit("rdoKg");
                Assert.True(FormRun.WaitFor(() => run.Weight == "1.2"));
            }
        }

        [Fact]
        public void AScalePluggedInAfterThePP330NReadsRight()
        {
            using (FormRun run = new FormRun("1234 PP-330N"))
            {
                run.Control<ComboBox>("comboBoxModel").SelectedItem = "PP-330N";
                run.Unit("rdoKg");
                Assert.True(FormRun.WaitFor(() => run.Weight == "1.2"));
                run.Unplug();
                Assert.True(FormRun.WaitFor(() => run.Status == "Scale not connected"));
                run.Scale("1234");
                run.Control<ComboBox>("comboBoxModel").SelectedItem = "PS-10USB";
                Assert.True(FormRun.WaitFor(() => run.Weight == "2.72"));
            }
        }

        [Fact]
        public void OverCapacityShowsTheOverloadDisplay()
        {
            using (FormRun run = new FormRun("1234"))
            {
                Assert.True(FormRun.WaitFor(() => run.Weight == "2.72"));
                run.Scale("12000");
                Assert.True(FormRun.WaitFor(() => run.Visible("pictDigit1000P") && run.Visible("pictDigit1P") && run.Weight == "0.000"));
                Assert.False(run.Visible("pictLB"));
                Assert.False(run.Visible("pictColon"));
            }
        }

        [Fact]
        public void RoundToIntegerRoundsTheWeightUp()
        {
            using (FormRun run = new FormRun("1234"))
            {
                run.Option("tsmiRoundToInteger").PerformClick();
                Assert.True(FormRun.WaitFor(() => run.Weight == "3"));
            }
        }

        [Fact]
        public void SendWeightToClipboard()
        {
            using (FormRun run = new FormRun("1234"))
            {
                run.Option("tsmiSendWToClipboard").PerformClick();
                Assert.True(FormRun.WaitFor(() => Clipboard.GetText() == "2.72"));
            }
        }

        [Fact]
        public void ClosingTurnsTheScaleOff()
        {
            using (FormRun run = new FormRun("1234"))
            {
                Assert.True(FormRun.WaitFor(() => run.Status == "Scale connected"));
                run.Form.Close();
                Assert.Equal(0, FormRun.ScaleStatus());
            }
        }
    }
}
