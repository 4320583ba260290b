using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrimeraTechnology;

namespace PTRobotUserControl
{
    partial class PTRobotUserControl1
    {
        private System.Windows.Forms.Button buttonEnumRobots;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxRobots;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox PrintFileTextBox;
        private System.Windows.Forms.Button BrowsePrintButton;
        private System.Windows.Forms.PictureBox PrintImage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox ListBoxDrives;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button ButtonEnumDrives;
        private System.Windows.Forms.Button ButtonOpenClose;
        private System.Windows.Forms.Button ButtonDriveInfo;
        private System.Windows.Forms.Label TextNumBins;
        private System.Windows.Forms.Label TextNumDrives;
        private System.Windows.Forms.Label TextRobotType;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxToLocation;
        private System.Windows.Forms.ComboBox comboBoxFromLocation;
        private System.Windows.Forms.CheckBox checkBoxPrinter;
        private System.Windows.Forms.CheckBox checkBoxKiosk;
        private System.Windows.Forms.CheckBox checkBoxOpenCloseCallback;
        private System.Windows.Forms.CheckBox checkBoxRecorders;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonGo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxOutputDPI;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBoxPreviewFormat;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label textManufactureDate;
        private System.Windows.Forms.Label textSerialNum;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button buttonMoreRobotInfo;
        private System.Windows.Forms.Button buttonPrinterSettings;
        private System.Windows.Forms.Button buttonSetMergeFields;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Button buttonMediaInfo;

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

        private void InitializeComponent()
        {
            this.buttonEnumRobots = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxRobots = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PrintFileTextBox = new System.Windows.Forms.TextBox();
            this.BrowsePrintButton = new System.Windows.Forms.Button();
            this.PrintImage = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonMediaInfo = new System.Windows.Forms.Button();
            this.buttonMoreRobotInfo = new System.Windows.Forms.Button();
            this.textManufactureDate = new System.Windows.Forms.Label();
            this.textSerialNum = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.ButtonEnumDrives = new System.Windows.Forms.Button();
            this.ButtonOpenClose = new System.Windows.Forms.Button();
            this.ButtonDriveInfo = new System.Windows.Forms.Button();
            this.TextNumBins = new System.Windows.Forms.Label();
            this.TextNumDrives = new System.Windows.Forms.Label();
            this.TextRobotType = new System.Windows.Forms.Label();
            this.ListBoxDrives = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxPrinter = new System.Windows.Forms.CheckBox();
            this.checkBoxKiosk = new System.Windows.Forms.CheckBox();
            this.checkBoxOpenCloseCallback = new System.Windows.Forms.CheckBox();
            this.checkBoxRecorders = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxToLocation = new System.Windows.Forms.ComboBox();
            this.comboBoxFromLocation = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonPrinterSettings = new System.Windows.Forms.Button();
            this.buttonSetMergeFields = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxPreviewFormat = new System.Windows.Forms.ComboBox();
            this.comboBoxOutputDPI = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonGo = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.PrintImage)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEnumRobots
            // 
            this.buttonEnumRobots.Location = new System.Drawing.Point(415, 11);
            this.buttonEnumRobots.Name = "buttonEnumRobots";
            this.buttonEnumRobots.Size = new System.Drawing.Size(104, 23);
            this.buttonEnumRobots.TabIndex = 1;
            this.buttonEnumRobots.Text = "Enumerate Robots";
            this.buttonEnumRobots.UseVisualStyleBackColor = true;
            this.buttonEnumRobots.Click += new System.EventHandler(this.buttonEnumRobots_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(93, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Robot:";
            // 
            // comboBoxRobots
            // 
            this.comboBoxRobots.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRobots.FormattingEnabled = true;
            this.comboBoxRobots.Location = new System.Drawing.Point(138, 11);
            this.comboBoxRobots.Name = "comboBoxRobots";
            this.comboBoxRobots.Size = new System.Drawing.Size(271, 21);
            this.comboBoxRobots.TabIndex = 3;
            this.comboBoxRobots.SelectedIndexChanged += new System.EventHandler(this.comboBoxRobots_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Print File:";
            // 
            // PrintFileTextBox
            // 
            this.PrintFileTextBox.AllowDrop = true;
            this.PrintFileTextBox.Location = new System.Drawing.Point(79, 25);
            this.PrintFileTextBox.Name = "PrintFileTextBox";
            this.PrintFileTextBox.Size = new System.Drawing.Size(262, 20);
            this.PrintFileTextBox.TabIndex = 5;
            this.PrintFileTextBox.WordWrap = false;
            this.PrintFileTextBox.DragOver += new System.Windows.Forms.DragEventHandler(this.PrintFileTextBox_DragOver);
            this.PrintFileTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.PrintFileTextBox_DragDrop);
            // 
            // BrowsePrintButton
            // 
            this.BrowsePrintButton.Location = new System.Drawing.Point(347, 22);
            this.BrowsePrintButton.Name = "BrowsePrintButton";
            this.BrowsePrintButton.Size = new System.Drawing.Size(75, 23);
            this.BrowsePrintButton.TabIndex = 6;
            this.BrowsePrintButton.Text = "Browse...";
            this.BrowsePrintButton.UseVisualStyleBackColor = true;
            this.BrowsePrintButton.Click += new System.EventHandler(this.BrowsePrintButton_Click);
            // 
            // PrintImage
            // 
            this.PrintImage.BackColor = System.Drawing.SystemColors.Control;
            this.PrintImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PrintImage.Location = new System.Drawing.Point(427, 19);
            this.PrintImage.Name = "PrintImage";
            this.PrintImage.Size = new System.Drawing.Size(100, 100);
            this.PrintImage.TabIndex = 7;
            this.PrintImage.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonMediaInfo);
            this.groupBox1.Controls.Add(this.buttonMoreRobotInfo);
            this.groupBox1.Controls.Add(this.textManufactureDate);
            this.groupBox1.Controls.Add(this.textSerialNum);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.ButtonEnumDrives);
            this.groupBox1.Controls.Add(this.ButtonOpenClose);
            this.groupBox1.Controls.Add(this.ButtonDriveInfo);
            this.groupBox1.Controls.Add(this.TextNumBins);
            this.groupBox1.Controls.Add(this.TextNumDrives);
            this.groupBox1.Controls.Add(this.TextRobotType);
            this.groupBox1.Controls.Add(this.ListBoxDrives);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(21, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(602, 128);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Robot Info...";
            // 
            // buttonMediaInfo
            // 
            this.buttonMediaInfo.Location = new System.Drawing.Point(513, 41);
            this.buttonMediaInfo.Name = "buttonMediaInfo";
            this.buttonMediaInfo.Size = new System.Drawing.Size(75, 23);
            this.buttonMediaInfo.TabIndex = 16;
            this.buttonMediaInfo.Text = "Media Info";
            this.buttonMediaInfo.UseVisualStyleBackColor = true;
            this.buttonMediaInfo.Click += new System.EventHandler(this.buttonMediaInfo_Click);
            // 
            // buttonMoreRobotInfo
            // 
            this.buttonMoreRobotInfo.Location = new System.Drawing.Point(13, 99);
            this.buttonMoreRobotInfo.Name = "buttonMoreRobotInfo";
            this.buttonMoreRobotInfo.Size = new System.Drawing.Size(151, 23);
            this.buttonMoreRobotInfo.TabIndex = 15;
            this.buttonMoreRobotInfo.Text = "More Robot Info";
            this.buttonMoreRobotInfo.UseVisualStyleBackColor = true;
            this.buttonMoreRobotInfo.Click += new System.EventHandler(this.buttonMoreRobotInfo_Click);
            // 
            // textManufactureDate
            // 
            this.textManufactureDate.AutoSize = true;
            this.textManufactureDate.Location = new System.Drawing.Point(106, 81);
            this.textManufactureDate.Name = "textManufactureDate";
            this.textManufactureDate.Size = new System.Drawing.Size(65, 13);
            this.textManufactureDate.TabIndex = 14;
            this.textManufactureDate.Text = "mm/dd/yyyy";
            // 
            // textSerialNum
            // 
            this.textSerialNum.AutoSize = true;
            this.textSerialNum.Location = new System.Drawing.Point(106, 65);
            this.textSerialNum.Name = "textSerialNum";
            this.textSerialNum.Size = new System.Drawing.Size(58, 13);
            this.textSerialNum.TabIndex = 13;
            this.textSerialNum.Text = "Serial Num";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 81);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(96, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Manufacture Date:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "Serial #:";
            // 
            // ButtonEnumDrives
            // 
            this.ButtonEnumDrives.Location = new System.Drawing.Point(432, 70);
            this.ButtonEnumDrives.Name = "ButtonEnumDrives";
            this.ButtonEnumDrives.Size = new System.Drawing.Size(75, 23);
            this.ButtonEnumDrives.TabIndex = 10;
            this.ButtonEnumDrives.Text = "Enum Drives";
            this.ButtonEnumDrives.UseVisualStyleBackColor = true;
            this.ButtonEnumDrives.Click += new System.EventHandler(this.ButtonEnumDrives_Click);
            // 
            // ButtonOpenClose
            // 
            this.ButtonOpenClose.Location = new System.Drawing.Point(514, 70);
            this.ButtonOpenClose.Name = "ButtonOpenClose";
            this.ButtonOpenClose.Size = new System.Drawing.Size(75, 23);
            this.ButtonOpenClose.TabIndex = 9;
            this.ButtonOpenClose.Text = "Open/Close";
            this.ButtonOpenClose.UseVisualStyleBackColor = true;
            this.ButtonOpenClose.Click += new System.EventHandler(this.ButtonOpenClose_Click);
            // 
            // ButtonDriveInfo
            // 
            this.ButtonDriveInfo.Location = new System.Drawing.Point(513, 12);
            this.ButtonDriveInfo.Name = "ButtonDriveInfo";
            this.ButtonDriveInfo.Size = new System.Drawing.Size(75, 23);
            this.ButtonDriveInfo.TabIndex = 8;
            this.ButtonDriveInfo.Text = "Drive Info";
            this.ButtonDriveInfo.UseVisualStyleBackColor = true;
            this.ButtonDriveInfo.Click += new System.EventHandler(this.ButtonDriveInfo_Click);
            // 
            // TextNumBins
            // 
            this.TextNumBins.AutoSize = true;
            this.TextNumBins.Location = new System.Drawing.Point(106, 49);
            this.TextNumBins.Name = "TextNumBins";
            this.TextNumBins.Size = new System.Drawing.Size(70, 13);
            this.TextNumBins.TabIndex = 7;
            this.TextNumBins.Text = "TextNumBins";
            // 
            // TextNumDrives
            // 
            this.TextNumDrives.AutoSize = true;
            this.TextNumDrives.Location = new System.Drawing.Point(106, 33);
            this.TextNumDrives.Name = "TextNumDrives";
            this.TextNumDrives.Size = new System.Drawing.Size(59, 13);
            this.TextNumDrives.TabIndex = 6;
            this.TextNumDrives.Text = "NumDrives";
            // 
            // TextRobotType
            // 
            this.TextRobotType.AutoSize = true;
            this.TextRobotType.Location = new System.Drawing.Point(106, 17);
            this.TextRobotType.Name = "TextRobotType";
            this.TextRobotType.Size = new System.Drawing.Size(60, 13);
            this.TextRobotType.TabIndex = 5;
            this.TextRobotType.Text = "RobotType";
            // 
            // ListBoxDrives
            // 
            this.ListBoxDrives.FormattingEnabled = true;
            this.ListBoxDrives.Location = new System.Drawing.Point(260, 20);
            this.ListBoxDrives.Name = "ListBoxDrives";
            this.ListBoxDrives.Size = new System.Drawing.Size(247, 43);
            this.ListBoxDrives.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Number of Bins:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Number of Drives:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Robot Type:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxPrinter);
            this.groupBox2.Controls.Add(this.checkBoxKiosk);
            this.groupBox2.Controls.Add(this.checkBoxOpenCloseCallback);
            this.groupBox2.Controls.Add(this.checkBoxRecorders);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.comboBoxToLocation);
            this.groupBox2.Controls.Add(this.comboBoxFromLocation);
            this.groupBox2.Location = new System.Drawing.Point(21, 171);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(602, 112);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Move Discs...";
            // 
            // checkBoxPrinter
            // 
            this.checkBoxPrinter.AutoSize = true;
            this.checkBoxPrinter.Location = new System.Drawing.Point(285, 83);
            this.checkBoxPrinter.Name = "checkBoxPrinter";
            this.checkBoxPrinter.Size = new System.Drawing.Size(99, 17);
            this.checkBoxPrinter.TabIndex = 7;
            this.checkBoxPrinter.Text = "Through Printer";
            this.checkBoxPrinter.UseVisualStyleBackColor = true;
            // 
            // checkBoxKiosk
            // 
            this.checkBoxKiosk.AutoSize = true;
            this.checkBoxKiosk.Location = new System.Drawing.Point(285, 60);
            this.checkBoxKiosk.Name = "checkBoxKiosk";
            this.checkBoxKiosk.Size = new System.Drawing.Size(82, 17);
            this.checkBoxKiosk.TabIndex = 6;
            this.checkBoxKiosk.Text = "Kiosk Mode";
            this.checkBoxKiosk.UseVisualStyleBackColor = true;
            // 
            // checkBoxOpenCloseCallback
            // 
            this.checkBoxOpenCloseCallback.AutoSize = true;
            this.checkBoxOpenCloseCallback.Location = new System.Drawing.Point(308, 38);
            this.checkBoxOpenCloseCallback.Name = "checkBoxOpenCloseCallback";
            this.checkBoxOpenCloseCallback.Size = new System.Drawing.Size(180, 17);
            this.checkBoxOpenCloseCallback.TabIndex = 5;
            this.checkBoxOpenCloseCallback.Text = "CALLBACK open/close (manual)";
            this.checkBoxOpenCloseCallback.UseVisualStyleBackColor = true;
            // 
            // checkBoxRecorders
            // 
            this.checkBoxRecorders.AutoSize = true;
            this.checkBoxRecorders.Location = new System.Drawing.Point(285, 19);
            this.checkBoxRecorders.Name = "checkBoxRecorders";
            this.checkBoxRecorders.Size = new System.Drawing.Size(118, 17);
            this.checkBoxRecorders.TabIndex = 4;
            this.checkBoxRecorders.Text = "Through Recorders";
            this.checkBoxRecorders.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "To:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "From:";
            // 
            // comboBoxToLocation
            // 
            this.comboBoxToLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxToLocation.FormattingEnabled = true;
            this.comboBoxToLocation.Location = new System.Drawing.Point(61, 56);
            this.comboBoxToLocation.Name = "comboBoxToLocation";
            this.comboBoxToLocation.Size = new System.Drawing.Size(175, 21);
            this.comboBoxToLocation.TabIndex = 1;
            // 
            // comboBoxFromLocation
            // 
            this.comboBoxFromLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFromLocation.FormattingEnabled = true;
            this.comboBoxFromLocation.Location = new System.Drawing.Point(61, 24);
            this.comboBoxFromLocation.Name = "comboBoxFromLocation";
            this.comboBoxFromLocation.Size = new System.Drawing.Size(175, 21);
            this.comboBoxFromLocation.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonPrinterSettings);
            this.groupBox3.Controls.Add(this.buttonSetMergeFields);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.comboBoxPreviewFormat);
            this.groupBox3.Controls.Add(this.comboBoxOutputDPI);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.PrintFileTextBox);
            this.groupBox3.Controls.Add(this.BrowsePrintButton);
            this.groupBox3.Controls.Add(this.PrintImage);
            this.groupBox3.Location = new System.Drawing.Point(21, 286);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(602, 130);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Printing...";
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            this.groupBox3.DragOver += new System.Windows.Forms.DragEventHandler(this.groupBox3_DragOver);
            this.groupBox3.DragDrop += new System.Windows.Forms.DragEventHandler(this.groupBox3_DragDrop);
            // 
            // buttonPrinterSettings
            // 
            this.buttonPrinterSettings.Location = new System.Drawing.Point(13, 58);
            this.buttonPrinterSettings.Name = "buttonPrinterSettings";
            this.buttonPrinterSettings.Size = new System.Drawing.Size(142, 23);
            this.buttonPrinterSettings.TabIndex = 15;
            this.buttonPrinterSettings.Text = "Change Printer Settings...";
            this.buttonPrinterSettings.UseVisualStyleBackColor = true;
            this.buttonPrinterSettings.Click += new System.EventHandler(this.buttonPrinterSettings_Click);
            // 
            // buttonSetMergeFields
            // 
            this.buttonSetMergeFields.Location = new System.Drawing.Point(13, 87);
            this.buttonSetMergeFields.Name = "buttonSetMergeFields";
            this.buttonSetMergeFields.Size = new System.Drawing.Size(142, 23);
            this.buttonSetMergeFields.TabIndex = 14;
            this.buttonSetMergeFields.Text = "Set Merge Fields...";
            this.buttonSetMergeFields.UseVisualStyleBackColor = true;
            this.buttonSetMergeFields.Click += new System.EventHandler(this.buttonSetMergeFields_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(530, 63);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "Format:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(313, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 13);
            this.label9.TabIndex = 12;
            // 
            // comboBoxPreviewFormat
            // 
            this.comboBoxPreviewFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPreviewFormat.FormattingEnabled = true;
            this.comboBoxPreviewFormat.Location = new System.Drawing.Point(533, 79);
            this.comboBoxPreviewFormat.Name = "comboBoxPreviewFormat";
            this.comboBoxPreviewFormat.Size = new System.Drawing.Size(56, 21);
            this.comboBoxPreviewFormat.TabIndex = 11;
            this.comboBoxPreviewFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxPreviewFormat_SelectedIndexChanged);
            // 
            // comboBoxOutputDPI
            // 
            this.comboBoxOutputDPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputDPI.FormattingEnabled = true;
            this.comboBoxOutputDPI.Location = new System.Drawing.Point(532, 38);
            this.comboBoxOutputDPI.Name = "comboBoxOutputDPI";
            this.comboBoxOutputDPI.Size = new System.Drawing.Size(56, 21);
            this.comboBoxOutputDPI.TabIndex = 10;
            this.comboBoxOutputDPI.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutputDPI_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(530, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Preview DPI";
            // 
            // buttonGo
            // 
            this.buttonGo.Location = new System.Drawing.Point(301, 433);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(75, 23);
            this.buttonGo.TabIndex = 11;
            this.buttonGo.Text = "GO";
            this.buttonGo.UseVisualStyleBackColor = true;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(195, 438);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "Copies:";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(242, 433);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown1.TabIndex = 14;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // PTRobotUserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.buttonGo);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboBoxRobots);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonEnumRobots);
            this.Controls.Add(this.groupBox3);
            this.Name = "PTRobotUserControl1";
            this.Size = new System.Drawing.Size(638, 468);
            this.Load += new System.EventHandler(this.PTRobotUserControl1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PrintImage)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
