using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ElreNex
{
    /// <summary>
    /// Downloads one file with a progress bar. Closes with OK once the file is complete, and with
    /// Cancel when the download fails or the user cancels it (the partial file is removed).
    /// The caller compares the file's hash before it; this class does not check it.
    /// </summary>
    public class Downloader : Form
    {
        private string url;
        private FileInfo target;
        private WebClient client;

        public Downloader(string url, string windowTitle, string md5, FileInfo target)
        {
            this.InitializeComponent();

            this.url = url;
            this.target = target;
            Text = windowTitle;
            statusLabel.Text = "Downloading " + target.Name + "..";
        }

        private void Downloader_Shown(object sender, EventArgs e)
        {
            try
            {
                target.Directory.Create();
                client = new WebClient();
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
                client.DownloadFileAsync(new Uri(url), target.FullName);
            }
            catch (Exception)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar1.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            statusLabel.Text = "Downloading " + target.Name + ".. " + (e.BytesReceived / 1024) + " KB";
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            client.Dispose();
            if (e.Error != null || e.Cancelled)
            {
                try
                {
                    File.Delete(target.FullName);
                }
                catch (Exception)
                {
                }
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                progressBar1.Value = 100;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            if (client != null)
            {
                client.CancelAsync(); //completes with Cancelled
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        #region designer generated

        private void InitializeComponent()
        {
            this.statusLabel = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 12);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(13, 13);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.Text = "--";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(15, 34);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(396, 23);
            this.progressBar1.TabIndex = 1;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(336, 65);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // Downloader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 100);
            this.ControlBox = false;
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.statusLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Downloader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.Downloader_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button cancelBtn;

        #endregion designer generated
    }
}
