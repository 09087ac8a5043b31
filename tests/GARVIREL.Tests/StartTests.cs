using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GARVIREL.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowOpensWithTheConfiguredModels()
        {
            using (FormRun run = new FormRun())
            {
                Assert.Equal("Postal Scale - PS-10USB", run.Form.Text);
                Assert.Equal(new[] { "PS-10USB", "PS-75USB", "PP-10", "PP-5", "PP-10USB", "PP-70N", "PP-5N", "PP-330N" },
                    run.Control<ComboBox>("comboBoxModel").Items.Cast<string>());
                Assert.Equal("Scale not connected", run.Status);
            }
        }

        [Fact]
        public void ModelChoiceSetsTitleAndUnits()
        {
            using (FormRun run = new FormRun("1234"))
            {
                run.Control<ComboBox>("comboBoxModel").SelectedItem = "PS-75USB";
                Assert.Equal("Postal Scale - PS-75USB", run.Form.Text);
                Assert.False(run.Control<RadioButton>("rdoGm").Enabled);
                Assert.True(run.Control<RadioButton>("rdoKg").Enabled);

                // A unit that the PP-330N disables gives way to KG.
                foreach (string unit in new[] { "rdoGm", "rdoLBOZDec" })
                {
                    run.Control<ComboBox>("comboBoxModel").SelectedItem = "PS-10USB";
                    run.Unit(unit);
                    run.Control<ComboBox>("comboBoxModel").SelectedItem = "PP-330N";
                    Assert.True(run.Control<RadioButton>("rdoKg").Checked, unit);
                }
            }
        }

        [Fact]
        public void ClosingSavesOptionsAndModelForTheNextStart()
        {
            using (FormRun run = new FormRun())
            {
                run.Control<ComboBox>("comboBoxModel").SelectedItem = "PP-70N";
                run.Option("tsmiAlwaysOnTop").PerformClick();
                run.Option("tsmiRoundToInteger").PerformClick();
                Assert.True(run.Form.TopMost);

                run.Restart();
                Assert.Equal("Postal Scale - PP-70N", run.Form.Text);
                Assert.True(run.Form.TopMost);
                Assert.True(run.Option("tsmiAlwaysOnTop").Checked);
                Assert.True(run.Option("tsmiRoundToInteger").Checked);
                Assert.False(run.Option("tsmiSendWToClipboard").Checked);
            }
        }
    }
}
