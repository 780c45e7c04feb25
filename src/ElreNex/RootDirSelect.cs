using System;
using System.IO;
using System.Windows.Forms;

namespace ElreNex
{
    /// <summary>
    /// Asks for the game's root directory. OK closes the dialog only with a folder that exists;
    /// status then reads Success and textBox1 holds the folder.
    /// </summary>
    public class RootDirSelect : Form
    {
        public enum FilePathChecker { Success, NotFound }

        public FilePathChecker status = FilePathChecker.NotFound;

        private string cod5Path;

        public RootDirSelect(string currentRoot, string cod5Path)
        {
            this.InitializeComponent();

            this.cod5Path = cod5Path;
            textBox1.Text = currentRoot;
            // Only offered when the registry knows where COD5 is installed
            cod5Btn.Enabled = !string.IsNullOrEmpty(cod5Path);
        }

        private void browseBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = "Please select your COD5 root directory.";
            folderDialog.SelectedPath = textBox1.Text;
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = folderDialog.SelectedPath;
            }
        }

        private void cod5Btn_Click(object sender, EventArgs e)
        {
            textBox1.Text = this.cod5Path;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(textBox1.Text))
            {
                this.status = FilePathChecker.Success;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.status = FilePathChecker.NotFound;
                MessageBox.Show("The folder \"" + textBox1.Text + "\" doesn't exist.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region designer generated

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.browseBtn = new System.Windows.Forms.Button();
            this.cod5Btn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "COD5 Root Directory:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(15, 34);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(360, 20);
            this.textBox1.TabIndex = 1;
            // 
            // browseBtn
            // 
            this.browseBtn.Location = new System.Drawing.Point(381, 32);
            this.browseBtn.Name = "browseBtn";
            this.browseBtn.Size = new System.Drawing.Size(30, 23);
            this.browseBtn.TabIndex = 2;
            this.browseBtn.Text = "...";
            this.browseBtn.UseVisualStyleBackColor = true;
            this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
            // 
            // cod5Btn
            // 
            this.cod5Btn.Location = new System.Drawing.Point(15, 65);
            this.cod5Btn.Name = "cod5Btn";
            this.cod5Btn.Size = new System.Drawing.Size(140, 23);
            this.cod5Btn.TabIndex = 3;
            this.cod5Btn.Text = "Use COD5 Install Path";
            this.cod5Btn.UseVisualStyleBackColor = true;
            this.cod5Btn.Click += new System.EventHandler(this.cod5Btn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(255, 65);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 4;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(336, 65);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // RootDirSelect
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(424, 100);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cod5Btn);
            this.Controls.Add(this.browseBtn);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RootDirSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Root Directory";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button browseBtn;
        private System.Windows.Forms.Button cod5Btn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;

        #endregion designer generated
    }
}
