/*
 * Drives Form1's generate button end to end against a temporary install folder and a local
 * download server, checking which files land, what they hold and which dialogs appear in what
 * order. Each test instance gets its own root stored as the program's install path, a server set
 * as the web proxy, and an open Form1. Generate types the map name and clicks the button while an
 * Answers queue replies to each modal dialog in turn, then returns the dialog texts as they
 * appeared. Files and Read inspect the result relative to root.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace ElreNex.Tests
{
    public class GenerateTests : IDisposable
    {
        /// <summary>
        /// Exact dialog texts that Answers records; the tests compare whole sequences of them, so a
        /// change in wording fails every test that expects it.
        /// </summary>
        const string Installed = "Is PELVETO Mod Standalone v1.1 already installed? If this is your first time, the answer is no!";
        const string Created = "Map Successfully Created!";
        const string Failed = "Download Failed, would you like to retry?";
        /// <summary>
        /// Reusable replies that click the button with that caption; Answers.Press(text, true) is
        /// used where the apply-to-all box must be ticked too.
        /// </summary>
        static readonly Action<Form> Yes = Answers.Press("Yes"), No = Answers.Press("No"), OK = Answers.Press("OK"), Cancel = Answers.Press("Cancel");

        /// <summary>
        /// Field initializers run in declaration order: NewRoot writes the registry settings, the
        /// server becomes the proxy, and only then is Form1 opened with both in place.
        /// </summary>
        readonly string root = Join.NewRoot();
        readonly Server server = new Server().AsProxy();
        readonly Form1 form = Join.Open();

        public GenerateTests()
        {
            // Made in every test so raw/ui already exists when generation runs; the first test
            // expects a backup of it once the standalone setup runs.
            Directory.CreateDirectory(Path.Combine(root, "raw", "ui")); //the mod tools' own menu folder
        }

        T Field<T>(string name)
        {
            // Reaches a private control of the form by its field name through reflection.
            return Join.Get<T>(form, name);
        }

        string[] Generate(string map, params Action<Form>[] answers)
        {
            Field<TextBox>("mapNameTxt").Text = map;
            // The dialog texts are read right after the click, so every dialog must be answered
            // from the Answers timer while PerformClick is still running.
            using (Answers dialogs = new Answers(answers))
            {
                Field<Button>("generateBtn").PerformClick();
                // Copied before the Answers is disposed and its timer stops.
                return dialogs.Said.ToArray();
            }
        }

        string Read(string path)
        {
            return File.ReadAllText(Path.Combine(root, path));
        }

        string[] Files()
        {
            // Paths relative to root, sorted; the Substring drops root and the separator after it,
            // so <root>\a\b.txt becomes a\b.txt.
            return Directory.GetFiles(root, "*", SearchOption.AllDirectories).Select(f => f.Substring(root.Length + 1)).OrderBy(f => f).ToArray();
        }

        public void Dispose()
        {
            // The form goes first, then the server, which also resets the default proxy.
            form.Dispose();
            server.Dispose();
            // Removes the _resources folder beside the test binaries so the next test starts
            // without it.
            if (Directory.Exists(Path.Combine(Application.StartupPath, "_resources")))
            {
                Directory.Delete(Path.Combine(Application.StartupPath, "_resources"), true);
            }
        }

        // J10: packages downloaded and unpacked, every template placed with the map's names filled in
        [Fact]
        public void Generate_places_the_packages_and_every_template_for_the_map()
        {
            // No to the installed question runs the standalone setup; OK closes the success
            // message.
            Assert.Equal(new[] { Installed, Created }, Generate("testmap", No, OK));

            string[] expected =
            {
                "bin/Launcher/map_settings/testmap.cfg", "bin/Launcher/map_settings/testmap_patch.cfg",
                "map_source/_prefabs/PELVETO Modtools Patch Prefabs/developer_script.map",
                "map_source/testmap.map", "map_source/testmap_patch.map",
                "mods/testmap/clientscripts/createfx/testmap_fx.csc", "mods/testmap/clientscripts/testmap.csc", "mods/testmap/clientscripts/testmap_amb.csc",
                "mods/testmap/disableXboxController.cfg", "mods/testmap/fastcompile.iwd", "mods/testmap/localized_common.ff",
                "mods/testmap/maps/createart/testmap_art.gsc", "mods/testmap/maps/createfx/testmap_fx.gsc", "mods/testmap/maps/mapsTable.csv",
                "mods/testmap/maps/testmap.gsc", "mods/testmap/mod.arena", "mods/testmap/mod.csv", "mods/testmap/pelveto_mod.iwd",
                "mods/testmap/pelveto_userconfig.cfg", "mods/testmap/testmap.files", "mods/testmap/ugxm_guns.iwd",
                "raw/ui/main.menu", "raw/ui/testmap.menu", "zone_source/english/assetlist/testmap_ignore.csv",
                "zone_source/testmap.csv", "zone_source/testmap_patch.csv",
            };
            // Except leaves only the expected paths that are missing, so extra files don't fail
            // the test.
            Assert.Empty(expected.Except(Files()));
            // Answering No leaves backups of both menu folders.
            Assert.True(Directory.Exists(Path.Combine(root, "raw/ui - PELVETO Mod Helper Backup")));
            Assert.True(Directory.Exists(Path.Combine(root, "raw/ui_mp - PELVETO Mod Helper Backup")));
            // The .iwd files are zip archives and are skipped; every other generated file must no
            // longer contain SCRIPTPLACER.
            Assert.DoesNotContain(Files(), f => !f.EndsWith(".iwd") && Read(f).Contains("SCRIPTPLACER"));

            // The map name and the default display name Example Map end up in each template.
            Assert.Contains("set mapname \"testmap\"", Read("bin/Launcher/map_settings/testmap.cfg"));
            Assert.Equal("testmap,Example Map\r\n", Read("mods/testmap/maps/mapsTable.csv"));
            Assert.Contains("longname \"Example Map\"", Read("mods/testmap/mod.arena"));
            Assert.Contains("#define MAP_TITLE \"Example Map\"", Read("raw/ui/main.menu"));
            Assert.Contains("include,pelveto_mod_assets", Read("mods/testmap/mod.csv"));
            Assert.Contains("rawfile,vision/zombie_factory.vision", Read("zone_source/testmap.csv"));
            Assert.Contains("VisionSetNaked( \"zombie_factory\", 0 );", Read("mods/testmap/maps/createart/testmap_art.gsc"));
            Assert.Contains("#define MAP_TITLE \"Example Map\"", Read("raw/ui/testmap.menu"));
            Assert.Contains("#define DISABLE_CONSOLE 0", Read("raw/ui/testmap.menu"));
            Assert.Contains("maps\\createfx\\testmap_fx::main();", Read("mods/testmap/maps/testmap.gsc"));

            // Open has already run this, so it returns at once; it only guarantees the resolver is
            // registered before ZipFile is used.
            Join.Program();
            using (Ionic.Zip.ZipFile iwd = Ionic.Zip.ZipFile.Read(Path.Combine(root, "mods/testmap/pelveto_mod.iwd")))
            using (MemoryStream settings = new MemoryStream())
            {
                // The user settings script is written inside the mod's .iwd archive rather than
                // left as a loose file, which the check after this block confirms.
                iwd["maps/ugxm_user_settings.gsc"].Extract(settings);
                string text = System.Text.Encoding.UTF8.GetString(settings.ToArray());
                Assert.Contains("level.pelveto_vision = \"zombie_factory\";", text);
                Assert.Contains("level.pelveto_boss = false;", text);
            }
            Assert.False(File.Exists(Path.Combine(root, "mods/testmap/ugxm_user_settings.gsc")));
            // The button's caption is restored once generation ends.
            Assert.Equal("Generate", Field<Button>("generateBtn").Text);
        }

        [Fact]
        public void Already_installed_skips_the_standalone_setup_and_cancel_places_nothing()
        {
            // Cancel on the first question ends the run: no further dialog, nothing under mods,
            // and the button is enabled again.
            Assert.Equal(new[] { Installed }, Generate("cancelled", Cancel));
            Assert.False(Directory.Exists(Path.Combine(root, "mods")));
            Assert.True(Field<Button>("generateBtn").Enabled);

            // Yes skips the setup, so no backup folder appears, yet the packages and templates are
            // still placed.
            Assert.Equal(new[] { Installed, Created }, Generate("testmap", Yes, OK));
            Assert.Contains("mods/testmap/pelveto_mod.iwd", Files());
            Assert.Contains("map_source/testmap.map", Files());
            Assert.False(Directory.Exists(Path.Combine(root, "raw/ui - PELVETO Mod Helper Backup")));
            // No folder keeps the template's placeholder name mapname.
            Assert.False(Directory.Exists(Path.Combine(root, "mods/mapname")));
        }

        // J8: every fault of the entry is listed, and nothing is written
        [Fact]
        public void A_bad_entry_lists_each_fault_and_writes_nothing()
        {
            // Written beside root, not in it, so the final Files() check still sees an empty root.
            string notMap = Path.Combine(root, "..", Path.GetFileName(root) + ".txt");
            File.WriteAllText(notMap, "");
            // Each entry pairs its inputs with the exact fault lines expected, in the order they
            // are listed; for example 1 map$ with Ex@mple gives four: the leading digit, the
            // space, the $ in the map name and the @ in the display name.
            var cases = new[]
            {
                new { Map = "", Display = "Example Map", Custom = (string)null, Faults = new[] { "- Map name field is empty" } },
                new { Map = "1 map$", Display = "Ex@mple", Custom = (string)null, Faults = new[] { "- Mapname starts with a numeric character", "- Map name contains spaces", "- Map name contains special characters", "- Display name contains special characters" } },
                new { Map = "testmap", Display = "", Custom = Path.Combine(root, "missing.map"), Faults = new[] { "- Custom map file doesn't exist" } },
                new { Map = "testmap", Display = "", Custom = notMap, Faults = new[] { "- Custom map file has incorrect extension" } },
            };
            foreach (var entry in cases)
            {
                Field<TextBox>("displayNameTxt").Text = entry.Display;
                Field<RadioButton>(entry.Custom == null ? "mapSourceSetupRadio" : "mapSourceCustomRadio").Checked = true;
                Field<TextBox>("mapSourceCustomTxt").Text = entry.Custom ?? "";
                // One OK closes the fault message; Assert.Single then proves that no other dialog
                // opened.
                string[] said = Generate(entry.Map, OK);
                Assert.Single(said);
                // Only lines starting with '-' are compared, after trimming, so the message's
                // heading and any \r endings don't matter.
                Assert.Equal(entry.Faults, said[0].Split('\n').Where(line => line.StartsWith("-")).Select(line => line.Trim()));
            }
            // None of the entries wrote anything into root.
            Assert.Empty(Files());
            File.Delete(notMap);
        }

        // J9: a custom .map is copied as the map's own
        [Fact]
        public void A_custom_map_source_is_copied_as_the_map()
        {
            // Outside root, so it can only reach root through the copy.
            string custom = Path.Combine(root, "..", Path.GetFileName(root) + ".map");
            File.WriteAllText(custom, "iwmap 4\n// my own map\n");
            Field<RadioButton>("mapSourceCustomRadio").Checked = true;
            Field<TextBox>("mapSourceCustomTxt").Text = custom;

            Assert.Equal(new[] { Installed, Created }, Generate("testmap", Yes, OK));
            // Copied byte for byte, keeping its \n endings, while the patch map below still comes
            // from the template.
            Assert.Equal("iwmap 4\n// my own map\n", Read("map_source/testmap.map"));
            Assert.Contains("\"classname\" \"script_origin\"", Read("map_source/testmap_patch.map"));
            File.Delete(custom);
        }

        // J11: generating over an existing map asks before each file
        [Fact]
        public void Overwrite_choices_replace_keep_a_backup_or_stop()
        {
            // The first run creates every file, so the next run finds them all existing.
            Generate("testmap", Yes, OK);
            string map = Path.Combine(root, "map_source/testmap.map"), patch = map.Replace(".map", "_patch.map");

            File.WriteAllText(map, "mine");
            File.WriteAllText(patch, "mine too");
            // Replies in order: Yes to the installed question, Yes to overwrite testmap.map, No
            // for the patch map, Yes with apply-to-all for testmap.cfg, then OK; apply-to-all
            // stops further questions, so only three files are asked about.
            string[] said = Generate("testmap", Yes, Yes, No, Answers.Press("Yes", true), OK);
            Assert.Equal(new[] { Installed, "\"testmap.map\" already exists, would you like to overwrite it?", "\"testmap_patch.map\" already exists, would you like to overwrite it?", "\"testmap.cfg\" already exists, would you like to overwrite it?", Created }, said);
            Assert.NotEqual("mine", File.ReadAllText(map));
            // Yes replaces the file without a backup, while No leaves the old content in a .backup
            // file.
            Assert.False(File.Exists(map + ".backup"));
            Assert.Equal("mine too", File.ReadAllText(patch + ".backup"));
            // The apply-to-all Yes overwrote every later file without a backup.
            Assert.DoesNotContain(Files(), f => f.EndsWith(".backup") && !f.EndsWith("_patch.map.backup"));

            // No with apply-to-all on the first overwrite question gives three dialogs in all:
            // installed, that one question, success; later existing files such as testmap.cfg and
            // mod.arena get a .backup.
            said = Generate("testmap", Yes, Answers.Press("No", true), OK);
            Assert.Equal(3, said.Length);
            Assert.Contains("bin/Launcher/map_settings/testmap.cfg.backup", Files());
            Assert.Contains("mods/testmap/mod.arena.backup", Files());

            // Cancel on the first overwrite question ends generation and disposes the main form.
            Assert.Equal(2, Generate("testmap", Yes, Cancel).Length); //no "Map Successfully Created!" after Cancel
            Assert.True(form.IsDisposed);
        }

        // J12 and J13: failed downloads offer a retry, and a failing step leaves its exception in log.txt
        [Fact]
        public void Failed_downloads_ask_to_retry_and_errors_go_to_the_log()
        {
            // log.txt is written to the current directory, so it is pointed at root here and
            // restored in finally, since the setting is process-wide.
            string workingFolder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = root;
            try
            {
                // Nothing is expected to listen on loopback port 1, so every download fails.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
                // Cancel declines each retry: the first download fails before the installed
                // question, the second after No chose the setup.
                Assert.Equal(new[] { Failed, Installed, Failed }, Generate("testmap", Cancel, No, Cancel));
                Assert.False(Directory.Exists(Path.Combine(root, "mods", "testmap")));
                Assert.Equal("Generate", Field<Button>("generateBtn").Text);

                // Downloads reach the local server again for the error case.
                server.AsProxy();
                Directory.CreateDirectory(Path.Combine(root, "mods", "broken"));
                // A file named maps where generation needs a folder makes a step throw an
                // IOException, which is logged while generation still reaches its final message.
                File.WriteAllText(Path.Combine(root, "mods", "broken", "maps"), "a file where a folder goes");
                Assert.Equal("Map was created with errors.\nReview the log file for more info.", Generate("broken", Yes, OK).Last());
                string log = Read("log.txt");
                // The log entry names the map between ' - ' separators.
                Assert.Contains(" - broken - ", log);
                Assert.Contains("IOException", log);
            }
            finally
            {
                Environment.CurrentDirectory = workingFolder;
            }
        }
    }
}
