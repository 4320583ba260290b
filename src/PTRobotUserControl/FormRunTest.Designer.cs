namespace PTRobotUserControl
{
    partial class FormRunTest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.backgroundWorkerTestRunner = new System.ComponentModel.BackgroundWorker();
            this.progressBarOverall = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // backgroundWorkerTestRunner
            // 
            this.backgroundWorkerTestRunner.WorkerReportsProgress = true;
            this.backgroundWorkerTestRunner.WorkerSupportsCancellation = true;
            this.backgroundWorkerTestRunner.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerTestRunner_DoWork);
            this.backgroundWorkerTestRunner.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerTestRunner_RunWorkerCompleted);
            this.backgroundWorkerTestRunner.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerTestRunner_ProgressChanged);
            // 
            // progressBarOverall
            // 
            this.progressBarOverall.Location = new System.Drawing.Point(51, 77);
            this.progressBarOverall.Name = "progressBarOverall";
            this.progressBarOverall.Size = new System.Drawing.Size(393, 39);
            this.progressBarOverall.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(202, 153);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelProgress
            // 
            this.labelProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProgress.Location = new System.Drawing.Point(21, 23);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(458, 41);
            this.labelProgress.TabIndex = 2;
            this.labelProgress.Text = "Running Test...";
            this.labelProgress.Click += new System.EventHandler(this.label1_Click);
            // 
            // FormRunTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 185);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.progressBarOverall);
            this.Name = "FormRunTest";
            this.Text = "FormRunTest";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRunTest_FormClosing);
            this.Load += new System.EventHandler(this.FormRunTest_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker backgroundWorkerTestRunner;
        private System.Windows.Forms.ProgressBar progressBarOverall;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelProgress;
    }
}
