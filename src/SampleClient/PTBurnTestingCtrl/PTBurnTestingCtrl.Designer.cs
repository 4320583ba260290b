namespace SampleClient.PTBurnTestingCtrl
{
    partial class PTBurnTestingCtrl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxTestOptions = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownAbortRate = new System.Windows.Forms.NumericUpDown();
            this.checkBoxRandomizeOrder = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownTestIterations = new System.Windows.Forms.NumericUpDown();
            this.listViewTestJobs = new System.Windows.Forms.ListView();
            this.columnHeaderJobName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCopies = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRobot = new System.Windows.Forms.ColumnHeader();
            this.buttonStartTest = new System.Windows.Forms.Button();
            this.textBoxTestReport = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.buttonCheckAll = new System.Windows.Forms.Button();
            this.buttonUncheckAll = new System.Windows.Forms.Button();
            this.comboBoxLocations = new System.Windows.Forms.ComboBox();
            this.checkBoxRunJobsIndependently = new System.Windows.Forms.CheckBox();
            this.groupBoxTestOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAbortRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTestIterations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxTestOptions
            // 
            this.groupBoxTestOptions.Controls.Add(this.label12);
            this.groupBoxTestOptions.Controls.Add(this.numericUpDownAbortRate);
            this.groupBoxTestOptions.Controls.Add(this.checkBoxRandomizeOrder);
            this.groupBoxTestOptions.Controls.Add(this.label1);
            this.groupBoxTestOptions.Controls.Add(this.numericUpDownTestIterations);
            this.groupBoxTestOptions.Location = new System.Drawing.Point(7, 298);
            this.groupBoxTestOptions.Name = "groupBoxTestOptions";
            this.groupBoxTestOptions.Size = new System.Drawing.Size(589, 83);
            this.groupBoxTestOptions.TabIndex = 16;
            this.groupBoxTestOptions.TabStop = false;
            this.groupBoxTestOptions.Text = "Test Options";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(380, 42);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Job Abort Rate";
            // 
            // numericUpDownAbortRate
            // 
            this.numericUpDownAbortRate.Location = new System.Drawing.Point(464, 40);
            this.numericUpDownAbortRate.Name = "numericUpDownAbortRate";
            this.numericUpDownAbortRate.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownAbortRate.TabIndex = 12;
            // 
            // checkBoxRandomizeOrder
            // 
            this.checkBoxRandomizeOrder.AutoSize = true;
            this.checkBoxRandomizeOrder.Location = new System.Drawing.Point(16, 19);
            this.checkBoxRandomizeOrder.Name = "checkBoxRandomizeOrder";
            this.checkBoxRandomizeOrder.Size = new System.Drawing.Size(108, 17);
            this.checkBoxRandomizeOrder.TabIndex = 11;
            this.checkBoxRandomizeOrder.Text = "Randomize Order";
            this.checkBoxRandomizeOrder.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(398, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Iterations";
            // 
            // numericUpDownTestIterations
            // 
            this.numericUpDownTestIterations.Location = new System.Drawing.Point(464, 14);
            this.numericUpDownTestIterations.Name = "numericUpDownTestIterations";
            this.numericUpDownTestIterations.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownTestIterations.TabIndex = 8;
            // 
            // listViewTestJobs
            // 
            this.listViewTestJobs.CheckBoxes = true;
            this.listViewTestJobs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderJobName,
            this.columnHeaderCopies,
            this.columnHeaderRobot});
            this.listViewTestJobs.Location = new System.Drawing.Point(7, 91);
            this.listViewTestJobs.Name = "listViewTestJobs";
            this.listViewTestJobs.Size = new System.Drawing.Size(598, 164);
            this.listViewTestJobs.TabIndex = 15;
            this.listViewTestJobs.UseCompatibleStateImageBehavior = false;
            this.listViewTestJobs.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderJobName
            // 
            this.columnHeaderJobName.Text = "Job Name";
            this.columnHeaderJobName.Width = 256;
            // 
            // columnHeaderCopies
            // 
            this.columnHeaderCopies.Text = "Copies";
            this.columnHeaderCopies.Width = 83;
            // 
            // columnHeaderRobot
            // 
            this.columnHeaderRobot.Text = "Robot";
            this.columnHeaderRobot.Width = 245;
            // 
            // buttonStartTest
            // 
            this.buttonStartTest.Location = new System.Drawing.Point(232, 387);
            this.buttonStartTest.Name = "buttonStartTest";
            this.buttonStartTest.Size = new System.Drawing.Size(115, 43);
            this.buttonStartTest.TabIndex = 12;
            this.buttonStartTest.Text = "Start Test";
            this.buttonStartTest.UseVisualStyleBackColor = true;
            this.buttonStartTest.Click += new System.EventHandler(this.buttonStartTest_Click);
            // 
            // textBoxTestReport
            // 
            this.textBoxTestReport.Location = new System.Drawing.Point(85, 39);
            this.textBoxTestReport.Name = "textBoxTestReport";
            this.textBoxTestReport.Size = new System.Drawing.Size(409, 20);
            this.textBoxTestReport.TabIndex = 14;
            this.textBoxTestReport.TextChanged += new System.EventHandler(this.textBoxTestReport_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "Test Report";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Job Directory";
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            this.fileSystemWatcher1.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Deleted);
            this.fileSystemWatcher1.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Created);
            // 
            // buttonCheckAll
            // 
            this.buttonCheckAll.Location = new System.Drawing.Point(490, 261);
            this.buttonCheckAll.Name = "buttonCheckAll";
            this.buttonCheckAll.Size = new System.Drawing.Size(115, 24);
            this.buttonCheckAll.TabIndex = 17;
            this.buttonCheckAll.Text = "Check All";
            this.buttonCheckAll.UseVisualStyleBackColor = true;
            this.buttonCheckAll.Click += new System.EventHandler(this.buttonCheckAll_Click);
            // 
            // buttonUncheckAll
            // 
            this.buttonUncheckAll.Location = new System.Drawing.Point(369, 261);
            this.buttonUncheckAll.Name = "buttonUncheckAll";
            this.buttonUncheckAll.Size = new System.Drawing.Size(115, 24);
            this.buttonUncheckAll.TabIndex = 18;
            this.buttonUncheckAll.Text = "Uncheck All";
            this.buttonUncheckAll.UseVisualStyleBackColor = true;
            this.buttonUncheckAll.Click += new System.EventHandler(this.buttonUncheckAll_Click);
            // 
            // comboBoxLocations
            // 
            this.comboBoxLocations.FormattingEnabled = true;
            this.comboBoxLocations.Location = new System.Drawing.Point(85, 12);
            this.comboBoxLocations.Name = "comboBoxLocations";
            this.comboBoxLocations.Size = new System.Drawing.Size(409, 21);
            this.comboBoxLocations.TabIndex = 19;
            this.comboBoxLocations.SelectedIndexChanged += new System.EventHandler(this.comboBoxLocations_SelectedIndexChanged);
            // 
            // checkBoxRunJobsIndependently
            // 
            this.checkBoxRunJobsIndependently.AutoSize = true;
            this.checkBoxRunJobsIndependently.Location = new System.Drawing.Point(4, 261);
            this.checkBoxRunJobsIndependently.Name = "checkBoxRunJobsIndependently";
            this.checkBoxRunJobsIndependently.Size = new System.Drawing.Size(116, 17);
            this.checkBoxRunJobsIndependently.TabIndex = 20;
            this.checkBoxRunJobsIndependently.Text = "Run Independently";
            this.checkBoxRunJobsIndependently.UseVisualStyleBackColor = true;
            // 
            // PTBurnTestingCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxRunJobsIndependently);
            this.Controls.Add(this.comboBoxLocations);
            this.Controls.Add(this.buttonUncheckAll);
            this.Controls.Add(this.buttonCheckAll);
            this.Controls.Add(this.groupBoxTestOptions);
            this.Controls.Add(this.listViewTestJobs);
            this.Controls.Add(this.textBoxTestReport);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.buttonStartTest);
            this.Controls.Add(this.label10);
            this.Name = "PTBurnTestingCtrl";
            this.Size = new System.Drawing.Size(608, 462);
            this.Load += new System.EventHandler(this.PTBurnTestingCtrl_Load);
            this.groupBoxTestOptions.ResumeLayout(false);
            this.groupBoxTestOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAbortRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTestIterations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTestOptions;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDownAbortRate;
        private System.Windows.Forms.CheckBox checkBoxRandomizeOrder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownTestIterations;
        private System.Windows.Forms.ListView listViewTestJobs;
        private System.Windows.Forms.ColumnHeader columnHeaderJobName;
        private System.Windows.Forms.ColumnHeader columnHeaderCopies;
        private System.Windows.Forms.ColumnHeader columnHeaderRobot;
        private System.Windows.Forms.Button buttonStartTest;
        private System.Windows.Forms.TextBox textBoxTestReport;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.Windows.Forms.Button buttonUncheckAll;
        private System.Windows.Forms.Button buttonCheckAll;
        private System.Windows.Forms.ComboBox comboBoxLocations;
        private System.Windows.Forms.CheckBox checkBoxRunJobsIndependently;
    }
}
