/*
 * Shows a modal Yes/No/Cancel prompt with a checkbox that can turn Yes or No into YesToAll or
 * NoToAll for the caller to reuse. The constructor stores the caption and message and plays a
 * system sound, and the Load handler copies them onto the form. Every button sets DialogResult to
 * OK, which closes a dialog opened with ShowDialog, so the caller must read returnValue to learn
 * which choice was made.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElreNex
{
    public class MessageBoxOverwrite : Form
    {
        public enum customDialogResult { YesToAll, Yes, No, NoToAll, Cancel }

        private string header;
        private string body;

        /// <summary>
        /// Holds the enum's zero value, YesToAll, until a button handler assigns it.
        /// </summary>
        public customDialogResult returnValue;

        public MessageBoxOverwrite(string headerSent, string bodySent, MessageBoxIcon icon)
        {
            this.InitializeComponent();

            this.header = headerSent;
            this.body = bodySent;

            // Only Asterisk and Exclamation play a sound, and they play at construction time
            // rather than when the form is shown.
            switch (icon)
            {
                case MessageBoxIcon.Asterisk: { System.Media.SystemSounds.Asterisk.Play(); break; }
                case MessageBoxIcon.Exclamation: { System.Media.SystemSounds.Exclamation.Play(); break; }
                default: { break; }
            }
        }

        private void MessageBoxOverwrite_Load(object sender, EventArgs e)
        {
            Text = this.header;
            messageBoxText.Text = this.body;
            messageBoxText.AutoSize = true;
            // A height of 0 leaves the height unlimited, so long text wraps at the form width
            // minus 30 and the label grows downward.
            messageBoxText.MaximumSize = new Size(Width - 30, 0);
        }

        private void yesToAllBtn_Click(object sender, EventArgs e)
        {
            this.returnValue = customDialogResult.YesToAll;
            this.DialogResult = DialogResult.OK;
        }

        private void yesBtn_Click(object sender, EventArgs e)
        {
            // Reads the checkbox at click time, which turns this choice into its ToAll variant.
            if (selectedOptionCb.Checked)
            {
                this.returnValue = customDialogResult.YesToAll;
            }
            else
            {
                this.returnValue = customDialogResult.Yes;
            }

            this.DialogResult = DialogResult.OK;
        }

        private void noBtn_Click(object sender, EventArgs e)
        {
            if (selectedOptionCb.Checked)
            {
                this.returnValue = customDialogResult.NoToAll;
            }
            else
            {
                this.returnValue = customDialogResult.No;
            }

            this.DialogResult = DialogResult.OK;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.returnValue = customDialogResult.Cancel;
            this.DialogResult = DialogResult.OK;
        }

        #region designer generated

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.messageBoxText = new System.Windows.Forms.Label();
            this.yesBtn = new System.Windows.Forms.Button();
            this.noBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.selectedOptionCb = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // messageBoxText
            // 
            this.messageBoxText.AutoSize = true;
            this.messageBoxText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageBoxText.Location = new System.Drawing.Point(22, 30);
            this.messageBoxText.Name = "messageBoxText";
            this.messageBoxText.Size = new System.Drawing.Size(13, 13);
            this.messageBoxText.TabIndex = 0;
            this.messageBoxText.Text = "--";
            // 
            // yesBtn
            // 
            this.yesBtn.Location = new System.Drawing.Point(176, 115);
            this.yesBtn.Name = "yesBtn";
            this.yesBtn.Size = new System.Drawing.Size(75, 23);
            this.yesBtn.TabIndex = 3;
            this.yesBtn.Text = "Yes";
            this.yesBtn.UseVisualStyleBackColor = true;
            this.yesBtn.Click += new System.EventHandler(this.yesBtn_Click);
            // 
            // noBtn
            // 
            this.noBtn.Location = new System.Drawing.Point(257, 115);
            this.noBtn.Name = "noBtn";
            this.noBtn.Size = new System.Drawing.Size(75, 23);
            this.noBtn.TabIndex = 4;
            this.noBtn.Text = "No";
            this.noBtn.UseVisualStyleBackColor = true;
            this.noBtn.Click += new System.EventHandler(this.noBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(338, 115);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 6;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // selectedOptionCb
            // 
            this.selectedOptionCb.AutoSize = true;
            this.selectedOptionCb.Location = new System.Drawing.Point(176, 92);
            this.selectedOptionCb.Name = "selectedOptionCb";
            this.selectedOptionCb.Size = new System.Drawing.Size(155, 17);
            this.selectedOptionCb.TabIndex = 7;
            this.selectedOptionCb.Text = "Use Selected Option For All";
            this.selectedOptionCb.UseVisualStyleBackColor = true;
            // 
            // MessageBoxOverwrite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 150);
            this.Controls.Add(this.selectedOptionCb);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.noBtn);
            this.Controls.Add(this.yesBtn);
            this.Controls.Add(this.messageBoxText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MessageBoxOverwrite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PELVETO Script Placer";
            this.Load += new System.EventHandler(this.MessageBoxOverwrite_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label messageBoxText;
        private System.Windows.Forms.Button yesBtn;
        private System.Windows.Forms.Button noBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.CheckBox selectedOptionCb;

        #endregion designer generated
    }


}
