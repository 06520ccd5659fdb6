/*
 * Exercises Form2's password change through its three text boxes and Button1. Each test starts
 * from a saved password of root, set in the constructor. The helpers fill the boxes, click Change
 * while a timer closes the message box, and read the result back from a new MySettings.
 */
using System.Windows.Forms;
using DoubleTool.My;
using Xunit;

namespace DoubleTool.Tests
{
    public class DoubleToolTests
    {
        public DoubleToolTests()
        {
            // Reset() alone does not rewrite a saved user.config under Mono.
            MySettingsProperty.Settings.password = "root";
            MySettingsProperty.Settings.Save();
        }

        // Clicks Change and closes the modal message box that the click opens.
        private static void ClickChange(Form2 form)
        {
            // The click opens a modal box and blocks, but this timer's Tick still fires inside
            // that box's message loop, which is how the box gets closed.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    // Any open form other than Form2 is taken to be the message box.
                    if (!(open is Form2))
                    {
                        timer.Stop();
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            form.Button1.PerformClick();
            timer.Dispose();
        }

        private static string ChangePassword(string current, string newPassword, string third)
        {
            using (var form = new Form2())
            {
                form.Show();
                form.TextBox1.Text = current;
                form.TextBox2.Text = newPassword;
                form.TextBox3.Text = third;
                ClickChange(form);
            }
            // Reads the stored password from a new MySettings instance rather than from the form.
            return new MySettings().password;
        }

        [Fact]
        public void StartCreatesForm2AsMainForm()
        {
            Form main = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                // Closing the main form ends Run, because the application shuts down after its
                // main form closes.
                main = MyProject.Application.OpenForms[0];
                main.Close();
            };
            timer.Start();
            MyProject.Application.Run(new string[0]);
            Assert.IsType<Form2>(main);
        }

        [Fact]
        public void ChangeStoresNewPasswordOnlyWithCurrentOneAndMatchingConfirmation()
        {
            Assert.Equal("root", ChangePassword("wrong", "x", "x"));
            Assert.Equal("root", ChangePassword("root", "x", "y"));
            Assert.Equal("root", ChangePassword("root", "", ""));
            Assert.Equal("secret", ChangePassword("root", "secret", "secret"));
            // With secret now stored, the current password root no longer matches, so the value
            // stays secret.
            Assert.Equal("secret", ChangePassword("root", "x", "x"));
        }

        [Fact]
        public void EmptyingCurrentPasswordLeavesItEmpty()
        {
            using (var form = new Form2())
            {
                form.TextBox1.Text = "abc";
                form.TextBox1.Text = "";
                Assert.Equal("", form.TextBox1.Text);
            }
        }
    }
}
