/*
 * Checks that logging in through the Login dialog and then opening MainForm gives the expected
 * title, a disabled work area and a log line, and that Limited levels switch controls on or off.
 * Each test runs inside OnUiThread. In the first test, StartStandIns runs before the dialog's
 * fields are filled and its button is clicked.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static KeyWord.Tests.Helpers;

namespace KeyWord.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoggingInAgainstTheStandInGivesLevelZeroAndItsLimits()
        {
            OnUiThread(() =>
            {
                StartStandIns();
                WhenShown<Login>(login =>
                {
                    Get<TextBox>(login, "txtUserName").Text = "alice";
                    Get<TextBox>(login, "txtPassword").Text = "secret";
                    Get<Button>(login, "btnLogin").PerformClick();
                });

                // MainForm is built after the login, and its title must carry the user name typed
                // into the dialog.
                MainForm form = new MainForm();
                form.Show();

                Assert.Equal("KeyWord|用户:alice|获得授权:未授权|提示:该用户未获得授权", form.Text);
                Assert.False(Get<SplitContainer>(form, "splitContainer1").Enabled);
                // The log file beside the program must end with alice's login line; Trim drops any
                // trailing newline first.
                Assert.EndsWith("ID:alice，Login success", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KeyWord.log")).Trim());
                form.Dispose();
            });
        }

        [Fact]
        public void InnitLimitGrantsWhatTheLevelAllows()
        {
            OnUiThread(() =>
            {
                // Level 2 enables the split container but locks auto naming and CSV output, and
                // fixes the word count at 20.
                MainForm standard = Limited(2);
                Assert.True(Get<SplitContainer>(standard, "splitContainer1").Enabled);
                Assert.False(Get<CheckBox>(standard, "chkAutoName").Enabled);
                Assert.False(Get<RadioButton>(standard, "radioCsv").Enabled);
                Assert.True(Get<RadioButton>(standard, "radioSetWordCout").Checked);
                Assert.Equal("20", Get<ComboBox>(standard, "cmbWordCount").Text);
                Assert.False(Get<ComboBox>(standard, "cmbWordCount").Enabled);

                // Level 3 also unlocks auto naming and CSV, while the word count stays locked.
                MainForm full = Limited(3);
                Assert.True(Get<CheckBox>(full, "chkAutoName").Enabled);
                Assert.True(Get<RadioButton>(full, "radioCsv").Enabled);
                Assert.False(Get<ComboBox>(full, "cmbWordCount").Enabled);

                // Level 9 leaves the work area disabled, as level zero does after login.
                Assert.False(Get<SplitContainer>(Limited(9), "splitContainer1").Enabled);
            });
        }
    }
}
