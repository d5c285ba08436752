/*
 * A borderless, centred form outside the taskbar that holds a BackgroundWorker, a progress bar, a
 * description label and an abort button. Callers attach their work to the public Worker and start
 * it through RunWorker. The abort button requests cancellation and raises the Cancel flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalraRo.Integrations.BaseLinker.GUI.Forms
{
    public class FloatingProgressBar : Form
    {
        private IContainer components = null;
        private Label lblProgressDescription;
        private Button btnAbort;

        public BackgroundWorker Worker;
        public string ProgressText 
        { 
            set 
            { 
                if(lblProgressDescription != null) 
                    lblProgressDescription.Text = value;
                // Refresh repaints at once instead of waiting for the message loop.
                this.Refresh(); 
            }
        }
        public ProgressBar ProgressBar;
        public bool Cancel = false;

        public FloatingProgressBar(int maximum, bool showCancelButton = true)
        {
            // InitializeComponent must run first, because it creates the Worker, ProgressBar and
            // btnAbort that the next lines configure.
            InitializeComponent();
            Worker.WorkerReportsProgress = true;
            // Cancellation is supported only when the abort button is shown.
            Worker.WorkerSupportsCancellation = showCancelButton;
            btnAbort.Visible = showCancelButton;
            ProgressBar.Maximum = maximum;
        }

        public void RunWorker()
        {
            // RunWorkerAsync throws InvalidOperationException if the worker is already busy.
            Worker.RunWorkerAsync();
            BringToFront();
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            if (Worker.WorkerSupportsCancellation)
                Worker.CancelAsync();
            // Cancel is set even when the worker does not support cancellation, so work can still
            // poll this flag.
            Cancel = true;
        }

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
            this.ProgressBar = new ProgressBar();
            this.lblProgressDescription = new Label();
            this.Worker = new BackgroundWorker();
            this.btnAbort = new Button();
            this.SuspendLayout();
            // 
            // ProgressBar
            // 
            this.ProgressBar.Location = new Point(15, 35);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new Size(349, 23);
            this.ProgressBar.TabIndex = 0;
            // 
            // lblProgressDescription
            // 
            this.lblProgressDescription.AutoSize = true;
            this.lblProgressDescription.Location = new Point(12, 9);
            this.lblProgressDescription.Name = "lblProgressDescription";
            this.lblProgressDescription.Size = new Size(43, 13);
            this.lblProgressDescription.TabIndex = 1;
            this.lblProgressDescription.Text = "Postęp:";
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new Point(371, 35);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new Size(75, 23);
            this.btnAbort.TabIndex = 2;
            this.btnAbort.Text = "Anuluj";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new EventHandler(this.btnAbort_Click);
            // 
            // FloatingProgressBar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(458, 70);
            this.ControlBox = false;
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.lblProgressDescription);
            this.Controls.Add(this.ProgressBar);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FloatingProgressBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
