using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SampleClient.PTBurnStatusCtrl
{
    public partial class PTBurnStatusCtrl : UserControl
    {
        private System.Windows.Forms.PictureBox pictureBoxRobot;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListView listViewJobs;
        private System.Windows.Forms.ColumnHeader columnHeaderJob;
        private System.Windows.Forms.ColumnHeader columnHeaderStatus;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button buttonSendJobAction;
        private System.Windows.Forms.ComboBox comboBoxJobActions;
        private System.Windows.Forms.Label labelJobStatus;
        private System.Windows.Forms.Label labelJobTimes;
        private System.Windows.Forms.Label labelJobDiscs;
        private System.Windows.Forms.ProgressBar progressBarDrive1;
        private System.Windows.Forms.Label labelDriveDetails2;
        private System.Windows.Forms.Label labelDriveDetails1;
        private System.Windows.Forms.Label labelDriveDesc2;
        private System.Windows.Forms.Label labelDriveDesc1;
        private System.Windows.Forms.ProgressBar progressBarDrive2;
        private System.Windows.Forms.Label labelRobotDetails;
        private System.Windows.Forms.Label labelRobotName;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonDriveStats;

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
            this.components = new System.ComponentModel.Container();
            this.labelRobotDetails = new System.Windows.Forms.Label();
            this.labelRobotName = new System.Windows.Forms.Label();
            this.pictureBoxRobot = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.buttonSendJobAction = new System.Windows.Forms.Button();
            this.comboBoxJobActions = new System.Windows.Forms.ComboBox();
            this.labelJobStatus = new System.Windows.Forms.Label();
            this.labelJobTimes = new System.Windows.Forms.Label();
            this.listViewJobs = new System.Windows.Forms.ListView();
            this.columnHeaderJob = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderStatus = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.labelJobDiscs = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonDriveStats = new System.Windows.Forms.Button();
            this.progressBarDrive1 = new System.Windows.Forms.ProgressBar();
            this.labelDriveDetails2 = new System.Windows.Forms.Label();
            this.labelDriveDetails1 = new System.Windows.Forms.Label();
            this.labelDriveDesc2 = new System.Windows.Forms.Label();
            this.labelDriveDesc1 = new System.Windows.Forms.Label();
            this.progressBarDrive2 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRobot)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRobotDetails
            // 
            this.labelRobotDetails.AutoSize = true;
            this.labelRobotDetails.Location = new System.Drawing.Point(145, 16);
            this.labelRobotDetails.Name = "labelRobotDetails";
            this.labelRobotDetails.Size = new System.Drawing.Size(39, 13);
            this.labelRobotDetails.TabIndex = 13;
            this.labelRobotDetails.Text = "Details";
            // 
            // labelRobotName
            // 
            this.labelRobotName.AutoSize = true;
            this.labelRobotName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRobotName.Location = new System.Drawing.Point(107, 0);
            this.labelRobotName.Name = "labelRobotName";
            this.labelRobotName.Size = new System.Drawing.Size(103, 16);
            this.labelRobotName.TabIndex = 10;
            this.labelRobotName.Text = "Robot Details";
            // 
            // pictureBoxRobot
            // 
            this.pictureBoxRobot.Location = new System.Drawing.Point(3, 13);
            this.pictureBoxRobot.Name = "pictureBoxRobot";
            this.pictureBoxRobot.Size = new System.Drawing.Size(98, 79);
            this.pictureBoxRobot.TabIndex = 9;
            this.pictureBoxRobot.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)); 
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.buttonSendJobAction);
            this.groupBox3.Controls.Add(this.comboBoxJobActions);
            this.groupBox3.Controls.Add(this.labelJobStatus);
            this.groupBox3.Controls.Add(this.labelJobTimes);
            this.groupBox3.Controls.Add(this.listViewJobs);
            this.groupBox3.Controls.Add(this.labelJobDiscs);
            this.groupBox3.Location = new System.Drawing.Point(0, 261);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(614, 115);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Jobs";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(242, 91);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "Job Actions";
            // 
            // buttonSendJobAction
            // 
            this.buttonSendJobAction.Location = new System.Drawing.Point(454, 87);
            this.buttonSendJobAction.Name = "buttonSendJobAction";
            this.buttonSendJobAction.Size = new System.Drawing.Size(57, 21);
            this.buttonSendJobAction.TabIndex = 6;
            this.buttonSendJobAction.Text = "Send";
            this.buttonSendJobAction.UseVisualStyleBackColor = true;
            this.buttonSendJobAction.Click += new System.EventHandler(this.buttonSendJobAction_Click);
            // 
            // comboBoxJobActions
            // 
            this.comboBoxJobActions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJobActions.FormattingEnabled = true;
            this.comboBoxJobActions.Location = new System.Drawing.Point(306, 88);
            this.comboBoxJobActions.Name = "comboBoxJobActions";
            this.comboBoxJobActions.Size = new System.Drawing.Size(140, 21);
            this.comboBoxJobActions.TabIndex = 5;
            // 
            // labelJobStatus
            // 
            this.labelJobStatus.AutoSize = true;
            this.labelJobStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelJobStatus.Location = new System.Drawing.Point(213, 16);
            this.labelJobStatus.Name = "labelJobStatus";
            this.labelJobStatus.Size = new System.Drawing.Size(51, 16);
            this.labelJobStatus.TabIndex = 4;
            this.labelJobStatus.Text = "Status";
            // 
            // labelJobTimes
            // 
            this.labelJobTimes.AutoSize = true;
            this.labelJobTimes.Location = new System.Drawing.Point(240, 63);
            this.labelJobTimes.Name = "labelJobTimes";
            this.labelJobTimes.Size = new System.Drawing.Size(35, 13);
            this.labelJobTimes.TabIndex = 3;
            this.labelJobTimes.Text = "Times";
            // 
            // listViewJobs
            // 
            this.listViewJobs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderJob,
            this.columnHeaderStatus});
            this.listViewJobs.FullRowSelect = true;
            this.listViewJobs.Location = new System.Drawing.Point(17, 19);
            this.listViewJobs.MultiSelect = false;
            this.listViewJobs.Name = "listViewJobs";
            this.listViewJobs.Size = new System.Drawing.Size(181, 90);
            this.listViewJobs.TabIndex = 0;
            this.listViewJobs.UseCompatibleStateImageBehavior = false;
            this.listViewJobs.View = System.Windows.Forms.View.List;
            this.listViewJobs.SelectedIndexChanged += new System.EventHandler(this.listViewJobs_SelectedIndexChanged);
            // 
            // columnHeaderJob
            // 
            this.columnHeaderJob.Text = "Job";
            this.columnHeaderJob.Width = 320;
            // 
            // columnHeaderStatus
            // 
            this.columnHeaderStatus.Text = "Status";
            this.columnHeaderStatus.Width = 320;
            // 
            // labelJobDiscs
            // 
            this.labelJobDiscs.AutoSize = true;
            this.labelJobDiscs.Location = new System.Drawing.Point(240, 42);
            this.labelJobDiscs.Name = "labelJobDiscs";
            this.labelJobDiscs.Size = new System.Drawing.Size(33, 13);
            this.labelJobDiscs.TabIndex = 2;
            this.labelJobDiscs.Text = "Discs";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)); 
            this.groupBox4.Controls.Add(this.buttonDriveStats);
            this.groupBox4.Controls.Add(this.progressBarDrive1);
            this.groupBox4.Controls.Add(this.labelDriveDetails2);
            this.groupBox4.Controls.Add(this.labelDriveDetails1);
            this.groupBox4.Controls.Add(this.labelDriveDesc2);
            this.groupBox4.Controls.Add(this.labelDriveDesc1);
            this.groupBox4.Controls.Add(this.progressBarDrive2);
            this.groupBox4.Location = new System.Drawing.Point(3, 98);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(608, 153);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Drives";
            // 
            // buttonDriveStats
            // 
            this.buttonDriveStats.Location = new System.Drawing.Point(471, 9);
            this.buttonDriveStats.Name = "buttonDriveStats";
            this.buttonDriveStats.Size = new System.Drawing.Size(134, 28);
            this.buttonDriveStats.TabIndex = 8;
            this.buttonDriveStats.Text = "Drive Stats";
            this.buttonDriveStats.UseVisualStyleBackColor = true;
            this.buttonDriveStats.Click += new System.EventHandler(this.buttonDriveStats_Click);
            // 
            // progressBarDrive1
            // 
            this.progressBarDrive1.Location = new System.Drawing.Point(27, 49);
            this.progressBarDrive1.Name = "progressBarDrive1";
            this.progressBarDrive1.Size = new System.Drawing.Size(250, 24);
            this.progressBarDrive1.TabIndex = 0;
            // 
            // labelDriveDetails2
            // 
            this.labelDriveDetails2.AutoSize = true;
            this.labelDriveDetails2.Location = new System.Drawing.Point(300, 115);
            this.labelDriveDetails2.Name = "labelDriveDetails2";
            this.labelDriveDetails2.Size = new System.Drawing.Size(67, 13);
            this.labelDriveDetails2.TabIndex = 7;
            this.labelDriveDetails2.Text = "Drive Details";
            // 
            // labelDriveDetails1
            // 
            this.labelDriveDetails1.AutoSize = true;
            this.labelDriveDetails1.Location = new System.Drawing.Point(300, 60);
            this.labelDriveDetails1.Name = "labelDriveDetails1";
            this.labelDriveDetails1.Size = new System.Drawing.Size(67, 13);
            this.labelDriveDetails1.TabIndex = 6;
            this.labelDriveDetails1.Text = "Drive Details";
            // 
            // labelDriveDesc2
            // 
            this.labelDriveDesc2.AutoSize = true;
            this.labelDriveDesc2.Location = new System.Drawing.Point(30, 88);
            this.labelDriveDesc2.Name = "labelDriveDesc2";
            this.labelDriveDesc2.Size = new System.Drawing.Size(60, 13);
            this.labelDriveDesc2.TabIndex = 5;
            this.labelDriveDesc2.Text = "Drive Desc";
            // 
            // labelDriveDesc1
            // 
            this.labelDriveDesc1.AutoSize = true;
            this.labelDriveDesc1.Location = new System.Drawing.Point(30, 33);
            this.labelDriveDesc1.Name = "labelDriveDesc1";
            this.labelDriveDesc1.Size = new System.Drawing.Size(60, 13);
            this.labelDriveDesc1.TabIndex = 4;
            this.labelDriveDesc1.Text = "Drive Desc";
            // 
            // progressBarDrive2
            // 
            this.progressBarDrive2.Location = new System.Drawing.Point(26, 104);
            this.progressBarDrive2.Name = "progressBarDrive2";
            this.progressBarDrive2.Size = new System.Drawing.Size(250, 24);
            this.progressBarDrive2.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PTBurnStatusCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelRobotDetails);
            this.Controls.Add(this.labelRobotName);
            this.Controls.Add(this.pictureBoxRobot);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Name = "PTBurnStatusCtrl";
            this.Size = new System.Drawing.Size(614, 432);
            this.Load += new System.EventHandler(this.PTBurnStatusCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRobot)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
