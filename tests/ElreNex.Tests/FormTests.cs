using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ElreNex.Tests
{
    public class FormTests : IDisposable
    {
        const string Cod5Key = "Software\\Wow6432Node\\Activision\\Call of Duty WAW";
        const string Prefabs = "map_source/_prefabs/PELVETO Modtools Patch Prefabs";
        readonly Server server = new Server().AsProxy();

        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "elrenex-folder-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        static void Cod5InstallPath(string path)
        {
            Registry.LocalMachine.DeleteSubKeyTree(Cod5Key, false);
            if (path != null)
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Cod5Key))
                {
                    key.SetValue("InstallPath", path);
                }
            }
        }

        static MenuItem Patch(Form1 form)
        {
            return Join.Get<MenuItem>(form, "menuItem11");
        }

        public void Dispose()
        {
            Cod5InstallPath(null);
            server.Dispose();
        }

        // J2: the first start finds the root (COD5's install path, else the folder dialog) and stores it
        [Fact]
        public void The_first_start_stores_the_root_folder_and_the_next_start_uses_it()
        {
            string chosen = NewFolder();
            Join.Settings();
            Cod5InstallPath(null);
            using (Answers dialogs = new Answers(form =>
            {
                FolderBrowserDialog dialog = (FolderBrowserDialog)form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, chosen);
                form.DialogResult = DialogResult.OK;
            }))
            using (Join.Open())
            {
                Assert.Equal(new[] { "Please select your COD5 root directory." }, dialogs.Said);
            }
            Assert.Equal(chosen, Join.Setting("InstallPath"));
            Assert.Equal("advanced", Join.Setting("AppMode"));
            Assert.Equal("shown", Join.Setting("ModeShown"));

            Directory.CreateDirectory(Path.Combine(chosen, Prefabs));
            using (Answers dialogs = new Answers())
            using (Form1 form = Join.Open())
            {
                Assert.Empty(dialogs.Said);
                Assert.False(Join.Get<NotifyIcon>(form, "notifyIcon1").Visible);
                Assert.Equal("PELVETO Modtools Patch Installed", Patch(form).Text);
                Assert.False(Patch(form).Enabled);
            }

            string cod5 = NewFolder();
            Join.Settings("PatchInstalled", "disabled");
            Cod5InstallPath(cod5);
            using (Form1 form = Join.Open())
            {
                Assert.Equal(cod5, Join.Setting("InstallPath"));
                Assert.False(Patch(form).Checked);
            }
        }

        // J5: the tip balloon's click animates to the simple layout, Generate Map inside it; Options > Advanced Mode goes back
        [Fact]
        public void The_simple_mode_tip_and_the_options_menu_switch_between_the_layouts()
        {
            Join.NewRoot();
            Join.Settings("InstallPath", Join.Setting("InstallPath"));
            using (Form1 form = Join.Open())
            {
                NotifyIcon icon = Join.Get<NotifyIcon>(form, "notifyIcon1");
                Assert.True(icon.Visible);
                Join.Call(icon, "OnBalloonTipClicked", EventArgs.Empty);
                Join.WaitFor(() => Join.Setting("AppMode") == "simple");
                Assert.Equal(274, form.Width);
                Assert.Equal(300, form.Height);
                Button generate = Join.Get<Button>(form, "generateBtn");
                Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(generate.RectangleToScreen(generate.ClientRectangle))));

                MenuItem mode = Join.Get<MenuItem>(form, "menuItem9");
                Assert.True(mode.Enabled);
                mode.PerformClick();
                Join.WaitFor(() => Join.Setting("AppMode") == "advanced");
                Assert.Equal(530, form.Width);
                Assert.Equal(550, form.Height);
                Assert.Equal("Simplistic Mode", mode.Text);
                Join.WaitFor(() => !icon.Visible, 13000); //the second tip closes, and the icon with it
                Assert.False(icon.Visible);
            }
        }

        // J6 and J7: Options > Select Root Directory, then the patch option it leaves enabled
        [Fact]
        public void A_new_root_is_stored_and_sets_the_patch_option()
        {
            string first = Join.NewRoot(), chosen = NewFolder(), cod5 = NewFolder();
            Directory.CreateDirectory(Path.Combine(cod5, Prefabs));
            Cod5InstallPath(cod5);
            using (Form1 form = Join.Open())
            {
                Func<string, Action<Form>> choose = path => dialog =>
                {
                    Assert.Equal(first, Join.Get<TextBox>(dialog, "textBox1").Text);
                    Join.Get<TextBox>(dialog, "textBox1").Text = Path.Combine(first, "missing");
                    Answers.Press("OK")(dialog);
                    Join.Get<TextBox>(dialog, "textBox1").Text = path;
                    Answers.Press("OK")(dialog);
                };
                using (Answers dialogs = new Answers(choose(chosen), Answers.Press("OK")))
                {
                    Join.Click(form, "menuItem3");
                    Assert.Equal(new[] { "COD5 Root Directory:", "The folder \"" + Path.Combine(first, "missing") + "\" doesn't exist." }, dialogs.Said);
                }
                Assert.Equal(chosen, Join.Setting("InstallPath"));
                Assert.True(Patch(form).Enabled && Patch(form).Checked);
                Assert.Equal("Auto-Install PELVETO Patch", Patch(form).Text);

                using (new Answers(Answers.Press("No"), Answers.Press("Yes")))
                {
                    Join.Click(form, "menuItem11");
                    Assert.True(Patch(form).Checked);
                    Join.Click(form, "menuItem11");
                    Assert.False(Patch(form).Checked);
                    Assert.Equal("disabled", Join.Setting("PatchInstalled"));
                    Join.Click(form, "menuItem11");
                    Assert.True(Patch(form).Checked);
                    Assert.Equal("", Join.Setting("PatchInstalled"));
                }

                using (new Answers(Answers.Press("Cancel")))
                {
                    Join.Click(form, "menuItem3");
                }
                Assert.Equal(chosen, Join.Setting("InstallPath"));

                first = chosen;
                using (new Answers(dialog => { Answers.Press("Use COD5 Install Path")(dialog); Answers.Press("OK")(dialog); }))
                {
                    Join.Click(form, "menuItem3");
                }
                Assert.Equal(cod5, Join.Setting("InstallPath"));
                Assert.Equal("installed", Join.Setting("PatchInstalled"));
                Assert.False(Patch(form).Enabled);
                Assert.Equal("PELVETO Modtools Patch Installed", Patch(form).Text);
            }
        }

        // J14: the name fields' example text, and File > Exit
        [Fact]
        public void Example_text_clears_on_enter_and_returns_on_leave_and_exit_closes()
        {
            Join.NewRoot();
            using (Form1 form = Join.Open())
            {
                foreach (string[] field in new[] { new[] { "mapNameTxt", "ugxm_example" }, new[] { "displayNameTxt", "Example Map" } })
                {
                    TextBox box = Join.Get<TextBox>(form, field[0]);
                    box.Text = field[1];
                    Join.Call(box, "OnEnter", EventArgs.Empty);
                    Assert.Equal("", box.Text);
                    Join.Call(box, "OnLeave", EventArgs.Empty);
                    Assert.Equal(field[1], box.Text);
                    box.Text = "mine";
                    Join.Call(box, "OnEnter", EventArgs.Empty);
                    Join.Call(box, "OnLeave", EventArgs.Empty);
                    Assert.Equal("mine", box.Text);
                }
                Join.Click(form, "menuItem4");
                Assert.True(form.IsDisposed);
            }
        }
    }
}
