/*
 * Checks the password box, the Help, purchase, registration and Quit menu items, each starting
 * from a trial count of 10. Menu items are clicked through PerformClick and their dialog answers
 * are collected as in the file tests. The mouse and double-click behaviour of the password box is
 * driven by invoking the protected event methods directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace c_d.Tests
{
    public class MenuTests : Ui
    {
        public MenuTests()
        {
            WriteTrial(10);
        }

        /// <summary>
        /// Calls the named protected On... method of Control through reflection, so the form's
        /// handlers run as if the event had happened, without real input.
        /// </summary>
        static void Raise(Control control, string handler)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void PasswordShowsUnderTheMouseIsMaskedAfterAndClearedByDoubleClick()
        {
            using (var form = Open())
            {
                form.TextBox1.Text = "123";
                Raise(form.TextBox1, "OnMouseHover");
                // A PasswordChar of '\0' shows the text plainly while the mouse is over the box,
                // and leaving masks it with X again.
                Assert.Equal('\0', form.TextBox1.PasswordChar);
                Raise(form.TextBox1, "OnMouseLeave");
                Assert.Equal('X', form.TextBox1.PasswordChar);
                Raise(form.TextBox1, "OnDoubleClick");
                Assert.Equal("", form.TextBox1.Text);
            }
        }

        [Fact]
        public void HelpShowsTheExplanationAndAbout()
        {
            using (var form = Open())
            {
                Assert.StartsWith("Explanation: ", Answer(form.MenuItem7.PerformClick, "OK").Single());
                Assert.Contains("Copyright(c) 2010", Answer(form.MenuItem8.PerformClick, "OK").Single());
            }
        }

        [Fact]
        public void PurchaseOpensTheDialogWithItsImageAndLinks()
        {
            using (var form = Open())
            {
                form.MenuItem9.PerformClick();
                using (var purchase = Application.OpenForms.OfType<Form2>().Single())
                {
                    Assert.True(purchase.Visible);
                    Assert.Equal(new System.Drawing.Size(238, 32), purchase.PictureBox1.Image.Size);
                    Assert.All(new[] { purchase.LinkLabel1, purchase.LinkLabel4, purchase.LinkLabel5, purchase.LinkLabel6 }, link => Assert.True(link.Visible));
                }
            }
        }

        [Fact]
        public void RegistrationShowsTheSerialAndRefusesAWrongOrEmptyCode()
        {
            using (var form = Open())
            {
                var trial = File.ReadAllBytes(TrialPath);
                // Reads the serial from the trial file: byte 1686 gives its digit count and the
                // digits follow from 1687. The dialog shows them reversed, each byte written as
                // its number, so stored 1, 2, 3 reads "321".
                var serial = string.Concat(trial.Skip(1687).Take(trial[1686]).Reverse());
                var refused = "Warning!: Your registration code is invalid or doesn't match your serial number!";
                // The code "000" and an empty code are both refused. The title stays Unregistered,
                // MenuItem14 stays disabled and the trial file is left byte for byte as it was.
                var said = Answer(form.MenuItem12.PerformClick, "000", "OK");
                Assert.StartsWith("Registration dialog box: Your serial number is: " + serial + "\n", said[0]);
                Assert.Equal(refused, said[1]);
                Assert.Equal(refused, Answer(form.MenuItem12.PerformClick, "", "OK")[1]);
                Assert.EndsWith("(Unregistered)", form.Text);
                Assert.False(form.MenuItem14.Enabled);
                Assert.Equal(trial, File.ReadAllBytes(TrialPath));
            }
        }

        [Fact]
        public void QuitEndsTheProgram()
        {
            // Runs the program by itself on a fresh trial and waits for a window whose title ends
            // in (Unregistered). It then clicks two points in it half a second apart to reach
            // Quit, and byte 1685 of the trial file must afterwards be 9, one use counted.
            Assert.Equal(9, RunAlone(FreshTrial, @"\(Unregistered\)$", "mousemove --window %1 20 10 click 1 sleep 0.5 mousemove --window %1 40 73 click 1")[1685]);
        }
    }
}
