using System;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using Xunit;

namespace H6.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void EQChRdo_click_checks_one_unchecks_siblings_and_raises_CheckedChanged_once()
        {
            Ui.Run(() =>
            {
                using (Panel parent = new Panel())
                {
                    EQLeftChRdo left = new EQLeftChRdo();
                    EQRightChRdo right = new EQRightChRdo();
                    EQLeftRightChRdo both = new EQLeftRightChRdo();
                    parent.Controls.Add(left);
                    parent.Controls.Add(right);
                    parent.Controls.Add(both);
                    int leftRaised = 0, rightRaised = 0, bothRaised = 0;
                    left.CheckedChanged += (s, e) => leftRaised++;
                    right.CheckedChanged += (s, e) => rightRaised++;
                    both.CheckedChanged += (s, e) => bothRaised++;

                    left.Checked = true;
                    right.PerformClick();
                    right.PerformClick();

                    Assert.True(right.Checked);
                    Assert.False(left.Checked);
                    Assert.False(both.Checked);
                    Assert.Equal(new[] { 0, 1, 0 }, new[] { leftRaised, rightRaised, bothRaised });
                }
            });
        }

        [Fact]
        public void MuteCheckBox_isMute_from_code_is_silent_and_a_click_toggles_and_raises()
        {
            Ui.Run(() =>
            {
                using (MuteCheckBox mute = new MuteCheckBox())
                {
                    int raised = 0;
                    mute.RegisterCheckedChangedHandler((s, e) => raised++);

                    mute.isMute = true;
                    Assert.True(mute.Checked);
                    Assert.Equal(0, raised);

                    mute.PerformClick();
                    Assert.False(mute.isMute);
                    Assert.Equal(1, raised);
                }
            });
        }
    }
}
