/*
 * Writes a starter map project into a game root folder from one window. It copies embedded
 * template files, fills their placeholder tokens with the map name, display name, weather, vision
 * and option choices, and can pull extra packages out of zip archives that are downloaded and
 * checked by MD5 hash. On load it reads and writes per-user registry values for the root path,
 * window mode and patch state, and starts a background thread for the update check. A generate
 * click validates the text boxes and then takes either the stock path or the mod path; both create
 * folders, place files through placeFile, edit them through inFileTextChange and writeLineToFile,
 * and end with a success or warning box depending on whether anything was logged. The overwrite
 * answers, the closing flag and the log flag are fields shared by every placement call in one run,
 * so where they are reset matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Ionic.Zip;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Net;
using System.Security.Principal;
using System.Threading;



namespace ElreNex
{   
    public partial class Form1 : Form
    {
        /// <summary>
        /// Game root folder that every output path is built from. Form1_Load sets it from the
        /// registry or a folder dialog, and menuItem3_Click changes it; it stays empty if the
        /// first-run folder dialog is cancelled.
        /// </summary>
        private string RootPath = ""; //Root path of game directory
        /// <summary>
        /// True while the window is in its small layout. simplisticAnimTimer_Tick reads it to
        /// choose whether to grow or shrink, and flips it once the resize finishes.
        /// </summary>
        private bool isSimplistic = false; //Is PELVETO Script Placer running in simple mode
        /// <summary>
        /// This flag and the next are set by a "Yes to All" or "No to All" answer in placeFile, so
        /// later clashes in the same run skip the prompt; both are cleared at the end of each
        /// generation run so the next run asks again.
        /// </summary>
        private bool yesToAllOverwrite = false; //Should new file overwrite existing file
        private bool noToAllOverwrite = false; //Should not overwrite existing file
        /// <summary>
        /// Set by writeToLog and cleared at the start of each generate click, so the closing
        /// message shows a warning only if something was logged during this run.
        /// downloadPELVETOResource saves and restores it around its own hash log line.
        /// </summary>
        private bool writenLog = false; //Has the application wrote to log
        /// <summary>
        /// Last percentage stored by downloader_DownloadProgressChanged.
        /// </summary>
        public int downloadProgress;
        /// <summary>
        /// Set when the form starts closing or when the user closes an overwrite prompt without a
        /// listed answer; placeFile then refuses to write, and placeScriptsPELVETO skips its final
        /// message.
        /// </summary>
        private bool applicationIsClosing = false; //Is the application busy closing
        /// <summary>
        /// Chooses the mod path over the stock path in generateBtn_Click; it starts true and only
        /// pelvetoModApplyCheck_CheckedChanged changes it.
        /// </summary>
        private bool isPELVETO = true;
        public Form1()
        {
            // Builds the controls declared in the designer part; every handler below relies on
            // those fields already existing.
            InitializeComponent();
        }

        /// <summary>
        /// Resolves the root path in three steps: a path this tool stored earlier under HKCU wins;
        /// otherwise the game's install path under the HKLM 32-bit redirection branch is copied
        /// into HKCU; otherwise the user picks a folder. Then it applies the stored window mode,
        /// detects the patch, registers a firewall exception, starts the update thread and shows
        /// the one-time tip balloon.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //No game path i.e. first time user
            if ((string)ReadFromRegistry("InstallPath", "Software\\PELVETO\\Script Placer++", false, "") == "")
            {
                //Is there a COD5 install?
                if ((string)ReadFromRegistry("InstallPath", "Software\\Wow6432Node\\Activision\\Call of Duty WAW", true, "") == "")
                {
                    //No - Ask user for directory
                    var folderDialog = new FolderBrowserDialog();
                    // Reached only when neither registry location holds a path. Cancelling leaves
                    // RootPath empty and writes nothing, so this dialog appears again on the next
                    // start.
                    folderDialog.Description = "Please select your COD5 root directory.";
                    if (folderDialog.ShowDialog() == DialogResult.OK)
                    {
                        WriteToRegistry("InstallPath", "Software\\PELVETO\\Script Placer++", folderDialog.SelectedPath);
                        RootPath = folderDialog.SelectedPath;
                    }

                }
                else //Yes - Store filepath in registry
                {
                    // The path is copied into the tool's own HKCU key, so later starts take the
                    // "game path found" branch and no longer read HKLM.
                    string regFilePath = (string)ReadFromRegistry("InstallPath", "Software\\Wow6432Node\\Activision\\Call of Duty WAW", true, "");
                    WriteToRegistry("InstallPath", "Software\\PELVETO\\Script Placer++", regFilePath);
                    RootPath = regFilePath;
                }
            }
            else //Game path found
            {
                // Later starts land here; a root chosen through the root selection menu is stored
                // under the same value and also ends up here.
                RootPath = (string)ReadFromRegistry("InstallPath", "Software\\PELVETO\\Script Placer++", false, "");
            }

            //Simple mode
            if ((string)ReadFromRegistry("AppMode", "Software\\PELVETO\\Script Placer++", false, "") == "simple")
            {
                //Settings
                this.Height = 300;
                // Applies the small layout at once, without the animation. The window size and
                // panel and button positions match the end state simplisticAnimTimer_Tick snaps
                // to, so a later toggle starts from the same positions.
                this.Width = 274;
                panel1.Location = new Point(-2, 217);
                linkLabel1.Location = new Point(189, 11);
                generateBtn.Location = new Point(3, 5);
                isSimplistic = true;
                // The menu item always names the mode it will switch to, not the current one.
                menuItem9.Text = "Advanced Mode";
            }

            else if((string)ReadFromRegistry("AppMode", "Software\\PELVETO\\Script Placer++", false, "") != "advanced") //First time running
            {
                // Any value other than "simple" or "advanced", including a missing one, counts as
                // a first run and is stored as "advanced"; the designer layout already is the
                // advanced layout, so nothing else has to change.
                WriteToRegistry("AppMode", "Software\\PELVETO\\Script Placer++", "advanced"); //write new registry entry
            }

            //Check if PELVETO modtools patch installed
            if ((string)ReadFromRegistry("PatchInstalled", "Software\\PELVETO\\Script Placer++", false, "") == "disabled")
            {
                // "disabled" is written only by menuItem11_Click when the user opts out, and it
                // takes priority over the folder check below.
                menuItem11.Checked = false;
            }
            else if (Directory.Exists(RootPath + "\\map_source\\_prefabs\\PELVETO Modtools Patch Prefabs") || Directory.Exists(RootPath + "\\raw\\map_source\\_prefabs\\PELVETO Modtools Patch Prefabs"))
            {
                // Patch prefab folder found under either map_source location: the stored value is
                // cleared and the menu item is locked unchecked, so neither generation path tries
                // to install the patch.
                WriteToRegistry("PatchInstalled", "Software\\PELVETO\\Script Placer++", "");
                menuItem11.Checked = false;
                menuItem11.Text = "PELVETO Modtools Patch Installed";
                menuItem11.Enabled = false;
            }

            //Add exception to windows firewall
            FireWallManagement firewall = new FireWallManagement();
            // The exception is registered under the window title and the running executable's
            // path; the title still holds its designer text at this point.
            firewall.AddApplicationFirewallException(this.Text, System.Windows.Forms.Application.ExecutablePath);

            //Check for software updates
            UpdateData ThreadData = new UpdateData();
            // Progress reports from the updater update the window title; AU_progressEvent goes
            // through SetText because the updater runs on the worker thread started below.
            AutoUpdater AU = new AutoUpdater();
            AU.progressEvent += new progressChanged(AU_progressEvent); //setup a handler - AU_progressEvent
            ThreadData.AU = AU; //store class
            // A thread start with a parameter takes a single object, so the updater and the thread
            // travel together in an UpdateData value; the thread reference is what lets Work abort
            // itself.
            Thread thread = new Thread(Work); //Setup thread
            ThreadData.thread = thread; //store thread
            thread.Start(ThreadData); //Attach thread to work function and pass data

            //Show simple mode tip balloon
            if ((string)ReadFromRegistry("ModeShown", "Software\\PELVETO\\Script Placer++", false, "") == "")
            {
                WriteToRegistry("ModeShown", "Software\\PELVETO\\Script Placer++", "shown");
                // "ModeShown" is written before the balloon appears, so the tip is shown once per
                // user; a click on the balloon starts the mode animation through
                // notifyIcon1_BalloonTipClicked.
                notifyIcon1.ShowBalloonTip(5000, "PELVETO Script Placer++", "Too Advanced? Click here to try simplistic mode!", System.Windows.Forms.ToolTipIcon.Info);
                notifyIcon1.BalloonTipClicked += new System.EventHandler(notifyIcon1_BalloonTipClicked);
            }
            else //check if notifyicon is showing
            {
                // The designer makes the tray icon visible, so on every start after the first it
                // is hidden here.
                notifyIcon1.Visible = false;
            }


        }

        /// <summary>
        /// Carries the two values Work needs inside the single object a parameterized thread start
        /// accepts.
        /// </summary>
        private struct UpdateData
        {
            //Used to pass data between threads
            public AutoUpdater AU; //Updater Instance
            public Thread thread; //Current Thread
        }

        /// <summary>
        /// Runs on the background thread: first a connectivity probe, then the update check. It
        /// touches no controls itself; anything visible goes through the updater's progress event
        /// and SetText.
        /// </summary>
        public static void Work(object objData)
        {
            UpdateData ThreadData = (UpdateData)objData;

            //Set Current Thread
            Thread thisThread = ThreadData.thread;

            //Check Network Connectivity
            try
            {
                // Opening and disposing a read stream is enough to prove a connection exists; the
                // response body is never read.
                using (var client = new WebClient())
                using (var stream = client.OpenRead("http://www.google.com/"))
                {
                    //Do nothing
                }
            }
            catch
            {
                // On .NET Framework, aborting the current thread raises ThreadAbortException here,
                // so the update check below does not run when the probe fails.
                thisThread.Abort(); //remove thread - no network available
            }

            //Update
            AutoUpdater AU = ThreadData.AU;
            // Manifest address and application key handed to AutoUpdater; what it downloads or
            // installs is decided there.
            AU.checkForUpdates("http://mapkit.example/downloads/modhelper/Updater.xml", "modhelper");
        }

        /// <summary>
        /// Turns each progress report into the window title, e.g. 42 appends " - 42%" to the fixed
        /// title text, and 100 restores the title without a percentage.
        /// </summary>
        private void AU_progressEvent(object sender, ProgressEventArgs e)
        {
            //Display update progress in title
            SetText("PELVETO Mod Helper - " + e.progress + "%"); //Can't directly access the form text

            //Clear progress indicator on complete
            if (e.progress == 100)
            {
                SetText("PELVETO Mod Helper"); //Can't directly access the form text
            }
        }

        /// <summary>
        /// Delegate with the same signature as SetText, so the method can be passed to Invoke.
        /// </summary>
        private delegate void SetTextCallback(string text);
        /// <summary>
        /// Callable from any thread: off the UI thread it re-invokes itself through Invoke, which
        /// blocks until the UI thread has run it, and that second call takes the else branch.
        /// </summary>
        private void SetText(string text)
        {
            //Marshal to correct thread
            if (this.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.Text = text;
            }
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // placeFile and placeScriptsPELVETO read this flag, so a generation run that is still
            // going stops writing files once closing has begun.
            applicationIsClosing = true;
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the Exit item also sets applicationIsClosing.
            Close();
        }

        /// <summary>
        /// Opens Path read-only under HKLM when localMachine is true and under HKCU otherwise, and
        /// returns DefaultReturn when the key or the value is missing. Callers pass "" and cast the
        /// result to string, so a missing entry compares equal to "".
        /// </summary>
        private object ReadFromRegistry(string Name, string Path, Boolean localMachine, object DefaultReturn)
        {
            Microsoft.Win32.RegistryKey Key;
            if (localMachine)
            {
                Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Path);
            }
            else
            {
                Key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Path);
            }
            if (Key == null) //Check if the key exists
            {
                return DefaultReturn; //returns default if key doesn't exist
            }
            else
            {
                // The using block closes the key once the value has been read.
                using (Key)
                {
                    return Key.GetValue(Name, DefaultReturn); //returns the corresponding value of the specified field
                }
            }
        }
        


        /// <summary>
        /// Writes always go to HKCU. CreateSubKey opens the key or creates it together with any
        /// missing parent keys, so the first write of a value needs no setup.
        /// </summary>
        private void WriteToRegistry(string Name, string Path, object value)
        {
            Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Path);
            if (Key == null)
            {
                return;
            }
            else
            {
                Key.SetValue(Name, value);
                Key.Close();
            }
        }      
        /// <summary>
        /// Wired only to the Custom weather radio, which raises CheckedChanged both when it gains
        /// and when it loses the check. Hiding also clears the path, so choosing Custom again
        /// starts empty.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if(weatherCustomRadio.Checked)
            {
                weatherCustomButton.Visible = true;
                weatherCustomText.Visible = true;
            }
            else
            {
                weatherCustomButton.Visible = false;
                weatherCustomText.Visible = false;
                weatherCustomText.Text = "";
            }
        }

        private void weatherCustomButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The filter shows only .efx files, but the text box can also be typed into, so
            // mapEntryIsValid checks the file's existence and extension again.
            openFileDialog1.Filter = "Effect | *.efx"; 
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {        
                weatherCustomText.Text = openFileDialog1.FileName;              
            }
        }

        private void visionCustomButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // Same pattern as the weather browser, with .vision files; the path is checked again
            // by mapEntryIsValid.
            openFileDialog1.Filter = "Vision | *.vision";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                visionCustomText.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Shows the vision path box and browse button only while Custom vision is chosen; leaving
        /// Custom clears the path.
        /// </summary>
        private void pelvetoVisionCustomRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (pelvetoVisionCustomRadio.Checked)
            {
                visionCustomButton.Visible = true;
                visionCustomText.Visible = true;
            }
            else
            {
                visionCustomButton.Visible = false;
                visionCustomText.Visible = false;
                visionCustomText.Text = "";
            }
        }

        /// <summary>
        /// Enables the mod options and resets them to objectives off, boss on, timed on and factory
        /// vision. That is exactly the combination for which placeScriptsPELVETO writes no user
        /// settings file.
        /// </summary>
        private void pelvetoModApplyCheck_CheckedChanged(object sender, EventArgs e)
        {
            pelvetoObjectivesCheck.Enabled = true; 
            pelvetoBossCheck.Enabled = true; 
            pelvetoTimedCheck.Enabled = true;
            pelvetoVisionFactoryRadio.Enabled = true;
            pelvetoVisionCustomRadio.Enabled = true;

            pelvetoObjectivesCheck.Checked = false; 
            pelvetoBossCheck.Checked = true;
            pelvetoTimedCheck.Checked = true;
            pelvetoVisionFactoryRadio.Checked = true;

            // isPELVETO follows the check state of the sending control, so sender has to be a
            // CheckBox or the cast throws.
            isPELVETO = ((CheckBox)sender).Checked;

        }

        /// <summary>
        /// Process.Start with a web address hands it to the shell's default handler. On failure the
        /// message box shows the given buttons, and Retry calls this method again with the same
        /// arguments.
        /// </summary>
        private void sendToWeb(string processName, string errorMessage, string captionMessage, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            try
            {
                System.Diagnostics.Process.Start(processName);
            }
            catch (Exception ex)
            {
                DialogResult dialogResult = MessageBox.Show(errorMessage, captionMessage, buttons, icon);
                if (dialogResult == DialogResult.Retry)
                {
                    sendToWeb(processName, errorMessage, captionMessage, buttons, icon);
                }

                // Logged only after the dialog, and any retries it led to, has returned, so each
                // failed attempt adds one log entry.
                writeToLog(ex.ToString());
            }
        }

        /// <summary>
        /// Passes the current root and the game's registered path to the selection dialog; only an
        /// OK close whose status is Success changes RootPath, and the patch state is then detected
        /// again for the new root.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            RootDirSelect form2 = new RootDirSelect(RootPath, (string)ReadFromRegistry("InstallPath", "Software\\Wow6432Node\\Activision\\Call of Duty WAW", true, ""));
            form2.ShowDialog();
            if (form2.DialogResult == DialogResult.OK)
            {

                // The status enum is compared through int casts against
                // RootDirSelect.FilePathChecker.Success.
                if ((int)form2.status == (int)RootDirSelect.FilePathChecker.Success)
                {
                    RootPath = form2.textBox1.Text;
                    WriteToRegistry("InstallPath", "Software\\PELVETO\\Script Placer++", RootPath);

                    //Check if PELVETO modtools patch installed
                    if (Directory.Exists(RootPath + "\\map_source\\_prefabs\\PELVETO Modtools Patch Prefabs") || Directory.Exists(RootPath + "\\raw\\map_source\\_prefabs\\PELVETO Modtools Patch Prefabs"))
                    {
                        // Patch present under the new root: the item is locked unchecked, so
                        // generation does not install the patch again.
                        WriteToRegistry("PatchInstalled", "Software\\PELVETO\\Script Placer++", "installed");
                        menuItem11.Checked = false;
                        menuItem11.Text = "PELVETO Modtools Patch Installed";
                        menuItem11.Enabled = false;
                    }
                    else
                    {
                        // No patch under the new root: the opt-out is cleared and auto-install is
                        // switched back on, so a "disabled" choice made for the previous root does
                        // not carry over.
                        WriteToRegistry("PatchInstalled", "Software\\PELVETO\\Script Placer++", "");
                        menuItem11.Checked = true;
                        menuItem11.Text = "Auto-Install PELVETO Patch";
                        menuItem11.Enabled = true;
                    }

                }
            }
        }

        /// <summary>
        /// Shows the custom map path box and browse button only while Custom is chosen; leaving
        /// Custom empties the path.
        /// </summary>
        private void mapSourceCustomRadio_CheckedChanged(object sender, EventArgs e)
        {
            if(mapSourceCustomRadio.Checked)
            {
                mapSourceCustomBtn.Visible = true;
                mapSourceCustomTxt.Visible = true;
            }
            else
            {
                mapSourceCustomBtn.Visible = false;
                mapSourceCustomTxt.Visible = false;
                mapSourceCustomTxt.Text = string.Empty;
            }
        }
        private void mapSourceCustomBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // Only .map files are offered; a typed path is still checked for existence and
            // extension in mapEntryIsValid.
            openFileDialog1.Filter = "Map File |*.map";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                mapSourceCustomTxt.Text = openFileDialog1.FileName;
            }
        }

        private void generateBtn_Click(object sender, EventArgs e)
        {
            // Cleared first so the closing message reflects only errors from this run.
            writenLog = false;
            generateBtn.Text = "Working..";
            // The button stays disabled until the chosen path re-enables it, which both paths do
            // on every return except the one taken while the application is closing.
            generateBtn.Enabled = false;
            if (mapEntryIsValid())
            {
                if(isPELVETO)
                {
                    placeScriptsPELVETO();
                }
                else
                {
                    placeScriptsStock();
                }                
            }
            else //Textbox values wrong
            {
                // Validation failed: the button is enabled again right away so the user can fix
                // the entries listed in the error box.
                generateBtn.Text = "Generate";
                generateBtn.Enabled = true;
            }

        }

        /// <summary>
        /// Collects every problem into one message instead of stopping at the first. Example: "1
        /// map" reports a numeric start, a space and a special character, because the space is
        /// outside the allowed class, so three lines are shown at once.
        /// </summary>
        private bool mapEntryIsValid()
        {
            string errors = "Your map entry contains the following errors:\n\n";
            const char errorSeperator = '-';
            bool entryIsOK = true;
            // An empty name gets only this error: the else-if keeps Substring(0, 1) from running
            // on an empty string, and the pattern below matches zero characters.
            if (mapNameTxt.Text == string.Empty)
            {
                entryIsOK = false;
                errors += errorSeperator + " Map name field is empty\n";
            }
            else if (Regex.IsMatch(mapNameTxt.Text.Substring(0, 1), "^[0-9]+$"))
            {
                entryIsOK = false;
                errors += errorSeperator + " Mapname starts with a numeric character\n";
            }

            if (mapNameTxt.Text.Contains(' '))
            {
                entryIsOK = false;
                errors += errorSeperator + " Map name contains spaces\n";
            }
            // Only letters, digits and underscores are allowed, so "my-map" fails here while
            // "my_map" passes.
            if (!Regex.IsMatch(mapNameTxt.Text, "^[a-zA-Z0-9_]*$"))
            {
                entryIsOK = false;
                errors += errorSeperator + " Map name contains special characters\n";
            }
            // The display name may contain spaces and may be empty; an empty or all-space name is
            // replaced by the map name during generation.
            if (!Regex.IsMatch(displayNameTxt.Text, "^[a-zA-Z0-9 ]*$"))
            {
                entryIsOK = false;
                errors += errorSeperator + " Display name contains special characters\n";
            }
            // Custom files are checked only while their option is selected. A missing file is
            // reported before the extension, so one path gives at most one message, and the
            // extension check is exact, so ".MAP" counts as incorrect.
            if (mapSourceCustomRadio.Checked)
            {
                if (!File.Exists(mapSourceCustomTxt.Text))
                {
                    entryIsOK = false;
                    errors += errorSeperator + " Custom map file doesn't exist\n";
                }
                else if (Path.GetExtension(mapSourceCustomTxt.Text) != ".map")
                {
                    entryIsOK = false;
                    errors += errorSeperator + " Custom map file has incorrect extension\n";
                }
            }
            if(weatherCustomRadio.Checked)
            {
                if (!File.Exists(weatherCustomText.Text))
                {
                    entryIsOK = false;
                    errors += errorSeperator + " Custom weather FX doesn't exist\n";
                }
                else if (Path.GetExtension(weatherCustomText.Text) != ".efx")
                {
                    entryIsOK = false;
                    errors += errorSeperator + " Custom weather FX has incorrect extension\n";
                }
            }
            if(pelvetoVisionCustomRadio.Checked)
            {
                if (!File.Exists(visionCustomText.Text))
                {
                    entryIsOK = false;
                    errors += errorSeperator + " Custom vision doesn't exist\n";
                }
                else if (Path.GetExtension(visionCustomText.Text) != ".vision")
                {
                    entryIsOK = false;
                    errors += errorSeperator + " Custom vision has incorrect extension\n";
                }
            }
            
           

            // The box is shown only when something failed; the return value tells
            // generateBtn_Click whether to go on.
            if (!entryIsOK)
            {
                MessageBox.Show(errors, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return entryIsOK;
        }

        /// <summary>
        /// Writes the stock layout in a fixed order: folders first so placeFile can write, then the
        /// templates, then the weather and easy-FX edits, then token replacement. That order
        /// matters because inFileTextChange does nothing for a file that doesn't exist yet.
        /// </summary>
        private void placeScriptsStock()
        {            
            createNewFolderDirectory(RootPath + "\\bin\\Launcher\\map_settings");
            createNewFolderDirectory(RootPath + "\\map_source");
            createNewFolderDirectory(RootPath + "\\mods\\" + mapNameTxt.Text + "\\clientscripts\\createfx");
            createNewFolderDirectory(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\createart");
            createNewFolderDirectory(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\createfx");
            createNewFolderDirectory(RootPath + "\\zone_source");
            createNewFolderDirectory(RootPath + "\\raw\\english\\fonts\\ugxm");

            // The patch is installed only while the menu item is checked; a failed or cancelled
            // download returns false, and generation goes on without the patch.
            if (menuItem11.Checked)
            {
                installPELVETOPatch();
            }  

            //Place files
            if (mapSourceBlankRadio.Checked)
            {
                // Each map choice writes the main .map and its _patch.map. The custom choice
                // copies the user's file but still takes the setup patch template.
                placeFile(Properties.Resources.MAP_nazi_zombie_example_blank, RootPath + "\\map_source\\" + mapNameTxt.Text + ".map");
                placeFile(Properties.Resources.MAP_nazi_zombie_example_blank_patch, RootPath + "\\map_source\\" + mapNameTxt.Text + "_patch.map");
            }
            else if (mapSourceSetupRadio.Checked)
            {
                placeFile(Properties.Resources.MAP_nazi_zombie_example_setup, RootPath + "\\map_source\\" + mapNameTxt.Text + ".map");
                placeFile(Properties.Resources.MAP_nazi_zombie_example_setup_patch, RootPath + "\\map_source\\" + mapNameTxt.Text + "_patch.map");
            }
            else //custom
            {
                try
                {   //Move custom map               
                    // This copy overwrites without the prompt placeFile shows; a failure is logged
                    // and the rest of the run still goes ahead.
                    System.IO.File.Copy(mapSourceCustomTxt.Text, @RootPath + "\\map_source\\"
                                            + mapNameTxt.Text + ".map", true);
                }
                catch (Exception e)
                {
                    writeToLog(e.ToString());
                }
                placeFile(Properties.Resources.MAP_nazi_zombie_example_setup_patch, RootPath + "\\map_source\\" + mapNameTxt.Text + "_patch.map");
            }

            // Output names are built from the map name, e.g. "my_map" gives
            // map_settings\my_map.cfg and my_map_patch.cfg; the templates still hold tokens such
            // as PELVETO_SCRIPTPLACER_MAPNAME that are replaced further down.
            placeFile(Properties.Resources.CFG_nazi_zombie_example, RootPath + "\\bin\\Launcher\\map_settings\\" + mapNameTxt.Text + ".cfg");
            placeFile(Properties.Resources.CFG_nazi_zombie_example_patch, RootPath + "\\bin\\Launcher\\map_settings\\" + mapNameTxt.Text + "_patch.cfg");

            placeFile(Properties.Resources.CSC_nazi_zombie_example_fx, RootPath + "\\mods\\" + mapNameTxt.Text + "\\clientscripts\\createfx\\" + mapNameTxt.Text + "_fx.csc");
            placeFile(Properties.Resources.CSC_nazi_zombie_example, RootPath + "\\mods\\" + mapNameTxt.Text + "\\clientscripts\\" + mapNameTxt.Text + ".csc");
            placeFile(Properties.Resources.CSC_nazi_zombie_example_amb, RootPath + "\\mods\\" + mapNameTxt.Text + "\\clientscripts\\" + mapNameTxt.Text + "_amb.csc");

            placeFile(Properties.Resources.GSC_nazi_zombie_example_art, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\createart\\" + mapNameTxt.Text + "_art.gsc");
            placeFile(Properties.Resources.GSC_nazi_zombie_example_fx, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\createfx\\" + mapNameTxt.Text + "_fx.gsc");
            placeFile(Properties.Resources.CSV_mapsTable, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\mapsTable.csv");
            placeFile(Properties.Resources.GSC_nazi_zombie_example, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc");

            placeFile(Properties.Resources.CSV_nazi_zombie_example, RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv");
            placeFile(Properties.Resources.CSV_nazi_zombie_example_patch, RootPath + "\\zone_source\\" + mapNameTxt.Text + "_patch.csv");

            placeFile(Properties.Resources.ARENA_mod, RootPath + "\\mods\\" + mapNameTxt.Text + "\\mod.arena");
            placeFile(Properties.Resources.CSV_mod, RootPath + "\\mods\\" + mapNameTxt.Text + "\\mod.csv");

            // The .files list has to exist before the weather and easy-FX steps, which append
            // entries to it.
            placeFile(Properties.Resources.FILES_nazi_zombie_example, RootPath + "\\mods\\" + mapNameTxt.Text + "\\" + mapNameTxt.Text + ".files");

            //Weather
            if(weatherNoneRadio.Checked)
            {
                // No weather: the init, thread and effect tokens are replaced with nothing, so the
                // map script and zone list reference no weather code or asset, and those lines
                // stay behind empty.
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_INIT" , string.Empty);
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_THREAD", string.Empty);
                inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_WEATHER_EFX", string.Empty);
            }

            else if (weatherSnowRadio.Checked)
            {
                // Snow: places the weather handler script, lists it in .files and puts its init
                // call and think thread into the map script; the effect path goes into the
                // handler, while the zone list line is cleared.
                placeFile(Properties.Resources.GSC_pelveto_weather_handle, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc");
                writeLineToFile(RootPath + "\\mods\\" + mapNameTxt.Text + "\\" + mapNameTxt.Text + ".files", "maps\\pelveto_weather_handle.gsc");
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_INIT", "maps\\pelveto_weather_handle::init();");
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_THREAD", "thread maps\\pelveto_weather_handle::think();");

                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc", "PELVETO_SCRIPTPLACER_WEATHER_EFX", "env/weather/fx_snow_blizzard_intense");
                inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_WEATHER_EFX", string.Empty);
            }

            else if (weatherRainRadio.Checked)
            {
                placeFile(Properties.Resources.GSC_pelveto_weather_handle, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc");
                writeLineToFile(RootPath + "\\mods\\" + mapNameTxt.Text + "\\" + mapNameTxt.Text + ".files", "maps\\pelveto_weather_handle.gsc");
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_INIT", "maps\\pelveto_weather_handle::init();");
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_THREAD", "thread maps\\pelveto_weather_handle::think();");

                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc", "PELVETO_SCRIPTPLACER_WEATHER_EFX", "env/weather/fx_rain_sys_heavy");
                // Rain differs from snow in also writing an fx line for the effect into the zone
                // list.
                inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_WEATHER_EFX", "fx,env/weather/fx_rain_sys_heavy");
            }

            else
            {
                // Custom: the effect reference comes from the file path. With root C:\G,
                // C:\G\raw\fx\env\weather\my_snow.efx keeps the text after the first "\fx\",
                // "env\weather\my_snow.efx", drops ".efx" and flips the slashes to give
                // "env/weather/my_snow", and the zone list gets "fx,env/weather/my_snow".
                writeLineToFile(RootPath + "\\mods\\" + mapNameTxt.Text + "\\" + mapNameTxt.Text + ".files", "maps\\pelveto_weather_handle.gsc");
                placeFile(Properties.Resources.GSC_pelveto_weather_handle, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc");
                //check if already in fx folder
                if (weatherCustomText.Text.Contains(RootPath + "\\raw\\fx"))
                {                   
                    inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc", "PELVETO_SCRIPTPLACER_WEATHER_EFX", weatherCustomText.Text.Substring(weatherCustomText.Text.IndexOf(@"\fx\") + 4).Replace(".efx", string.Empty).Replace("\\", "/"));                       
                    inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_WEATHER_EFX", "fx," + weatherCustomText.Text.Substring(weatherCustomText.Text.IndexOf(@"\fx\") + 4).Replace(".efx", string.Empty).Replace("\\", "/"));                    
                }
                else //Not in fx folder - Therefore move and write out
                {
                    try
                    {
                        // A file outside raw\fx is copied, replacing any file of the same name,
                        // into raw\fx\env\weather, so D:\stuff\storm.efx becomes the reference
                        // "env/weather/storm".
                        string newLocation = RootPath + "\\raw\\fx\\env\\weather\\" + Path.GetFileName(weatherCustomText.Text);
                        if (!System.IO.Directory.Exists(Path.GetDirectoryName(newLocation)))
                        {
                            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(newLocation));
                        }
                        
                        //Move
                        System.IO.File.Copy(weatherCustomText.Text, newLocation, true);
                        inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc", "PELVETO_SCRIPTPLACER_WEATHER_EFX", newLocation.Substring(newLocation.IndexOf(@"\fx\") + 4).Replace(".efx", string.Empty).Replace("\\","/"));
                        //write to zone
                        inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_WEATHER_EFX", "fx," + newLocation.Substring(newLocation.IndexOf(@"\fx\") + 4).Replace(".efx", string.Empty).Replace("\\","/"));
                    }
                    catch(Exception e)
                    {
                        writeToLog(e.ToString());
                    }                    
                }
                // The init call and think thread are inserted for a custom effect whether or not
                // the copy above succeeded.
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_INIT", "maps\\pelveto_weather_handle::init();");
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_THREAD","thread maps\\pelveto_weather_handle::think();");          
            }

            // false selects the stock easy-FX script and its longer effect list.
            addEasyFX(false);

            //Replace text
            inFileTextChange(RootPath + "\\bin\\Launcher\\map_settings\\" + mapNameTxt.Text + ".cfg", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            inFileTextChange(RootPath + "\\bin\\Launcher\\map_settings\\" + mapNameTxt.Text + "_patch.cfg", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\mod.arena", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\clientscripts\\" + mapNameTxt.Text + ".csc", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\mapsTable.csv", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            // The stock path always uses the factory vision: the zone list gets the file name with
            // its .vision extension and the art script gets the bare name.
            inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_UGXMOD_VISION", "zombie_factory.vision");
            inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\createart\\" + mapNameTxt.Text + "_art.gsc", "PELVETO_SCRIPTPLACER_UGXMOD_VISION", "zombie_factory");
            inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\" + mapNameTxt.Text + ".files", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);

            // Only spaces are removed before the test, so "   " counts as empty and falls back to
            // the map name, while "My Map" is used as typed.
            if (displayNameTxt.Text.Replace(" ", "") != "")
            {
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\mapsTable.csv", "PELVETO_SCRIPTPLACER_DISPLAY", displayNameTxt.Text);
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\mod.arena", "PELVETO_SCRIPTPLACER_DISPLAY", displayNameTxt.Text);
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_DISPLAY", displayNameTxt.Text);
            }
            else //invalid display text - use mapname instead
            {
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\mapsTable.csv", "PELVETO_SCRIPTPLACER_DISPLAY", mapNameTxt.Text);
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\mod.arena", "PELVETO_SCRIPTPLACER_DISPLAY", mapNameTxt.Text);
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_DISPLAY", mapNameTxt.Text);
            }

            // Cleared so the next run asks about existing files again.
            yesToAllOverwrite = false;
            noToAllOverwrite = false;

            //Alert user
            generateBtn.Text = "Generate";
            generateBtn.Enabled = true;
            // writenLog chooses between the success box and the warning that points to the log
            // file.
            if (!writenLog)
            {
                MessageBox.Show("Map Successfully Created!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Map was created with errors.\nReview the log file for more info.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
        }

        private bool placePELVETODefaultScripts()
        {
            //Create folder structure
            createNewFolderDirectory(RootPath + "\\map_source\\_prefabs\\pelveto_mod\\weapons");
            createNewFolderDirectory(RootPath + "\\mods\\pelveto_mod");
            createNewFolderDirectory(RootPath + "\\raw\\english\\fonts\\WaW Original Font");
            createNewFolderDirectory(RootPath + "\\raw\\english\\localizedstrings");
            createNewFolderDirectory(RootPath + "\\raw\\images");
            createNewFolderDirectory(RootPath + "\\raw\\material_properties");
            createNewFolderDirectory(RootPath + "\\raw\\materials");
            createNewFolderDirectory(RootPath + "\\raw\\mp");
            createNewFolderDirectory(RootPath + "\\raw\\ui\\scriptmenus");
            createNewFolderDirectory(RootPath + "\\raw\\ui_mp");
            createNewFolderDirectory(RootPath + "\\texture_assets\\pelveto_mod");

            //Backup UI
            try
            {
                if (!Directory.Exists(RootPath + "\\raw\\ui - PELVETO Mod Helper Backup"))
                {
                    Directory.Move(RootPath + "\\raw\\ui", RootPath + "\\raw\\ui - PELVETO Mod Helper Backup");
                }
                if (!Directory.Exists(RootPath + "\\raw\\ui_mp - PELVETO Mod Helper Backup"))
                {
                    Directory.Move(RootPath + "\\raw\\ui_mp", RootPath + "\\raw\\ui_mp - PELVETO Mod Helper Backup");
                }
            }
            catch (Exception e)
            {
                writeToLog(e.ToString());
            }


            //Download and Extract PELVETO Mod Standalone Package
            while (!downloadPELVETOResource(Application.StartupPath + @"\_resources\pelveto_mod_standalone_v1.1.1.zip", "a5eb2c9da44b3c68e43a39ff29edb513", "http://mapkit.example/downloads/manager/pelveto_mod_standalone_v1.1.1.zip", "Downloading PELVETO Mod Standalone v1.1.1.."))
            {
                // The loop repeats until the zip is present with the expected hash; after each
                // failure any answer other than Retry gives up.
                if (MessageBox.Show("Download Failed, would you like to retry?", "ERROR", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) != DialogResult.Retry)
                {
                    return false;
                }
            }

            // Every entry is extracted relative to the root, replacing existing files without
            // asking.
            using (ZipFile zip = ZipFile.Read(Application.StartupPath + @"\_resources\pelveto_mod_standalone_v1.1.1.zip")) //extract pelveto_standalone (required for error-free placement)
            {
                foreach (ZipEntry e in zip)
                {
                    e.Extract(RootPath, ExtractExistingFileAction.OverwriteSilently);
                }
            }
            return true;
        }

        /// <summary>
        /// Mod path: same order as the stock path (folders, templates, weather, easy FX, tokens),
        /// plus files pulled from the standalone zip, a menu file and an optional user settings
        /// script packed into the mod's iwd archive. Early returns for Cancel or a download the
        /// user gives up on enable the button again.
        /// </summary>
        private void placeScriptsPELVETO()
        {
            if (menuItem11.Checked)
            {
                // Runs before the question below; a false result is not acted on, and generation
                // continues without the patch.
                installPELVETOPatch();
            }

            //Ask whether the standalone package is already in place
            DialogResult installedResult = MessageBox.Show("Is PELVETO Mod Standalone v1.1 already installed? If this is your first time, the answer is no!", "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Cancel stops before anything for the map is written.
            if (installedResult == DialogResult.Cancel)
            {
                generateBtn.Text = "Generate";
                generateBtn.Enabled = true;
                return;
            }
            // The && makes the standalone install run only for No; Yes goes straight on to the map
            // files, and a false result means the user gave up on the download.
            if (installedResult == DialogResult.No && !placePELVETODefaultScripts())
            {
                generateBtn.Text = "Generate";
                generateBtn.Enabled = true;
                return;
            }

            //Create folder structure
            createNewFolderDirectory(RootPath + "\\bin\\Launcher\\map_settings");
            createNewFolderDirectory(RootPath + "\\map_source");
            createNewFolderDirectory(RootPath + "\\mods\\" + mapNameTxt.Text + "\\clientscripts\\createfx");
            createNewFolderDirectory(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\createart");
            createNewFolderDirectory(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\createfx");
            createNewFolderDirectory(RootPath + "\\mods\\" + mapNameTxt.Text + "\\images");
            createNewFolderDirectory(RootPath + "\\zone_source\\english\\assetlist");

            //Make sure the standalone package is available
            while (!downloadPELVETOResource(Application.StartupPath + @"\_resources\pelveto_mod_standalone_v1.1.1.zip", "a5eb2c9da44b3c68e43a39ff29edb513", "http://mapkit.example/downloads/manager/pelveto_mod_standalone_v1.1.1.zip", "Downloading PELVETO Mod Standalone v1.1.1"))
            {
                // Needed even after a Yes answer, because externalFilePlacement below reads from
                // this zip; a missing zip or a hash mismatch starts the download.
                if (MessageBox.Show("Download Failed, would you like to retry?", "ERROR", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) != DialogResult.Retry)
                {
                    generateBtn.Text = "Generate";
                    generateBtn.Enabled = true;
                    return;
                }
            }

            //Replace mapname
            externalFilePlacement(new FileInfo("mods/mapname/disableXboxController.cfg"), new FileInfo(RootPath + "\\mods\\" + mapNameTxt.Text + "\\disableXboxController.cfg"));
            // These calls copy six entries from the zip's mods/mapname folder into this map's mod
            // folder; an entry is found only when its name matches the relative path exactly.
            externalFilePlacement(new FileInfo("mods/mapname/pelveto_userconfig.cfg"), new FileInfo(RootPath + "\\mods\\" + mapNameTxt.Text + "\\pelveto_userconfig.cfg"));
            externalFilePlacement(new FileInfo("mods/mapname/fastcompile.iwd"), new FileInfo(RootPath + "\\mods\\" + mapNameTxt.Text + "\\fastcompile.iwd"));
            externalFilePlacement(new FileInfo("mods/mapname/localized_common.ff"), new FileInfo(RootPath + "\\mods\\" + mapNameTxt.Text + "\\localized_common.ff"));
            externalFilePlacement(new FileInfo("mods/mapname/pelveto_mod.iwd"), new FileInfo(RootPath + "\\mods\\" + mapNameTxt.Text + "\\pelveto_mod.iwd"));
            externalFilePlacement(new FileInfo("mods/mapname/ugxm_guns.iwd"), new FileInfo(RootPath + "\\mods\\" + mapNameTxt.Text + "\\ugxm_guns.iwd"));

            if (mapSourceBlankRadio.Checked)
            {
                placeFile(Properties.Resources.MAP_nazi_zombie_example_blank, RootPath + "\\map_source\\" + mapNameTxt.Text + ".map");
                placeFile(Properties.Resources.MAP_nazi_zombie_example_blank_patch, RootPath + "\\map_source\\" + mapNameTxt.Text + "_patch.map");
            }
            else if (mapSourceSetupRadio.Checked)
            {
                // The setup choice uses the mod's own setup map; the blank maps and the patch maps
                // are the same ones the stock path uses.
                placeFile(Properties.Resources.PELVETO_MAP_nazi_zombie_example_setup, RootPath + "\\map_source\\" + mapNameTxt.Text + ".map");
                placeFile(Properties.Resources.MAP_nazi_zombie_example_setup_patch, RootPath + "\\map_source\\" + mapNameTxt.Text + "_patch.map");
            }
            else //custom map source
            {
                try
                {   //Move custom map  
                    System.IO.File.Copy(mapSourceCustomTxt.Text, @RootPath + "\\map_source\\"
                                            + mapNameTxt.Text + ".map", true);
                }
                catch (Exception e)
                {
                    writeToLog(e.ToString());
                }
                placeFile(Properties.Resources.MAP_nazi_zombie_example_setup_patch, RootPath + "\\map_source\\" + mapNameTxt.Text + "_patch.map");
            }         

            placeFile(Properties.Resources.CFG_nazi_zombie_example, RootPath + "\\bin\\Launcher\\map_settings\\" + mapNameTxt.Text + ".cfg");
            placeFile(Properties.Resources.CFG_nazi_zombie_example_patch, RootPath + "\\bin\\Launcher\\map_settings\\" + mapNameTxt.Text + "_patch.cfg");

            placeFile(Properties.Resources.CSC_nazi_zombie_example_fx, RootPath + "\\mods\\" + mapNameTxt.Text + "\\clientscripts\\createfx\\" + mapNameTxt.Text + "_fx.csc");
            placeFile(Properties.Resources.CSC_nazi_zombie_example, RootPath + "\\mods\\" + mapNameTxt.Text + "\\clientscripts\\" + mapNameTxt.Text + ".csc");
            placeFile(Properties.Resources.CSC_nazi_zombie_example_amb, RootPath + "\\mods\\" + mapNameTxt.Text + "\\clientscripts\\" + mapNameTxt.Text + "_amb.csc");

            placeFile(Properties.Resources.GSC_nazi_zombie_example_art, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\createart\\" + mapNameTxt.Text + "_art.gsc");            
            placeFile(Properties.Resources.GSC_nazi_zombie_example_fx, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\createfx\\" + mapNameTxt.Text + "_fx.gsc");
            placeFile(Properties.Resources.CSV_mapsTable, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\mapsTable.csv");
            placeFile(Properties.Resources.GSC_nazi_zombie_example, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc");

            placeFile(Properties.Resources.CSV_nazi_zombie_example, RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv");
            placeFile(Properties.Resources.CSV_nazi_zombie_example_patch, RootPath + "\\zone_source\\" + mapNameTxt.Text + "_patch.csv");
            // The ignore list under zone_source\english\assetlist is written only on the mod path.
            placeFile(Properties.Resources.PELVETO_CSV_mapname_ignore, RootPath + "\\zone_source\\english\\assetlist\\" + mapNameTxt.Text + "_ignore.csv");

            placeFile(Properties.Resources.ARENA_mod, RootPath + "\\mods\\" + mapNameTxt.Text + "\\mod.arena");
            placeFile(Properties.Resources.CSV_mod, RootPath + "\\mods\\" + mapNameTxt.Text + "\\mod.csv");

            // writeLineToFile puts "\n" before the text, so the include line lands on a line of
            // its own at the end of mod.csv.
            writeLineToFile(RootPath + "\\mods\\" + mapNameTxt.Text + "\\mod.csv", "include,pelveto_mod_assets" + "\n");

            placeFile(Properties.Resources.FILES_nazi_zombie_example, RootPath + "\\mods\\" + mapNameTxt.Text + "\\" + mapNameTxt.Text + ".files");

            // The embedded newline adds two image entries to .files in a single append.
            writeLineToFile(RootPath + "\\mods\\" + mapNameTxt.Text + "\\" + mapNameTxt.Text + ".files", "images\\pelveto_mod_menu_template.iwi\nimages\\pelveto_mod_loadscreen_template.iwi");

            //place menu file
            placeFile(Properties.Resources.MENU_main, RootPath + "\\raw\\ui\\" + mapNameTxt.Text + ".menu");
          
            //Weather
            if (weatherNoneRadio.Checked)
            {
                // Weather handling matches the stock path, except that the handler is added to
                // .files after the script edits.
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_INIT", string.Empty);
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_THREAD", string.Empty);
                inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_WEATHER_EFX", string.Empty);
            }

            else if (weatherSnowRadio.Checked)
            {
                placeFile(Properties.Resources.GSC_pelveto_weather_handle, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc");                
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_INIT", "maps\\pelveto_weather_handle::init();");
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_THREAD", "thread maps\\pelveto_weather_handle::think();");

                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc", "PELVETO_SCRIPTPLACER_WEATHER_EFX", "env/weather/fx_snow_blizzard_intense");
                inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_WEATHER_EFX", string.Empty);
                writeLineToFile(RootPath + "\\mods\\" + mapNameTxt.Text + "\\" + mapNameTxt.Text + ".files", "maps\\pelveto_weather_handle.gsc");
            }

            else if (weatherRainRadio.Checked)
            {
                placeFile(Properties.Resources.GSC_pelveto_weather_handle, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc");                
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_INIT", "maps\\pelveto_weather_handle::init();");
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_THREAD", "thread maps\\pelveto_weather_handle::think();");

                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc", "PELVETO_SCRIPTPLACER_WEATHER_EFX", "env/weather/fx_rain_sys_heavy");
                inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_WEATHER_EFX", "fx,env/weather/fx_rain_sys_heavy");
                writeLineToFile(RootPath + "\\mods\\" + mapNameTxt.Text + "\\" + mapNameTxt.Text + ".files", "maps\\pelveto_weather_handle.gsc");
            }

            else
            {                
                writeLineToFile(RootPath + "\\mods\\" + mapNameTxt.Text + "\\" + mapNameTxt.Text + ".files", "maps\\pelveto_weather_handle.gsc");
                placeFile(Properties.Resources.GSC_pelveto_weather_handle, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc");
                //check if already in fx folder
                if (weatherCustomText.Text.Contains(RootPath + "\\raw\\fx"))
                {
                    inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc", "PELVETO_SCRIPTPLACER_WEATHER_EFX", weatherCustomText.Text.Substring(weatherCustomText.Text.IndexOf(@"\fx\") + 4).Replace(".efx", string.Empty).Replace("\\", "/"));
                    inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_WEATHER_EFX", "fx," + weatherCustomText.Text.Substring(weatherCustomText.Text.IndexOf(@"\fx\") + 4).Replace(".efx", string.Empty).Replace("\\", "/"));
                }
                else //Not in fx folder - Therefore move and write out
                {
                    try
                    {
                        string newLocation = RootPath + "\\raw\\fx\\env\\weather\\" + Path.GetFileName(weatherCustomText.Text);
                        createNewFolderDirectory(Path.GetDirectoryName(newLocation));
                        System.IO.File.Copy(weatherCustomText.Text, newLocation, true);
                        inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_weather_handle.gsc", "PELVETO_SCRIPTPLACER_WEATHER_EFX", newLocation.Substring(newLocation.IndexOf(@"\fx\") + 4).Replace(".efx", string.Empty).Replace("\\", "/"));
                        inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_WEATHER_EFX", "fx," + newLocation.Substring(newLocation.IndexOf(@"\fx\") + 4).Replace(".efx", string.Empty).Replace("\\", "/"));
                    }
                    catch (Exception e)
                    {
                        writeToLog(e.ToString());
                    }
                }
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_INIT", "maps\\pelveto_weather_handle::init();");
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_WEATHER_THREAD", "thread maps\\pelveto_weather_handle::think();");
            }

           
            // true selects the mod's easy-FX script and its shorter effect list.
            addEasyFX(true);


            //Replace text
            inFileTextChange(RootPath + "\\bin\\Launcher\\map_settings\\" + mapNameTxt.Text + ".cfg", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            inFileTextChange(RootPath + "\\bin\\Launcher\\map_settings\\" + mapNameTxt.Text + "_patch.cfg", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\mod.arena", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            // mod.csv holds a map name token only on this path, since the include line above is
            // added here.
            inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\mod.csv", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\clientscripts\\" + mapNameTxt.Text + ".csc", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\mapsTable.csv", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            // For a custom vision the zone list gets the file name with its extension and the art
            // script the name without it, e.g. C:\v\dusk.vision gives "dusk.vision" and "dusk".
            if (pelvetoVisionFactoryRadio.Checked)
            {
                inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_UGXMOD_VISION", "zombie_factory.vision");
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\createart\\" + mapNameTxt.Text + "_art.gsc", "PELVETO_SCRIPTPLACER_UGXMOD_VISION", "zombie_factory");
            }
            else
            {
                inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_UGXMOD_VISION", System.IO.Path.GetFileName(visionCustomText.Text));
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\createart\\" + mapNameTxt.Text + "_art.gsc", "PELVETO_SCRIPTPLACER_UGXMOD_VISION", System.IO.Path.GetFileNameWithoutExtension(visionCustomText.Text));
            }
            inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\" + mapNameTxt.Text + ".files", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);
            inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_MAPNAME", mapNameTxt.Text);


            if (displayNameTxt.Text.Replace(" ", "") != "")
            {
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\mapsTable.csv", "PELVETO_SCRIPTPLACER_DISPLAY", displayNameTxt.Text);
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\mod.arena", "PELVETO_SCRIPTPLACER_DISPLAY", displayNameTxt.Text);
                inFileTextChange(RootPath + "\\raw\\ui\\main.menu", "PELVETO_SCRIPTPLACER_DISPLAY", displayNameTxt.Text);
            }
            else //invalid display text - use mapname instead
            {
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\mapsTable.csv", "PELVETO_SCRIPTPLACER_DISPLAY", mapNameTxt.Text);
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\mod.arena", "PELVETO_SCRIPTPLACER_DISPLAY", mapNameTxt.Text);
                inFileTextChange(RootPath + "\\raw\\ui\\main.menu", "PELVETO_SCRIPTPLACER_DISPLAY", mapNameTxt.Text);
            }

            inFileTextChange(RootPath + "\\raw\\ui\\" + mapNameTxt.Text + ".menu", "_MAPNAMEUGX_SCRIPTPLACER", mapNameTxt.Text);
            // The map's own menu gets the same display name fallback as the other files: all
            // spaces or empty falls back to the map name.
            inFileTextChange(RootPath + "\\raw\\ui\\" + mapNameTxt.Text + ".menu", "_DISPLAYUGX_SCRIPTPLACER", displayNameTxt.Text.Replace(" ", "") != "" ? displayNameTxt.Text : mapNameTxt.Text);

            if (menuDisableConsole.Checked)
            {
                // The console setting reaches the menu as "1" when the box is ticked and "0"
                // otherwise.
                inFileTextChange(RootPath + "\\raw\\ui\\" + mapNameTxt.Text + ".menu", "_DISABLE_DVARUGX_SCRIPTPLACER_CONSOLE", "1");
            }
            else
            {
                inFileTextChange(RootPath + "\\raw\\ui\\" + mapNameTxt.Text + ".menu", "_DISABLE_DVARUGX_SCRIPTPLACER_CONSOLE", "0");
            }

            //create or overwrite ugxm settings
            if (pelvetoObjectivesCheck.Checked || !pelvetoBossCheck.Checked || !pelvetoTimedCheck.Checked || pelvetoVisionCustomRadio.Checked)
            {
                // The settings script is written only when a choice differs from the defaults
                // (objectives off, boss on, timed on, factory vision). Example: ticking only
                // Objectives writes it with objectives true, boss true, timed true and vision
                // zombie_factory; with every default the archive's existing copy stays untouched.
                placeFile(Properties.Resources.PELVETO_GSC_ugxm_user_settings, RootPath + "\\mods\\" + mapNameTxt.Text + "\\ugxm_user_settings.gsc");

                if (pelvetoObjectivesCheck.Checked)
                {
                    inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\ugxm_user_settings.gsc", "PELVETO_SCRIPTPLACER_UGXMOD_OBJECTIVES", "true");
                }
                else 
                {
                    inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\ugxm_user_settings.gsc", "PELVETO_SCRIPTPLACER_UGXMOD_OBJECTIVES", "false");
                }
               
                if(!pelvetoBossCheck.Checked)
                {
                    inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\ugxm_user_settings.gsc", "PELVETO_SCRIPTPLACER_UGXMOD_BOSS", "false");
                }
                else 
                {
                    inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\ugxm_user_settings.gsc", "PELVETO_SCRIPTPLACER_UGXMOD_BOSS", "true");
                }
                

                if(!pelvetoTimedCheck.Checked)
                {
                    inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\ugxm_user_settings.gsc", "PELVETO_SCRIPTPLACER_UGXMOD_TIMED", "false");
                }
                else 
                {
                    inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\ugxm_user_settings.gsc", "PELVETO_SCRIPTPLACER_UGXMOD_TIMED", "true");
                }
                

                if (pelvetoVisionFactoryRadio.Checked)
                {
                    inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\ugxm_user_settings.gsc", "PELVETO_SCRIPTPLACER_UGXMOD_VISION", "zombie_factory");
                }
                else
                {
                    inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\ugxm_user_settings.gsc", "PELVETO_SCRIPTPLACER_UGXMOD_VISION", System.IO.Path.GetFileNameWithoutExtension(visionCustomText.Text));
                    inFileTextChange(RootPath + "\\zone_source\\" + mapNameTxt.Text + ".csv", "PELVETO_SCRIPTPLACER_UGXMOD_VISION", System.IO.Path.GetFileName(visionCustomText.Text));
                    inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\createart\\" + mapNameTxt.Text + "_art.gsc", "PELVETO_SCRIPTPLACER_UGXMOD_VISION", System.IO.Path.GetFileNameWithoutExtension(visionCustomText.Text)); 
                }

                //Add to iwd
                try
                {
                    // The settings script replaces the maps/ugxm_user_settings.gsc entry in the
                    // map's pelveto_mod.iwd; AddFile with the "maps" folder gives the new entry
                    // the same path, and Save writes the archive back.
                    using (ZipFile zip = new ZipFile(RootPath + "\\mods\\" + mapNameTxt.Text + "\\pelveto_mod.iwd"))
                    {
                        zip.RemoveEntry("maps/ugxm_user_settings.gsc");
                        zip.AddFile(RootPath + "\\mods\\" + mapNameTxt.Text + "\\ugxm_user_settings.gsc", "maps");
                        zip.Save();
                    }
                    // The loose copy is deleted so that only the archive holds the settings; if
                    // anything above throws, the error is logged and the loose file stays.
                    File.Delete(RootPath + "\\mods\\" + mapNameTxt.Text + "\\ugxm_user_settings.gsc");
                }
                catch (Exception ex)
                {
                    writeToLog(ex.ToString());
                }
            }


            // Cleared so the next run asks about existing files again.
            yesToAllOverwrite = false;
            noToAllOverwrite = false;
            // placeFile sets the flag and closes the form when an overwrite prompt is closed
            // without a listed answer; in that case neither the button nor the message is touched.
            if (applicationIsClosing)
            {
                return; //overwrite cancelled: the program is closing
            }

            //Alert user
            generateBtn.Text = "Generate";
            generateBtn.Enabled = true;
            if (!writenLog)
            {
                MessageBox.Show("Map Successfully Created!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Map was created with errors.\nReview the log file for more info.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the caller picks the variant. When
        /// the box is ticked it places the script, appends its effect list to the _patch zone list,
        /// lists the script in .files and inserts the setup and thread calls; otherwise it clears
        /// both tokens so no easy-FX call remains in the map script.
        /// </summary>
        private void addEasyFX(bool isPELVETO)
        {
            if(fxIncludeEasyFXCb.Checked)
            {
                if(isPELVETO)
                {
                    placeFile(Properties.Resources.PELVETO_GSC_pelveto_easy_fx, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_easy_fx.gsc");
                    //need to add files
                    writeLineToFile(RootPath + "\\zone_source\\" + mapNameTxt.Text + "_patch.csv", "// PELVETO EASY-FX\nfx,env/fire/fx_fire_brush_smolder_sm\nfx,env/smoke/fx_smoke_smolder_md_gry\nfx,env/light/fx_glow_hanginglamp\nfx,env/electrical/fx_elec_player_md\nbio/insects/fx_insect_carcass_flies");
                }
                else
                {
                    placeFile(Properties.Resources.GSC_pelveto_easy_fx, RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\pelveto_easy_fx.gsc");
                    writeLineToFile(RootPath + "\\zone_source\\" + mapNameTxt.Text + "_patch.csv", "// PELVETO EASY-FX\nfx,env/fire/fx_fire_brush_smolder_sm\nfx,env/fire/fx_fire_detail_fade_14\nfx,env/fire/fx_fire_blown_md_blk_smk_distant_w\nfx,env/fire/fx_fire_oil_md\nfx,env/fire/fx_fire_campfire_small\nfx,env/fire/fx_fire_player_torso\nfx,env/light/fx_glow_hanginglamp\nfx,env/light/fx_glow_emergency_red_blink\nfx,env/electrical/fx_elec_player_md\nfx,maps/zombie/fx_zombie_wire_spark\nfx,env/smoke/fx_smoke_smolder_sm_blk\nfx,env/smoke/fx_smoke_smolder_md_gry\nfx,env/smoke/fx_smoke_smolder_lg_gry\nfx,env/smoke/fx_smoke_wood_chimney_med\nfx,explosions/fx_default_explosion\nfx,explosions/tank_impact_dirt\nfx,maps/zombie/fx_zombie_wire_spark");
                }
                writeLineToFile(RootPath + "\\mods\\" + mapNameTxt.Text + "\\" + mapNameTxt.Text + ".files", "maps\\pelveto_easy_fx.gsc");
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_FX_INIT", "maps\\pelveto_easy_fx::fx_setup();");
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_FX_THREAD", "level thread maps\\pelveto_easy_fx::fx_start();");
            }
            else
            {
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_FX_INIT", string.Empty);
                inFileTextChange(RootPath + "\\mods\\" + mapNameTxt.Text + "\\maps\\" + mapNameTxt.Text + ".gsc", "PELVETO_SCRIPTPLACER_FX_THREAD", string.Empty);
            }
        }

        /// <summary>
        /// Makes sure the patch zip is present with the expected hash, extracts it over the root,
        /// and marks the patch installed in the registry and the menu so later runs skip it. Retry
        /// runs the whole method again by recursion, and Cancel returns false.
        /// </summary>
        private bool installPELVETOPatch()
        {
            if(downloadPELVETOResource(Application.StartupPath + @"\_resources\PELVETO Modtools Patch v1.0.6.zip", "b1e818791fd033893700e8b9e718971b", "http://mapkit.example/downloads/PELVETO%20Modtools%20Patch%20v1.0.6.zip", "Downloading PELVETO Modtools Patch.."))
            {
                using (ZipFile zip = ZipFile.Read(Application.StartupPath + @"\_resources\PELVETO Modtools Patch v1.0.6.zip"))
                {
                        foreach (ZipEntry e in zip)
                        {
                            e.Extract(RootPath, ExtractExistingFileAction.OverwriteSilently);
                        }
                    
                }
                // Clears the stored value and locks the item unchecked; on later starts Form1_Load
                // finds the prefab folder and keeps it locked.
                WriteToRegistry("PatchInstalled", "Software\\PELVETO\\Script Placer++", "");
                menuItem11.Checked = false;
                menuItem11.Text = "PELVETO Modtools Patch Installed";
                menuItem11.Enabled = false;
            }
            else //download failed or cancelled
            {
                DialogResult dialogResult = MessageBox.Show("Download Failed, would you like to retry?", "ERROR", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                if (dialogResult == DialogResult.Retry)
                {
                   installPELVETOPatch();
                }
                else //user chose cancel, Continue without PELVETO Modtools Patch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Unchecking asks for confirmation and stores "disabled", which Form1_Load honours on
        /// later starts; checking again clears the stored value without asking. menuItem3_Click
        /// resets this for each new root.
        /// </summary>
        private void menuItem11_Click(object sender, EventArgs e)
        {
            if (menuItem11.Checked)
            {
                //check if user really wants to skip this step
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to skip this step?" +
                                                            "\n\n" + "The PELVETO Modtools Patch allows you to boot your map directly into developer_script mode by fixing existing bugs." +
                                                            " If you have already installed the PELVETO Modtools patch press \"Yes\". Your choice will be remembered per root folder.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.Yes)
                {
                    menuItem11.Checked = !menuItem11.Checked;
                    WriteToRegistry("PatchInstalled", "Software\\PELVETO\\Script Placer++", "disabled");
                }
            }

            else //menu item not checked
            {
                menuItem11.Checked = !menuItem11.Checked;
                WriteToRegistry("PatchInstalled", "Software\\PELVETO\\Script Placer++", "");
            }
        }

        private bool isMaterial(string path)
        {
            BinaryReader reader = new BinaryReader(File.OpenRead(path));
            byte first = reader.ReadByte();
            if (first == 0x4F)
            {
                return true; //Is
            }
            return false; //Not
        }

        /// <summary>
        /// Finds the entry whose name equals the relative path as it was written, e.g.
        /// "mods/mapname/fastcompile.iwd". It renames that entry in memory to its bare file name so
        /// extraction writes straight into the target folder instead of recreating mods/mapname
        /// below it; the archive is not saved, so the zip on disk keeps its names.
        /// </summary>
        private void externalFilePlacement(FileInfo zipEntryDir, FileInfo endFileDir)
        {
            //Search PELVETO Mod Standalone for the specified fileentry
            using (var zip = ZipFile.Read(Application.StartupPath + @"\_resources\pelveto_mod_standalone_v1.1.1.zip"))
            {
                foreach (ZipEntry e in zip)
                {
                    // Only the first match is extracted; if no entry matches, nothing is written
                    // and nothing is logged, and the target file name comes from the entry, with
                    // endFileDir supplying only the folder.
                    if (e.FileName == zipEntryDir.ToString())
                    {
                        e.FileName = Path.GetFileName(e.FileName);
                        //Extract specified file into current directory by specified fileloaction
                        e.Extract(endFileDir.Directory.ToString(), ExtractExistingFileAction.OverwriteSilently);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Writes embedded template bytes to newfile. A new file is written at once; an existing
        /// one is handled by the prompt or by an earlier "all" answer. It returns false when the
        /// application is closing or a write throws (logged) and true otherwise, including when the
        /// prompt is dismissed without OK and nothing is written.
        /// </summary>
        private bool placeFile(byte[] file, string newfile)
        {
            if (applicationIsClosing)
            {
                return false; //kill instruction as application closing
            }
            try
            {
                //Check if file exists
                if (!System.IO.File.Exists(newfile))
                {
                    System.IO.File.WriteAllBytes(newfile, file);
                }
                else if (!yesToAllOverwrite && !noToAllOverwrite) //display messagebox
                {
                    // The prompt names only the file, not its folder, so several files with the
                    // same name each raise their own prompt unless an "all" answer was given.
                    MessageBoxOverwrite messageBoxOverwrite = new MessageBoxOverwrite("Warning", "\"" + Path.GetFileName(newfile) + "\" already exists, would you like to overwrite it?", MessageBoxIcon.Warning);
                    if (messageBoxOverwrite.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The custom result enum is compared through int casts here; "Yes to All"
                        // overwrites this file and makes later clashes overwrite without asking.
                        if ((int)messageBoxOverwrite.returnValue == (int)MessageBoxOverwrite.customDialogResult.YesToAll)
                        {
                            System.IO.File.Delete(newfile);
                            System.IO.File.WriteAllBytes(newfile, file);
                            yesToAllOverwrite = true;
                        }

                        else if (messageBoxOverwrite.returnValue == MessageBoxOverwrite.customDialogResult.Yes)
                        {
                            System.IO.File.Delete(newfile);
                            System.IO.File.WriteAllBytes(newfile, file);
                        }
                        else if (messageBoxOverwrite.returnValue == MessageBoxOverwrite.customDialogResult.No)
                        {
                            // "No" keeps the old content as <name>.backup, replacing any earlier
                            // backup, and still writes the template over the original.
                            System.IO.File.Copy(newfile, newfile + ".backup", true);
                            System.IO.File.WriteAllBytes(newfile, file);
                        }
                        else if (messageBoxOverwrite.returnValue == MessageBoxOverwrite.customDialogResult.NoToAll)
                        {
                            System.IO.File.Copy(newfile, newfile + ".backup", true);
                            System.IO.File.WriteAllBytes(newfile, file);
                            noToAllOverwrite = true;
                        }
                        else
                        {
                            // Any other answer ends the application; the flag is set before Close
                            // so the remaining placeFile calls of this run return false straight
                            // away.
                            applicationIsClosing = true;
                            this.Close();
                        }
                    }
                }
                else if (noToAllOverwrite)
                {
                    // An earlier "No to All": back up, then write, without asking.
                    System.IO.File.Copy(newfile, newfile + ".backup", true);
                    System.IO.File.WriteAllBytes(newfile, file);
                }
                else //must of selected YesToAll
                {
                    System.IO.File.Delete(newfile);
                    System.IO.File.WriteAllBytes(newfile, file);
                }
                return true; //execution successful
            }
            catch (Exception e) //Error
            {
                writeToLog(e.ToString());
                return false; //execution failed
            }
        }

       

        /// <summary>
        /// CreateDirectory also creates any missing parents, so one call builds a whole chain such
        /// as mods\&lt;map&gt;\clientscripts\createfx. A failure is only logged, and later writes
        /// into that folder then fail and log on their own.
        /// </summary>
        private void createNewFolderDirectory(string dir)
        {
            //Check if directory exists
            if (!System.IO.Directory.Exists(dir))
            {
                try
                {
                    //Create directory
                    System.IO.Directory.CreateDirectory(dir);
                }
                catch (Exception e)
                {
                    writeToLog(e.ToString());
                }
            }
        }

        /// <summary>
        /// Replaces every occurrence of the token on every line and rewrites the file with CRLF
        /// line endings and a trailing line break, whatever endings it had before. Example: a line
        /// holding PELVETO_SCRIPTPLACER_MAPNAME becomes the same line with "my_map", and replacing
        /// with an empty string leaves the rest of that line in place.
        /// </summary>
        public void inFileTextChange(string path, string oldString, string newString)
        {
            //Input validation
            if (!File.Exists(path))
            {
                // A missing file returns without logging, so edits aimed at files that were never
                // placed do nothing.
                return;
            }

            try
            {
                StringBuilder sb = new StringBuilder();
                var lineText = "";
                var fileContents = File.ReadAllLines(path);

                foreach (var line in fileContents)
                {
                    if (line.Contains(oldString))
                    {
                        lineText = line.Replace(oldString, newString);
                        sb.Append(lineText + "\r\n");
                    }
                    else
                    {
                        sb.Append(line + "\r\n");
                    }
                }
                File.WriteAllText(path, sb.ToString());
            }
            catch (Exception e)
            {
                writeToLog(e.ToString());
            }
        }

        /// <summary>
        /// Returns the text that sits before "colorMap" in a binary file. It writes every byte as a
        /// two-digit hex pair, turns each pair back into a character, with characters outside the
        /// allowed ranges becoming '.', and then takes the run between the last '.' and the
        /// character just before "colorMap".
        /// </summary>
        private string getColorMapInMaterial(string path)
        {
            try
            {
                List<string> lines = new List<string>();
                FileStream fs = new FileStream(path, FileMode.Open);

                int data;
                int length = 0;

                while ((data = fs.ReadByte()) != -1)
                {
                    lines.Add(string.Format("{0:X2}", data));
                    length++;
                }

                fs.Dispose();

                string conc = "";
                foreach (string str in lines)
                {
                    conc += str;
                }

                StringBuilder value = new StringBuilder();
                List<char> charArray = new List<char>();

                for (int i = 0; i < conc.Length; i += 2)
                {
                    string st = conc.Substring(i, 2);
                    if (System.Text.RegularExpressions.Regex.IsMatch(st.ToString(), "^[a-zA-Z0-9_]*$"))
                    {
                        charArray.Add(Convert.ToChar(Regex.Replace(Convert.ToChar(Convert.ToUInt32(st, 16)).ToString(), @"[^\x09\x0A\x0D\x20-\xD7FF\xE000-\xFFFD\x10000-x10FFFF]", ".")));
                    }
                    else
                    {
                        charArray.Add('.');
                    }
                }
                string chart = "";
                foreach (char c in charArray)
                {
                    chart += c;
                }

                // The -1 skips the single separator character right before "colorMap". Example:
                // ".abc.colorMap" gives index 5, so this is 4; the loop finds '.' at 0 and the
                // substring from 1 with length 3 is "abc". Without "colorMap" IndexOf gives -1,
                // Substring throws, and the catch logs and returns null.
                int colorMapTotalLength = chart.IndexOf("colorMap") - 1;
                char[] chartChar = chart.ToCharArray();
                int indexOfColorMapPath = 0;

                for (int i = colorMapTotalLength - 1; i >= 0; i--)
                {
                    if (chartChar[i] == '.')
                    {
                        indexOfColorMapPath = i + 1;
                        break;
                    }
                }
                string iData = chart.Substring(indexOfColorMapPath, colorMapTotalLength - indexOfColorMapPath);
                
                return iData;
            }
            catch (Exception e)
            {
                writeToLog(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Compares the zip's MD5 with the expected value and logs both. A missing file or a
        /// mismatch opens the Downloader dialog, and only an OK result counts as success; a file
        /// that already matches needs no network, and the hash is not checked again here after a
        /// download.
        /// </summary>
        private bool downloadPELVETOResource(string pathToZip, string fileHash, string downloadLink, string windowTitle)
        {
            string hash = MD5Complete.GetMD5File(pathToZip);
            // The hash line is written through writeToLog, which sets writenLog, so the previous
            // value is put back to keep a normal check from turning the final message into a
            // warning.
            bool errorLogged = writenLog;
            writeToLog(pathToZip + ": Current Hash: " + Convert.ToString(hash) + " Correct Hash: " + fileHash);
            writenLog = errorLogged; //the hash line is no error
            System.Console.WriteLine("SCREENSHOT THIS!\n" + pathToZip + ": Current Hash: " + Convert.ToString(hash) + " Correct Hash: " + fileHash, "Debug", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (!System.IO.File.Exists(pathToZip) || hash != fileHash)
            {
                Downloader downloader = new Downloader(downloadLink, windowTitle, fileHash, new FileInfo(pathToZip));
                if (downloader.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
            }
            return true;
        }

        private void downloader_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            downloadProgress = e.ProgressPercentage;
        }

        /// <summary>
        /// Flags the run as having errors and appends an entry to log.txt in the current working
        /// directory, which need not be the executable's folder. Each entry starts with the time,
        /// the map name and "Admin" or "User", depending on whether the process runs with
        /// administrator rights; the file is created on first use.
        /// </summary>
        private void writeToLog(string message)
        {
            writenLog = true;

            //Determine if running in admin mode
            string isAdmin;
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            if (principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                isAdmin = "Admin";
            }
            else
            {
                isAdmin = "User";
            }
            
            //Create output
            System.IO.TextWriter tw = new System.IO.StreamWriter(Environment.CurrentDirectory + "\\log.txt", true);
            tw.Write(Environment.NewLine + System.DateTime.Now.ToString()
                + " - " + mapNameTxt.Text + " - " + isAdmin + Environment.NewLine + message + Environment.NewLine);
            
            //Close
            tw.Close();
        }

        /// <summary>
        /// AppendAllText creates the file if it is missing. The "\n" prefix puts the text on a new
        /// line; after inFileTextChange has run, the file already ends with a line break, so a
        /// blank line comes first.
        /// </summary>
        private void writeLineToFile(string path, string text)
        {
            try
            {
                System.IO.File.AppendAllText(path, "\n" + text);
            }
            catch (Exception e)
            {
                writeToLog(e.ToString());
            }           
        }

        #region Menu
        //Simple Mode
        private void menuItem9_Click(object sender, EventArgs e)
        {
            //Default Settings
            menuDisableConsole.Checked = false;
            // Resets the options shown only in the large layout before animating, so choices
            // hidden in the small window don't affect the next generation; the timer's direction
            // comes from isSimplistic, and the same click switches either way.
            menuInjectAnticheat.Checked = false;
            weatherNoneRadio.Checked = true;
            weatherCustomText.Text = string.Empty;
            fxIncludeEasyFXCb.Checked = false;
            visionCustomText.Text = string.Empty;
            pelvetoVisionFactoryRadio.Checked = true;

            simplisticAnimTimer.Start();           
        }

        /// <summary>
        /// Moves 10 pixels per tick toward the target size: growing to 530 by 550 when currently
        /// small, shrinking to 274 by 300 otherwise. Once both sizes are reached it snaps the exact
        /// sizes and positions, flips the mode, stores it and stops, e.g. a width of 274 reaches
        /// 534 after 26 ticks and is snapped back to 530.
        /// </summary>
        private void simplisticAnimTimer_Tick(object sender, EventArgs e)
        {
            //Simple mode
            if (isSimplistic)
            {
                if (this.Width <= 530)
                {
                    this.Width += 10; //speed
                    // The link label moves with the right edge so it stays next to the generate
                    // button.
                    linkLabel1.Location = new Point(linkLabel1.Location.X + 10, linkLabel1.Location.Y);
                }

                if (this.Height <= 550)
                {
                    this.Height += 10; //speed
                    // The bottom panel moves with the lower edge so its buttons stay visible.
                    panel1.Location = new Point(panel1.Location.X, panel1.Location.Y + 10);
                }

                // The last step can overshoot, e.g. a height of 550 still passes the <= test and
                // grows to 560, so this block sets the exact sizes and positions.
                if (this.Height >= 550 && this.Width >= 530)
                {
                    this.Height = 550;
                    this.Width = 530;
                    panel1.Location = new Point(-2, 467);
                    linkLabel1.Location = new Point(449, 11);
                    generateBtn.Location = new Point(428, 5);
                    isSimplistic = false;
                    menuItem9.Text = "Simplistic Mode";
                    // Stored so Form1_Load restores this mode on the next start.
                    WriteToRegistry("AppMode", "Software\\PELVETO\\Script Placer++", "advanced");
                    simplisticAnimTimer.Stop();
                }
            }

            //Expert mode
            else
            {
                if (this.Width >= 274)
                {
                    this.Width -= 10; //speed
                    linkLabel1.Location = new Point(linkLabel1.Location.X - 10, linkLabel1.Location.Y);
                }

                // Shrinking mirrors growing: the panel moves up with the lower edge, and the final
                // block snaps to the small layout.
                if (this.Height >= 300)
                {
                    this.Height -= 10; //speed
                    panel1.Location = new Point(panel1.Location.X, panel1.Location.Y - 10);
                }

                if (this.Height <= 300 && this.Width <= 274)
                {
                    this.Height = 300;
                    this.Width = 274;
                    panel1.Location = new Point(-2, 217);
                    generateBtn.Location = new Point(3, 5);
                    isSimplistic = true;
                    menuItem9.Text = "Advanced Mode";
                    // Stored so Form1_Load opens in the small layout next time.
                    WriteToRegistry("AppMode", "Software\\PELVETO\\Script Placer++", "simple");
                    simplisticAnimTimer.Stop();
                }
            }
        }
        private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
        {
            // The balloon shows only on a first run, when Form1_Load has stored the advanced mode,
            // so the animation shrinks the window; a second tip follows, and once it closes the
            // tray icon is hidden.
            simplisticAnimTimer.Start();
            notifyIcon1.ShowBalloonTip(10000, "PELVETO Script Placer++", "Switch back and forth from simplistic to advanced at anytime via the options menu.", System.Windows.Forms.ToolTipIcon.Info);
            notifyIcon1.BalloonTipClosed += new System.EventHandler(notifyIcon1_BalloonTipClosed);
        }

        private void notifyIcon1_BalloonTipClosed(object sender, EventArgs e)
        {
            // Hides the tray icon once the second tip closes, since nothing else uses it
            // afterwards.
            notifyIcon1.Visible = false;
        }

        private void menuItem7_Click(object sender, EventArgs e)
        {
            // Help items open a web page through sendToWeb, which offers Retry or Cancel when no
            // browser can be started.
            sendToWeb("http://mapkit.example/wiki/index.php?title=PELVETO_Script_Placer_2.0#FAQ", "Could Not Open Browser.\nPossible Issues:\n- No internet connection available\n- Program does not have permission to access internet\n- Default browser is undefined", "ERROR", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
        }

        private void menuItem6_Click(object sender, EventArgs e)
        {
            sendToWeb("http://mapkit.example/wiki/index.php?title=PELVETO_Script_Placer_2.0", "Could Not Open Browser.\nPossible Issues:\n- No internet connection available\n- Program does not have permission to access internet\n- Default browser is undefined", "ERROR", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
        }

        private void menuItem8_Click(object sender, EventArgs e)
        {
            sendToWeb("http://mapkit.example/forum/index.php?topic=4221", "Could Not Open Browser.\nPossible Issues:\n- No internet connection available\n- Program does not have permission to access internet\n- Default browser is undefined", "ERROR", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendToWeb("http://mapkit.example/forum/index.php?topic=4221", "Could Not Open Browser.\nPossible Issues:\n- No internet connection available\n- Program does not have permission to access internet\n- Default browser is undefined", "ERROR", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
        }

        private void menuItem10_Click(object sender, EventArgs e)
        {
            // Shown modally, so the main window waits until the About form closes.
            About aboutForm = new About();
            aboutForm.ShowDialog();
        }
        #endregion

        private void mapNameTxt_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to both Enter and Leave, so it toggles the placeholder: entering while the box
        /// holds "ugxm_example" clears it, and leaving it empty puts the default back. The default
        /// passes validation, so generating without editing uses it.
        /// </summary>
        private void mapNameTxt_Enter(object sender, EventArgs e)
        {
            if (mapNameTxt.Text == "ugxm_example")
            {
                mapNameTxt.Text = "";
            }
            else if (mapNameTxt.Text == "")
            {
                mapNameTxt.Text = "ugxm_example";
            }
        }

        private void displayNameTxt_Enter(object sender, EventArgs e)
        {
            // Same toggle for the display name with "Example Map"; that default contains only
            // letters and a space, so it passes validation too.
            if (displayNameTxt.Text == "Example Map")
            {
                displayNameTxt.Text = "";
            }
            else if (displayNameTxt.Text == "")
            {
                displayNameTxt.Text = "Example Map";
            }
        }
    }
}
