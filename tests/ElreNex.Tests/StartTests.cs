/*
 * Checks that the zip library is loaded from the exe's embedded resource and that the main window
 * opens with its title, icon and background image.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElreNex.Tests
{
    public class StartTests
    {
        // J1: Ionic.Zip comes from the exe's own resource, and the main window opens with its resources
        [Fact]
        public void Ionic_zip_is_served_from_the_exe_and_the_main_window_opens()
        {
            // No zip dll sits beside the exe, so the type below can only arrive through the
            // AssemblyResolve handler.
            Assert.DoesNotContain(Directory.GetFiles(Join.ProgramFolder, "*.dll"), f => f.Contains("Zip"));
            Join.NewRoot();
            using (Form1 form = Join.Open())
            {
                Type zipFile = Type.GetType("Ionic.Zip.ZipFile, DotNetZip");
                Assert.NotNull(zipFile);
                // EmbeddedAssembly.Get returns the loaded assembly for a known full name and null
                // for an unknown one.
                Assert.Same(zipFile.Assembly, EmbeddedAssembly.Get(zipFile.Assembly.FullName));
                Assert.Equal("", zipFile.Assembly.Location); //loaded from the resource's bytes
                Assert.Null(EmbeddedAssembly.Get("Other, Version=1.0.0.0"));

                Assert.Equal("PELVETO Mod Helper v0.0.2.4", form.Text);
                Assert.NotNull(form.Icon);
                Assert.NotNull(Join.Get<Panel>(form, "panel1").BackgroundImage);
                Assert.True(form.Visible);
            }
        }
    }
}
