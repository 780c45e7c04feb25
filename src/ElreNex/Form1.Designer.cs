namespace ElreNex {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fxIncludeEasyFXCb = new System.Windows.Forms.CheckBox();
            this.weatherCustomButton = new System.Windows.Forms.Button();
            this.weatherCustomText = new System.Windows.Forms.TextBox();
            this.weatherCustomRadio = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.weatherRainRadio = new System.Windows.Forms.RadioButton();
            this.weatherSnowRadio = new System.Windows.Forms.RadioButton();
            this.weatherNoneRadio = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.menuInjectAnticheat = new System.Windows.Forms.CheckBox();
            this.visionCustomButton = new System.Windows.Forms.Button();
            this.menuDisableConsole = new System.Windows.Forms.CheckBox();
            this.pelvetoVisionCustomRadio = new System.Windows.Forms.RadioButton();
            this.visionCustomText = new System.Windows.Forms.TextBox();
            this.pelvetoVisionFactoryRadio = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.pelvetoTimedCheck = new System.Windows.Forms.CheckBox();
            this.pelvetoBossCheck = new System.Windows.Forms.CheckBox();
            this.pelvetoObjectivesCheck = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.mapSourceCustomBtn = new System.Windows.Forms.Button();
            this.mapSourceCustomTxt = new System.Windows.Forms.TextBox();
            this.mapSourceCustomRadio = new System.Windows.Forms.RadioButton();
            this.mapSourceSetupRadio = new System.Windows.Forms.RadioButton();
            this.mapSourceBlankRadio = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.displayNameTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mapNameTxt = new System.Windows.Forms.TextBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.simplisticAnimTimer = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.generateBtn = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fxIncludeEasyFXCb);
            this.groupBox2.Controls.Add(this.weatherCustomButton);
            this.groupBox2.Controls.Add(this.weatherCustomText);
            this.groupBox2.Controls.Add(this.weatherCustomRadio);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.weatherRainRadio);
            this.groupBox2.Controls.Add(this.weatherSnowRadio);
            this.groupBox2.Controls.Add(this.weatherNoneRadio);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(267, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(249, 201);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "FX";
            // 
            // fxIncludeEasyFXCb
            // 
            this.fxIncludeEasyFXCb.AutoSize = true;
            this.fxIncludeEasyFXCb.Location = new System.Drawing.Point(6, 166);
            this.fxIncludeEasyFXCb.Name = "fxIncludeEasyFXCb";
            this.fxIncludeEasyFXCb.Size = new System.Drawing.Size(129, 17);
            this.fxIncludeEasyFXCb.TabIndex = 7;
            this.fxIncludeEasyFXCb.Text = "Include PELVETO Easy FX";
            this.fxIncludeEasyFXCb.UseVisualStyleBackColor = true;
            // 
            // weatherCustomButton
            // 
            this.weatherCustomButton.Location = new System.Drawing.Point(158, 122);
            this.weatherCustomButton.Name = "weatherCustomButton";
            this.weatherCustomButton.Size = new System.Drawing.Size(25, 23);
            this.weatherCustomButton.TabIndex = 6;
            this.weatherCustomButton.Text = "...";
            this.toolTip1.SetToolTip(this.weatherCustomButton, "Browse..");
            this.weatherCustomButton.UseVisualStyleBackColor = true;
            this.weatherCustomButton.Visible = false;
            this.weatherCustomButton.Click += new System.EventHandler(this.weatherCustomButton_Click);
            // 
            // weatherCustomText
            // 
            this.weatherCustomText.Location = new System.Drawing.Point(6, 124);
            this.weatherCustomText.Name = "weatherCustomText";
            this.weatherCustomText.Size = new System.Drawing.Size(146, 20);
            this.weatherCustomText.TabIndex = 5;
            this.weatherCustomText.Visible = false;
            // 
            // weatherCustomRadio
            // 
            this.weatherCustomRadio.AutoSize = true;
            this.weatherCustomRadio.Location = new System.Drawing.Point(6, 101);
            this.weatherCustomRadio.Name = "weatherCustomRadio";
            this.weatherCustomRadio.Size = new System.Drawing.Size(60, 17);
            this.weatherCustomRadio.TabIndex = 4;
            this.weatherCustomRadio.TabStop = true;
            this.weatherCustomRadio.Text = "Custom";
            this.weatherCustomRadio.UseVisualStyleBackColor = true;
            this.weatherCustomRadio.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(18, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Weather";
            this.toolTip1.SetToolTip(this.label1, "Weather FX used in map");
            // 
            // weatherRainRadio
            // 
            this.weatherRainRadio.AutoSize = true;
            this.weatherRainRadio.Location = new System.Drawing.Point(6, 78);
            this.weatherRainRadio.Name = "weatherRainRadio";
            this.weatherRainRadio.Size = new System.Drawing.Size(47, 17);
            this.weatherRainRadio.TabIndex = 2;
            this.weatherRainRadio.TabStop = true;
            this.weatherRainRadio.Text = "Rain";
            this.weatherRainRadio.UseVisualStyleBackColor = true;
            // 
            // weatherSnowRadio
            // 
            this.weatherSnowRadio.AutoSize = true;
            this.weatherSnowRadio.Location = new System.Drawing.Point(6, 55);
            this.weatherSnowRadio.Name = "weatherSnowRadio";
            this.weatherSnowRadio.Size = new System.Drawing.Size(52, 17);
            this.weatherSnowRadio.TabIndex = 1;
            this.weatherSnowRadio.TabStop = true;
            this.weatherSnowRadio.Text = "Snow";
            this.weatherSnowRadio.UseVisualStyleBackColor = true;
            // 
            // weatherNoneRadio
            // 
            this.weatherNoneRadio.AutoSize = true;
            this.weatherNoneRadio.Checked = true;
            this.weatherNoneRadio.Location = new System.Drawing.Point(6, 32);
            this.weatherNoneRadio.Name = "weatherNoneRadio";
            this.weatherNoneRadio.Size = new System.Drawing.Size(51, 17);
            this.weatherNoneRadio.TabIndex = 0;
            this.weatherNoneRadio.TabStop = true;
            this.weatherNoneRadio.Text = "None";
            this.weatherNoneRadio.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.menuInjectAnticheat);
            this.groupBox1.Controls.Add(this.visionCustomButton);
            this.groupBox1.Controls.Add(this.menuDisableConsole);
            this.groupBox1.Controls.Add(this.pelvetoVisionCustomRadio);
            this.groupBox1.Controls.Add(this.visionCustomText);
            this.groupBox1.Controls.Add(this.pelvetoVisionFactoryRadio);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.pelvetoTimedCheck);
            this.groupBox1.Controls.Add(this.pelvetoBossCheck);
            this.groupBox1.Controls.Add(this.pelvetoObjectivesCheck);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(12, 219);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(504, 242);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PELVETO Mod Configuration";
            // 
            // menuInjectAnticheat
            // 
            this.menuInjectAnticheat.AutoSize = true;
            this.menuInjectAnticheat.Enabled = false;
            this.menuInjectAnticheat.Location = new System.Drawing.Point(7, 19);
            this.menuInjectAnticheat.Name = "menuInjectAnticheat";
            this.menuInjectAnticheat.Size = new System.Drawing.Size(75, 17);
            this.menuInjectAnticheat.TabIndex = 27;
            this.menuInjectAnticheat.Text = "Anti-Cheat";
            this.toolTip1.SetToolTip(this.menuInjectAnticheat, "Adds PELVETO Anti-Cheat to map in menu");
            this.menuInjectAnticheat.UseVisualStyleBackColor = true;
            // 
            // visionCustomButton
            // 
            this.visionCustomButton.Location = new System.Drawing.Point(159, 190);
            this.visionCustomButton.Name = "visionCustomButton";
            this.visionCustomButton.Size = new System.Drawing.Size(25, 27);
            this.visionCustomButton.TabIndex = 8;
            this.visionCustomButton.Text = "...";
            this.toolTip1.SetToolTip(this.visionCustomButton, "Browse..");
            this.visionCustomButton.UseVisualStyleBackColor = true;
            this.visionCustomButton.Visible = false;
            this.visionCustomButton.Click += new System.EventHandler(this.visionCustomButton_Click);
            // 
            // menuDisableConsole
            // 
            this.menuDisableConsole.AutoSize = true;
            this.menuDisableConsole.Location = new System.Drawing.Point(7, 42);
            this.menuDisableConsole.Name = "menuDisableConsole";
            this.menuDisableConsole.Size = new System.Drawing.Size(102, 17);
            this.menuDisableConsole.TabIndex = 26;
            this.menuDisableConsole.Text = "Disable Console";
            this.menuDisableConsole.UseVisualStyleBackColor = true;
            // 
            // pelvetoVisionCustomRadio
            // 
            this.pelvetoVisionCustomRadio.AutoSize = true;
            this.pelvetoVisionCustomRadio.Enabled = false;
            this.pelvetoVisionCustomRadio.Location = new System.Drawing.Point(7, 169);
            this.pelvetoVisionCustomRadio.Name = "pelvetoVisionCustomRadio";
            this.pelvetoVisionCustomRadio.Size = new System.Drawing.Size(60, 17);
            this.pelvetoVisionCustomRadio.TabIndex = 13;
            this.pelvetoVisionCustomRadio.TabStop = true;
            this.pelvetoVisionCustomRadio.Text = "Custom";
            this.toolTip1.SetToolTip(this.pelvetoVisionCustomRadio, "Specify Custom Vision");
            this.pelvetoVisionCustomRadio.UseVisualStyleBackColor = true;
            this.pelvetoVisionCustomRadio.CheckedChanged += new System.EventHandler(this.pelvetoVisionCustomRadio_CheckedChanged);
            // 
            // visionCustomText
            // 
            this.visionCustomText.Location = new System.Drawing.Point(7, 192);
            this.visionCustomText.Name = "visionCustomText";
            this.visionCustomText.Size = new System.Drawing.Size(146, 20);
            this.visionCustomText.TabIndex = 7;
            this.visionCustomText.Visible = false;
            // 
            // pelvetoVisionFactoryRadio
            // 
            this.pelvetoVisionFactoryRadio.AutoSize = true;
            this.pelvetoVisionFactoryRadio.Checked = true;
            this.pelvetoVisionFactoryRadio.Enabled = false;
            this.pelvetoVisionFactoryRadio.Location = new System.Drawing.Point(7, 147);
            this.pelvetoVisionFactoryRadio.Name = "pelvetoVisionFactoryRadio";
            this.pelvetoVisionFactoryRadio.Size = new System.Drawing.Size(60, 17);
            this.pelvetoVisionFactoryRadio.TabIndex = 11;
            this.pelvetoVisionFactoryRadio.TabStop = true;
            this.pelvetoVisionFactoryRadio.Text = "Factory";
            this.toolTip1.SetToolTip(this.pelvetoVisionFactoryRadio, "Default DLC3");
            this.pelvetoVisionFactoryRadio.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(19, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Vision";
            this.toolTip1.SetToolTip(this.label5, "Weather FX used in map");
            // 
            // pelvetoTimedCheck
            // 
            this.pelvetoTimedCheck.AutoSize = true;
            this.pelvetoTimedCheck.Enabled = false;
            this.pelvetoTimedCheck.Location = new System.Drawing.Point(7, 111);
            this.pelvetoTimedCheck.Name = "pelvetoTimedCheck";
            this.pelvetoTimedCheck.Size = new System.Drawing.Size(139, 17);
            this.pelvetoTimedCheck.TabIndex = 9;
            this.pelvetoTimedCheck.Text = "Timed Gameplay Option";
            this.toolTip1.SetToolTip(this.pelvetoTimedCheck, "Player is allowed to choose timed gameplay");
            this.pelvetoTimedCheck.UseVisualStyleBackColor = true;
            // 
            // pelvetoBossCheck
            // 
            this.pelvetoBossCheck.AutoSize = true;
            this.pelvetoBossCheck.Enabled = false;
            this.pelvetoBossCheck.Location = new System.Drawing.Point(7, 88);
            this.pelvetoBossCheck.Name = "pelvetoBossCheck";
            this.pelvetoBossCheck.Size = new System.Drawing.Size(49, 17);
            this.pelvetoBossCheck.TabIndex = 8;
            this.pelvetoBossCheck.Text = "Boss";
            this.toolTip1.SetToolTip(this.pelvetoBossCheck, "Enables PELVETO Boss");
            this.pelvetoBossCheck.UseVisualStyleBackColor = true;
            // 
            // pelvetoObjectivesCheck
            // 
            this.pelvetoObjectivesCheck.AutoSize = true;
            this.pelvetoObjectivesCheck.Enabled = false;
            this.pelvetoObjectivesCheck.Location = new System.Drawing.Point(6, 65);
            this.pelvetoObjectivesCheck.Name = "pelvetoObjectivesCheck";
            this.pelvetoObjectivesCheck.Size = new System.Drawing.Size(76, 17);
            this.pelvetoObjectivesCheck.TabIndex = 1;
            this.pelvetoObjectivesCheck.Text = "Objectives";
            this.toolTip1.SetToolTip(this.pelvetoObjectivesCheck, "Map contains objectives");
            this.pelvetoObjectivesCheck.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.mapSourceCustomBtn);
            this.groupBox4.Controls.Add(this.mapSourceCustomTxt);
            this.groupBox4.Controls.Add(this.mapSourceCustomRadio);
            this.groupBox4.Controls.Add(this.mapSourceSetupRadio);
            this.groupBox4.Controls.Add(this.mapSourceBlankRadio);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.displayNameTxt);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.mapNameTxt);
            this.groupBox4.Location = new System.Drawing.Point(12, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(249, 201);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "General Settings";
            // 
            // mapSourceCustomBtn
            // 
            this.mapSourceCustomBtn.Location = new System.Drawing.Point(222, 164);
            this.mapSourceCustomBtn.Name = "mapSourceCustomBtn";
            this.mapSourceCustomBtn.Size = new System.Drawing.Size(24, 23);
            this.mapSourceCustomBtn.TabIndex = 28;
            this.mapSourceCustomBtn.Text = "...";
            this.mapSourceCustomBtn.UseVisualStyleBackColor = true;
            this.mapSourceCustomBtn.Visible = false;
            this.mapSourceCustomBtn.Click += new System.EventHandler(this.mapSourceCustomBtn_Click);
            // 
            // mapSourceCustomTxt
            // 
            this.mapSourceCustomTxt.Location = new System.Drawing.Point(70, 166);
            this.mapSourceCustomTxt.Name = "mapSourceCustomTxt";
            this.mapSourceCustomTxt.Size = new System.Drawing.Size(147, 20);
            this.mapSourceCustomTxt.TabIndex = 8;
            this.mapSourceCustomTxt.Visible = false;
            // 
            // mapSourceCustomRadio
            // 
            this.mapSourceCustomRadio.AutoSize = true;
            this.mapSourceCustomRadio.Location = new System.Drawing.Point(10, 167);
            this.mapSourceCustomRadio.Name = "mapSourceCustomRadio";
            this.mapSourceCustomRadio.Size = new System.Drawing.Size(63, 17);
            this.mapSourceCustomRadio.TabIndex = 7;
            this.mapSourceCustomRadio.Text = "Custom:";
            this.toolTip1.SetToolTip(this.mapSourceCustomRadio, "Custom .map file of your choice");
            this.mapSourceCustomRadio.UseVisualStyleBackColor = true;
            this.mapSourceCustomRadio.CheckedChanged += new System.EventHandler(this.mapSourceCustomRadio_CheckedChanged);
            // 
            // mapSourceSetupRadio
            // 
            this.mapSourceSetupRadio.AutoSize = true;
            this.mapSourceSetupRadio.Checked = true;
            this.mapSourceSetupRadio.Location = new System.Drawing.Point(92, 146);
            this.mapSourceSetupRadio.Name = "mapSourceSetupRadio";
            this.mapSourceSetupRadio.Size = new System.Drawing.Size(77, 17);
            this.mapSourceSetupRadio.TabIndex = 6;
            this.mapSourceSetupRadio.TabStop = true;
            this.mapSourceSetupRadio.Text = "Setup Map";
            this.toolTip1.SetToolTip(this.mapSourceSetupRadio, "Includes spawners, zones, etc.");
            this.mapSourceSetupRadio.UseVisualStyleBackColor = true;
            // 
            // mapSourceBlankRadio
            // 
            this.mapSourceBlankRadio.AutoSize = true;
            this.mapSourceBlankRadio.Location = new System.Drawing.Point(9, 146);
            this.mapSourceBlankRadio.Name = "mapSourceBlankRadio";
            this.mapSourceBlankRadio.Size = new System.Drawing.Size(76, 17);
            this.mapSourceBlankRadio.TabIndex = 5;
            this.mapSourceBlankRadio.Text = "Blank Map";
            this.toolTip1.SetToolTip(this.mapSourceBlankRadio, "Blank .map file");
            this.mapSourceBlankRadio.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 130);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Map Source:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Display Name:";
            this.toolTip1.SetToolTip(this.label3, "Display name shown to users");
            // 
            // displayNameTxt
            // 
            this.displayNameTxt.Location = new System.Drawing.Point(6, 71);
            this.displayNameTxt.Name = "displayNameTxt";
            this.displayNameTxt.Size = new System.Drawing.Size(124, 20);
            this.displayNameTxt.TabIndex = 2;
            this.displayNameTxt.Text = "Example Map";
            this.displayNameTxt.Enter += new System.EventHandler(this.displayNameTxt_Enter);
            this.displayNameTxt.Leave += new System.EventHandler(this.displayNameTxt_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Map Folder Name";
            this.toolTip1.SetToolTip(this.label2, "Map name specified in script");
            // 
            // mapNameTxt
            // 
            this.mapNameTxt.Location = new System.Drawing.Point(6, 32);
            this.mapNameTxt.Name = "mapNameTxt";
            this.mapNameTxt.Size = new System.Drawing.Size(124, 20);
            this.mapNameTxt.TabIndex = 0;
            this.mapNameTxt.Text = "ugxm_example";
            this.mapNameTxt.Enter += new System.EventHandler(this.mapNameTxt_Enter);
            this.mapNameTxt.Leave += new System.EventHandler(this.mapNameTxt_Enter);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem5});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem4});
            this.menuItem1.Text = "File";
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 0;
            this.menuItem4.Text = "Exit";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3,
            this.menuItem9,
            this.menuItem11});
            this.menuItem2.Text = "Options";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 0;
            this.menuItem3.Text = "Select Root Directory";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 1;
            this.menuItem9.Text = "Simplistic Mode";
            this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Checked = true;
            this.menuItem11.Enabled = false;
            this.menuItem11.Index = 2;
            this.menuItem11.Text = "Auto-Install PELVETO Patch";
            this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 2;
            this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem6,
            this.menuItem7,
            this.menuItem8,
            this.menuItem10});
            this.menuItem5.Text = "Help";
            // 
            // menuItem6
            // 
            this.menuItem6.Enabled = false;
            this.menuItem6.Index = 0;
            this.menuItem6.Text = "Tutorial";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Enabled = false;
            this.menuItem7.Index = 1;
            this.menuItem7.Text = "FAQ";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Enabled = false;
            this.menuItem8.Index = 2;
            this.menuItem8.Text = "Ask a Question";
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Enabled = false;
            this.menuItem10.Index = 3;
            this.menuItem10.Text = "About";
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // simplisticAnimTimer
            // 
            this.simplisticAnimTimer.Interval = 1;
            this.simplisticAnimTimer.Tick += new System.EventHandler(this.simplisticAnimTimer_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Script Placer++";
            this.notifyIcon1.Visible = true;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ElreNex.Properties.Resources.bar;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.generateBtn);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Location = new System.Drawing.Point(-2, 467);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(613, 36);
            this.panel1.TabIndex = 7;
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(214, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(207, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Swap to/from PELVETO Mod/Stock Compile";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // generateBtn
            // 
            this.generateBtn.Location = new System.Drawing.Point(428, 5);
            this.generateBtn.Name = "generateBtn";
            this.generateBtn.Size = new System.Drawing.Size(90, 23);
            this.generateBtn.TabIndex = 6;
            this.generateBtn.Text = "Generate Map";
            this.generateBtn.UseVisualStyleBackColor = true;
            this.generateBtn.Click += new System.EventHandler(this.generateBtn_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Enabled = false;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.linkLabel1.Location = new System.Drawing.Point(3, 10);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(69, 13);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Report a bug";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 502);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "PELVETO Mod Helper v0.0.2.4";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button weatherCustomButton;
        private System.Windows.Forms.TextBox weatherCustomText;
        private System.Windows.Forms.RadioButton weatherCustomRadio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton weatherRainRadio;
        private System.Windows.Forms.RadioButton weatherSnowRadio;
        private System.Windows.Forms.RadioButton weatherNoneRadio;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        
        private System.Windows.Forms.TextBox mapNameTxt;

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox displayNameTxt;

        private System.Windows.Forms.CheckBox pelvetoTimedCheck;
        private System.Windows.Forms.CheckBox pelvetoBossCheck;
        private System.Windows.Forms.CheckBox pelvetoObjectivesCheck;

        private System.Windows.Forms.Button visionCustomButton;
        private System.Windows.Forms.RadioButton pelvetoVisionCustomRadio;
        private System.Windows.Forms.TextBox visionCustomText;
        private System.Windows.Forms.RadioButton pelvetoVisionFactoryRadio;
        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ErrorProvider errorProvider1;

        private System.Windows.Forms.Button generateBtn;

        private System.Windows.Forms.CheckBox fxIncludeEasyFXCb;

        private System.Windows.Forms.CheckBox menuInjectAnticheat;
        private System.Windows.Forms.CheckBox menuDisableConsole;
        private System.Windows.Forms.RadioButton mapSourceSetupRadio;
        private System.Windows.Forms.RadioButton mapSourceBlankRadio;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button mapSourceCustomBtn;
        private System.Windows.Forms.TextBox mapSourceCustomTxt;
        private System.Windows.Forms.RadioButton mapSourceCustomRadio;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem9;

        private System.Windows.Forms.Timer simplisticAnimTimer;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem menuItem11;
        private System.Windows.Forms.Button button1;
    }
}
