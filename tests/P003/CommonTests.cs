/*
 * Checks the shared helpers: Indian-style number formatting and rounding, day/month/year dates and
 * their text-box validation, creation of the working folders, the message dialog, and the grid's
 * key handling. Calls that open a modal dialog are handled from a WinForms Timer, whose Tick runs
 * on the UI thread inside the dialog's message loop. In the message-dialog test the Tick reads the
 * form's controls and clicks them. CloseDialogsWhile simply closes whatever form is open. Get
 * reads a form's private control fields by reflection, which lets a test reach controls the form
 * does not expose.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using cyraVel.Common0708;
using Xunit;
using Constants = cyraVel.Common0708.Constants;

namespace Enterprise.Tests.P003
{
    /// <summary>
    /// The common jobs of cyraVel.Common0708; its files lie in Constants.PathAppHome.
    /// </summary>
    public class CommonTests
    {
        [Fact]
        public void IndianMoneyFormatAndRounding()
        {
            // Digits group as three at the right and then in pairs: 12345678 gives 1,23,45,678.
            Assert.Equal("1,23,45,678", FormatHelper.Num2Pic(12345678, 2));
            // Text input works too, and .5 is padded to two decimals, giving .50.
            Assert.Equal("12,34,56,789.50", FormatHelper.Num2Pic("123456789.5", 2, 2));
            Assert.Equal("(1,23,45,678)", FormatHelper.Num2Pic(-12345678, 2, eNegativeStyle.Bracket));
            // Empty text counts as zero and is shown in the Nil style.
            Assert.Equal("- NIL -", FormatHelper.Num2Pic("", 2, eZeroStyle.Nil));
            Assert.Equal("12,345", FormatHelper.inIndianKrncy(12345, 1));
            // 2.345 rounds up to 2.35, and -2.346 rounds to -2.35.
            Assert.Equal(2.35, FormatHelper.Rounding(2.345, 2));
            Assert.Equal(-2.35, FormatHelper.Rounding(-2.346, 2));
        }

        [Fact]
        public void DatesAreDayMonthYearWhateverTheCulture()
        {
            DateTime lDate = new DateTime(2007, 3, 5);
            // Day first, with two-digit day and month, whatever the thread's culture.
            Assert.Equal("05/03/2007", UtilsDate.DateToString(lDate));
            Assert.Equal(lDate, UtilsDate.StringToDate("05/03/2007"));
            // The display pattern text parses to DateBad, and DateBad formats back to that same
            // pattern text.
            Assert.Equal(UtilsDate.DateBad, UtilsDate.StringToDate(UtilsDate.DateFormatUI_ddmmyyyy));
            Assert.Equal(UtilsDate.DateFormatUI_ddmmyyyy, UtilsDate.DateToString(UtilsDate.DateBad));

            TextBox lBox = new TextBox();
            lBox.Text = "25/3/2007";
            System.ComponentModel.CancelEventArgs lArgs = new System.ComponentModel.CancelEventArgs();
            // A valid date with a one-digit month is rewritten with the month padded, and the
            // event is not cancelled.
            UtilsDate.ValidatingDate(lBox, lArgs);
            Assert.Equal("25/03/2007", lBox.Text);
            Assert.False(lArgs.Cancel);
            lBox.Text = "31/02/2007";
            // An impossible date is validated under CloseDialogsWhile, so any dialog it opens is
            // closed and the call returns.
            CloseDialogsWhile(delegate { UtilsDate.ValidatingDate(lBox, lArgs); });
            Assert.True(lArgs.Cancel);
        }

        [Fact]
        public void CreatePathsEmptiesTheTempFolder()
        {
            Directory.CreateDirectory(Constants.PathRepoTemp);
            // A stray file that CreatePaths has to remove from the temp folder.
            File.WriteAllText(Path.Combine(Constants.PathRepoTemp, "old.txt"), "x");
            CommonLib.CreatePaths();
            foreach (string lPath in new string[] { Constants.PathRepoCommon, Constants.PathRepoTemp, Constants.PathBackup, Constants.PathRepoXml })
                Assert.True(Directory.Exists(lPath), lPath);
            Assert.Empty(Directory.GetFiles(Constants.PathRepoTemp));
        }

        [Fact]
        public void MessageFormShowsMessageAndDetails()
        {
            string lMessage = null, lDetails = null;
            int lHeight = 0, lDetailsHeight = 0;
            Exception lEmailError = null;
            // The Tick fires inside MessageForm.Show's modal loop, where the newest open form is
            // the message form.
            Timer lTimer = new Timer();
            lTimer.Interval = 300;
            lTimer.Tick += delegate
            {
                // Stopping the timer first makes the handler run only once.
                lTimer.Stop();
                Form lForm = Application.OpenForms[Application.OpenForms.Count - 1];
                lMessage = Get<Label>(lForm, "lblMessage").Text;
                lDetails = Get<TextBox>(lForm, "tbDetails").Text;
                lHeight = lForm.ClientSize.Height;
                // Opening the details part makes the form taller, which is compared below.
                Get<Button>(lForm, "btnDetails").PerformClick();
                lDetailsHeight = lForm.ClientSize.Height;
                // The e-mail click's exception is kept so its type can be checked after the dialog
                // has closed.
                try { Get<Button>(lForm, "btnEmail").PerformClick(); }
                catch (Exception lExc) { lEmailError = lExc; }
                // OK closes the dialog, which lets Show return to the test.
                Get<Button>(lForm, "btnOk").PerformClick();
            };
            lTimer.Start();
            MessageForm.Show("Saved\r\nnothing", "P003", MessageFormButtons.OkEMailDetails, "line 1\nline 2");
            lTimer.Dispose();
            Assert.Equal("Saved\r\nnothing", lMessage);
            // A bare \n in the details comes back as \r\n in the text box.
            Assert.Equal("line 1\r\nline 2", lDetails);
            Assert.True(lDetailsHeight > lHeight);
            // Simple MAPI is Windows' own library: without it the e-mail send fails
            Assert.IsType<DllNotFoundException>(lEmailError);
        }

        private class Grid : CtxDataGridView
        {
            /// <summary>
            /// Calls the protected key handler directly and reports whether it suppressed the key.
            /// </summary>
            public bool Swallows(Keys pKey) { KeyEventArgs lArgs = new KeyEventArgs(pKey); ProcessDataGridViewKey(lArgs); return lArgs.SuppressKeyPress; }
        }

        [Fact]
        public void GridSwallowsReturnButNotOtherKeys()
        {
            using (Grid lGrid = new Grid())
            {
                // Shift+Return is swallowed, while a plain letter passes through.
                Assert.True(lGrid.Swallows(Keys.Shift | Keys.Return));
                Assert.False(lGrid.Swallows(Keys.M));
            }
        }

        private static T Get<T>(Form pForm, string pName)
        {
            // Reads a non-public instance field by its exact name. With a wrong name, GetField
            // returns null and GetValue throws.
            return (T)pForm.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pForm);
        }

        private static void CloseDialogsWhile(MethodInvoker pAction)
        {
            Timer lTimer = new Timer();
            lTimer.Interval = 300;
            lTimer.Tick += delegate
            {
                // Closes one open form on each tick and keeps ticking until disposed, so later
                // dialogs are closed too.
                foreach (Form lOpen in Application.OpenForms) { lOpen.Close(); break; }
            };
            lTimer.Start();
            // finally disposes the timer even when the action throws, so the timer cannot close
            // forms in later tests.
            try { pAction(); }
            finally { lTimer.Dispose(); }
        }
    }
}
