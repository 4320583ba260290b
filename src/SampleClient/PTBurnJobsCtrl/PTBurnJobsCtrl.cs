/*
 * Builds and submits disc-burn jobs from a WinForms control: the user drops data files, picks a
 * label file or the merge example, and sets options. The chosen job is written as a job folder
 * plus a request file on the server's PTBurnJobs share, or in the test folder from settings.
 * SetRobot must run before Go, Save as Test or a preview, because it sets the server, current
 * robot and status file that SendJob and UpdatePreview read. Load fills the combo boxes, and the
 * other handlers rely on the meaning of each item index. One JobFile instance is kept for the
 * control's lifetime; FormOptions edits it and SendJob fills and sends it.
 */
using System;
using System.Collections.Generic;
using MPTRobot;
using System.IO;
using System.Text;
using UtilityFunctions;

namespace SampleClient.PTBurnJobsCtrl
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the job settings between sends in myJob and the robot context set by SetRobot.
    /// </summary>
    public class PTBurnJobsCtrl : UserControl
    {
        public PTBurnJobsCtrl()
        {
            this.InitializeComponent();
            // Created once here and reused by every send and by the More Options dialog, so fields
            // that SendJob does not reset carry over between jobs.
            this.myJob = new JobFile();
        }

        private void buttonBrowseMergePicture_Click(object sender, EventArgs e)
        {
            // Only an OK result changes the path; cancelling leaves the merge picture text as it
            // was.
            if (DialogResult.OK == this.openFileDialogImage.ShowDialog())
            {
                this.textBoxMergePicture.Text = this.openFileDialogImage.FileName;
            }
        }

        private void buttonClearList_Click(object sender, EventArgs e)
        {
            // Removes all data rows; SendJob creates no Data folder when the list is empty.
            this.listView1.Items.Clear();
        }

        private void buttonClearPrint_Click(object sender, EventArgs e)
        {
            // Item 0 is the slot for a user-chosen print file and item 1 is "Merge Example".
            // Replacing item 0 with an empty string keeps both slots in place, and SendJob then
            // treats slot 0 as having no label.
            this.comboBoxPrintFile.Items.RemoveAt(0);
            this.comboBoxPrintFile.Items.Insert(0, "");
        }

        private void buttonGo_Click(object sender, EventArgs e)
        {
            bool jobNameTaken = false;
            // The check runs against the server share, not the test folder used by Save as Test.
            DirectoryInfo jobsFolder = new DirectoryInfo(@"\\" + this.Server + @"\PTBurnJobs\");
            foreach (DirectoryInfo folder in jobsFolder.GetDirectories())
            {
                // The match is a case-insensitive suffix test on the bare job name. For example,
                // with name "test", a folder "PC1_test" counts as taken, and so does "mytest".
                if (folder.Name.EndsWith(this.textBoxJobName.Text, true, null))
                {
                    jobNameTaken = true;
                    break;
                }
            }
            // Files are searched only when no folder already matched.
            if (!jobNameTaken)
            {
                foreach (FileInfo file in jobsFolder.GetFiles())
                {
                    if (file.Name.EndsWith(this.textBoxJobName.Text, true, null))
                    {
                        jobNameTaken = true;
                        break;
                    }
                }
            }
            if (jobNameTaken)
            {
                MessageBox.Show("Please change the name of the job and try again");
            }
            else
            {
                // The trailing backslash matters, because SendJob builds paths by plain string
                // concatenation onto this folder.
                this.SendJob(@"\\" + this.Server + @"\PTBurnJobs\");
            }
        }

        private void buttonMoreOptions_Click(object sender, EventArgs e)
        {
            // The dialog receives the shared myJob, so options set there are sent with the next
            // job.
            FormOptions options = new FormOptions(this.CurrentRobot, this.myJob);
            options.ShowDialog();
        }

        private void buttonPrintFileBrowse_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked; only a non-empty FileName decides whether slot 0
            // is replaced.
            this.openFileDialog1.ShowDialog();
            if (!string.IsNullOrEmpty(this.openFileDialog1.FileName))
            {
                // The new path replaces slot 0 instead of being added, so the list always keeps
                // its two slots.
                this.comboBoxPrintFile.Items.RemoveAt(0);
                this.comboBoxPrintFile.Items.Insert(0, this.openFileDialog1.FileName);
                this.comboBoxPrintFile.SelectedIndex = 0;
                // Needs SetRobot to have set Server, since the preview request is written to the
                // server share.
                this.UpdatePreview();
            }
        }

        /// <summary>
        /// Same job layout, but written to the Testing tab's job folder instead of the server share.
        /// </summary>
        private void buttonSaveAsTest_Click(object sender, EventArgs e)
        {
            this.SendJob(Properties.Settings.Default.TestJobPath + @"\");
        }

        private void checkBoxUnicode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxUnicode.CheckState == CheckState.Checked)
            {
                // Saved at once so UpdatePreview picks the encoding up when it writes the next
                // preview request.
                Properties.Settings.Default["UnicodeEncoding"] = true;
            }
            else
            {
                Properties.Settings.Default["UnicodeEncoding"] = false;
            }
            Properties.Settings.Default.Save();
        }

        private void comboBoxJobTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 is "Read Job" in the order Load adds the items. A read job shows only the
            // read settings, while every other type shows the data and label groups.
            if (this.comboBoxJobTypes.SelectedIndex == 3)
            {
                this.groupBoxAddData.Visible = false;
                this.groupBoxAddLabel.Visible = false;
                this.groupBoxReadJob.Visible = true;
            }
            else
            {
                this.groupBoxAddData.Visible = true;
                this.groupBoxAddLabel.Visible = true;
                this.groupBoxReadJob.Visible = false;
            }
        }

        private void comboBoxPrintFile_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped path is used; the return ends the loop after it is placed in
            // slot 0.
            foreach (string file in (string[]) e.Data.GetData(DataFormats.FileDrop))
            {
                this.comboBoxPrintFile.Items.RemoveAt(0);
                this.comboBoxPrintFile.Items.Insert(0, file);
                this.comboBoxPrintFile.SelectedIndex = 0;
                return;
            }
        }

        private void comboBoxPrintFile_DragOver(object sender, DragEventArgs e)
        {
            // Only files are taken; DragDrop reads the dropped data as a list of paths.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;
        }

        private void comboBoxPrintFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the "Merge Example" entry added in Load; merge fields are shown only for
            // it.
            if (this.comboBoxPrintFile.SelectedIndex == 1)
            {
                this.groupBoxMergeSettings.Visible = true;
            }
            else
            {
                this.groupBoxMergeSettings.Visible = false;
            }
        }

        /// <summary>
        /// Never fires in practice, since the list is a DropDownList and allows no typing.
        /// </summary>
        private void comboBoxPrintFile_TextUpdate(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the destination if needed, then copies every file, overwriting existing ones.
        /// With recursive set, each subfolder is copied into a same-named folder under the
        /// destination. An empty source still gives an empty destination folder.
        /// </summary>
        public static void copyDirectory(DirectoryInfo srcPath, DirectoryInfo destPath, bool recursive)
        {
            if (!destPath.Exists)
            {
                destPath.Create();
            }
            foreach (FileInfo file in srcPath.GetFiles())
            {
                // Overwrite is on, so repeated copies into the same destination replace existing
                // files instead of failing.
                file.CopyTo(Path.Combine(destPath.FullName, file.Name), true);
            }
            if (recursive)
            {
                foreach (DirectoryInfo subFolder in srcPath.GetDirectories())
                {
                    copyDirectory(subFolder, new DirectoryInfo(Path.Combine(destPath.FullName, subFolder.Name)), recursive);
                }
            }
        }

        /// <summary>
        /// Designer-style layout. The read group shares its location with the data group, and
        /// comboBoxJobTypes_SelectedIndexChanged decides which one is visible. The File column has
        /// width 0, so the full source path stays hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxSetOptions = new GroupBox();
            this.checkBoxSimulate = new CheckBox();
            this.labelBinUsage = new Label();
            this.labelDriveUsage = new Label();
            this.comboBoxBinUsage = new ComboBox();
            this.comboBoxDriveUsage = new ComboBox();
            this.checkBoxUseAnyRobot = new CheckBox();
            this.buttonMoreOptions = new Button();
            this.buttonSaveAsTest = new Button();
            this.label3 = new Label();
            this.numericUpDownCopies = new NumericUpDown();
            this.textBoxJobName = new TextBox();
            this.label5 = new Label();
            this.buttonGo = new Button();
            this.groupBoxAddLabel = new GroupBox();
            this.buttonClearPrint = new Button();
            this.groupBoxMergeSettings = new GroupBox();
            this.buttonBrowseMergePicture = new Button();
            this.textBoxMergeTitle = new TextBox();
            this.textBoxMergePicture = new TextBox();
            this.label1 = new Label();
            this.labelMergePict = new Label();
            this.comboBoxPrintFile = new ComboBox();
            this.panel1 = new Panel();
            this.buttonPrintFileBrowse = new Button();
            this.groupBoxAddData = new GroupBox();
            this.textBoxVolume = new TextBox();
            this.labelVolume = new Label();
            this.buttonClearList = new Button();
            this.labelDragFiles = new Label();
            this.listView1 = new ListView();
            this.columnHeaderFile = new ColumnHeader();
            this.columnHeaderLocOnDisc = new ColumnHeader();
            this.label9 = new Label();
            this.comboBoxJobTypes = new ComboBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.openFileDialogImage = new OpenFileDialog();
            this.groupBoxReadJob = new GroupBox();
            this.checkBoxCreateSubFolders = new CheckBox();
            this.textBoxReadTo = new TextBox();
            this.label4 = new Label();
            this.label2 = new Label();
            this.comboBoxReadFormat = new ComboBox();
            this.checkBoxUnicode = new CheckBox();
            this.groupBoxSetOptions.SuspendLayout();
            this.numericUpDownCopies.BeginInit();
            this.groupBoxAddLabel.SuspendLayout();
            this.groupBoxMergeSettings.SuspendLayout();
            this.groupBoxAddData.SuspendLayout();
            this.groupBoxReadJob.SuspendLayout();
            base.SuspendLayout();
            this.groupBoxSetOptions.Controls.Add(this.checkBoxSimulate);
            this.groupBoxSetOptions.Controls.Add(this.labelBinUsage);
            this.groupBoxSetOptions.Controls.Add(this.labelDriveUsage);
            this.groupBoxSetOptions.Controls.Add(this.comboBoxBinUsage);
            this.groupBoxSetOptions.Controls.Add(this.comboBoxDriveUsage);
            this.groupBoxSetOptions.Controls.Add(this.checkBoxUseAnyRobot);
            this.groupBoxSetOptions.Controls.Add(this.buttonMoreOptions);
            this.groupBoxSetOptions.Controls.Add(this.buttonSaveAsTest);
            this.groupBoxSetOptions.Controls.Add(this.label3);
            this.groupBoxSetOptions.Controls.Add(this.numericUpDownCopies);
            this.groupBoxSetOptions.Controls.Add(this.textBoxJobName);
            this.groupBoxSetOptions.Controls.Add(this.label5);
            this.groupBoxSetOptions.Controls.Add(this.buttonGo);
            this.groupBoxSetOptions.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBoxSetOptions.Location = new Point(0xe, 0x169);
            this.groupBoxSetOptions.Name = "groupBoxSetOptions";
            this.groupBoxSetOptions.Size = new Size(0x297, 0x79);
            this.groupBoxSetOptions.TabIndex = 0x1b;
            this.groupBoxSetOptions.TabStop = false;
            this.groupBoxSetOptions.Text = "Set Options";
            this.checkBoxSimulate.AutoSize = true;
            this.checkBoxSimulate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkBoxSimulate.Location = new Point(0x11a, 0x34);
            this.checkBoxSimulate.Name = "checkBoxSimulate";
            this.checkBoxSimulate.Size = new Size(0x71, 0x11);
            this.checkBoxSimulate.TabIndex = 40;
            this.checkBoxSimulate.Text = "Simulate Job (._rq)";
            this.checkBoxSimulate.UseVisualStyleBackColor = true;
            this.labelBinUsage.AutoSize = true;
            this.labelBinUsage.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelBinUsage.Location = new Point(0x1dc, 0x55);
            this.labelBinUsage.Name = "labelBinUsage";
            this.labelBinUsage.Size = new Size(0x16, 13);
            this.labelBinUsage.TabIndex = 0x27;
            this.labelBinUsage.Text = "Bin";
            this.labelDriveUsage.AutoSize = true;
            this.labelDriveUsage.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelDriveUsage.Location = new Point(0x1dc, 0x3a);
            this.labelDriveUsage.Name = "labelDriveUsage";
            this.labelDriveUsage.Size = new Size(0x20, 13);
            this.labelDriveUsage.TabIndex = 0x26;
            this.labelDriveUsage.Text = "Drive";
            this.comboBoxBinUsage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBinUsage.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.comboBoxBinUsage.FormattingEnabled = true;
            this.comboBoxBinUsage.Location = new Point(0x204, 0x52);
            this.comboBoxBinUsage.Name = "comboBoxBinUsage";
            this.comboBoxBinUsage.Size = new Size(0x8d, 0x15);
            this.comboBoxBinUsage.TabIndex = 0x25;
            this.comboBoxDriveUsage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDriveUsage.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.comboBoxDriveUsage.FormattingEnabled = true;
            this.comboBoxDriveUsage.Location = new Point(0x204, 0x37);
            this.comboBoxDriveUsage.Name = "comboBoxDriveUsage";
            this.comboBoxDriveUsage.Size = new Size(0x8d, 0x15);
            this.comboBoxDriveUsage.TabIndex = 0x24;
            this.checkBoxUseAnyRobot.AutoSize = true;
            this.checkBoxUseAnyRobot.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkBoxUseAnyRobot.Location = new Point(0x1d6, 0x22);
            this.checkBoxUseAnyRobot.Name = "checkBoxUseAnyRobot";
            this.checkBoxUseAnyRobot.Size = new Size(0x62, 0x11);
            this.checkBoxUseAnyRobot.TabIndex = 0x23;
            this.checkBoxUseAnyRobot.Text = "Use Any Robot";
            this.checkBoxUseAnyRobot.UseVisualStyleBackColor = true;
            this.buttonMoreOptions.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonMoreOptions.Location = new Point(9, 0x47);
            this.buttonMoreOptions.Name = "buttonMoreOptions";
            this.buttonMoreOptions.Size = new Size(0x7e, 0x25);
            this.buttonMoreOptions.TabIndex = 0x1c;
            this.buttonMoreOptions.Text = "More Options";
            this.buttonMoreOptions.UseVisualStyleBackColor = true;
            this.buttonMoreOptions.Click += new EventHandler(this.buttonMoreOptions_Click);
            this.buttonSaveAsTest.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonSaveAsTest.Location = new Point(0x8d, 0x47);
            this.buttonSaveAsTest.Name = "buttonSaveAsTest";
            this.buttonSaveAsTest.Size = new Size(0x7e, 0x25);
            this.buttonSaveAsTest.TabIndex = 0x17;
            this.buttonSaveAsTest.Text = "Save as Test";
            this.buttonSaveAsTest.UseVisualStyleBackColor = true;
            this.buttonSaveAsTest.Click += new EventHandler(this.buttonSaveAsTest_Click);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(0x117, 0x16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x27, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Copies";
            this.numericUpDownCopies.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.numericUpDownCopies.Location = new Point(0x144, 20);
            this.numericUpDownCopies.Name = "numericUpDownCopies";
            this.numericUpDownCopies.Size = new Size(40, 20);
            this.numericUpDownCopies.TabIndex = 0x10;
            this.textBoxJobName.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxJobName.Location = new Point(0x43, 0x19);
            this.textBoxJobName.Name = "textBoxJobName";
            this.textBoxJobName.Size = new Size(0xaf, 20);
            this.textBoxJobName.TabIndex = 0x11;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(0x11, 0x1c);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x18, 13);
            this.label5.TabIndex = 0x12;
            this.label5.Text = "Job";
            this.buttonGo.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonGo.Location = new Point(0x111, 0x47);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new Size(0x88, 0x25);
            this.buttonGo.TabIndex = 14;
            this.buttonGo.Text = "Go!";
            this.buttonGo.UseVisualStyleBackColor = true;
            this.buttonGo.Click += new EventHandler(this.buttonGo_Click);
            this.groupBoxAddLabel.Controls.Add(this.buttonClearPrint);
            this.groupBoxAddLabel.Controls.Add(this.groupBoxMergeSettings);
            this.groupBoxAddLabel.Controls.Add(this.comboBoxPrintFile);
            this.groupBoxAddLabel.Controls.Add(this.panel1);
            this.groupBoxAddLabel.Controls.Add(this.buttonPrintFileBrowse);
            this.groupBoxAddLabel.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBoxAddLabel.Location = new Point(0xe, 0xd9);
            this.groupBoxAddLabel.Name = "groupBoxAddLabel";
            this.groupBoxAddLabel.Size = new Size(660, 0x8a);
            this.groupBoxAddLabel.TabIndex = 0x1a;
            this.groupBoxAddLabel.TabStop = false;
            this.groupBoxAddLabel.Text = "Add Label to Print";
            this.buttonClearPrint.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonClearPrint.Location = new Point(0x1c9, 0x2b);
            this.buttonClearPrint.Name = "buttonClearPrint";
            this.buttonClearPrint.Size = new Size(0x5d, 0x17);
            this.buttonClearPrint.TabIndex = 0x1c;
            this.buttonClearPrint.Text = "Clear";
            this.buttonClearPrint.UseVisualStyleBackColor = true;
            this.buttonClearPrint.Click += new EventHandler(this.buttonClearPrint_Click);
            this.groupBoxMergeSettings.Controls.Add(this.buttonBrowseMergePicture);
            this.groupBoxMergeSettings.Controls.Add(this.textBoxMergeTitle);
            this.groupBoxMergeSettings.Controls.Add(this.textBoxMergePicture);
            this.groupBoxMergeSettings.Controls.Add(this.label1);
            this.groupBoxMergeSettings.Controls.Add(this.labelMergePict);
            this.groupBoxMergeSettings.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBoxMergeSettings.Location = new Point(6, 0x42);
            this.groupBoxMergeSettings.Name = "groupBoxMergeSettings";
            this.groupBoxMergeSettings.Size = new Size(0x279, 0x40);
            this.groupBoxMergeSettings.TabIndex = 0x18;
            this.groupBoxMergeSettings.TabStop = false;
            this.groupBoxMergeSettings.Text = "Merge Data";
            this.buttonBrowseMergePicture.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonBrowseMergePicture.Location = new Point(0x20e, 14);
            this.buttonBrowseMergePicture.Name = "buttonBrowseMergePicture";
            this.buttonBrowseMergePicture.Size = new Size(0x23, 0x17);
            this.buttonBrowseMergePicture.TabIndex = 0x19;
            this.buttonBrowseMergePicture.Text = "...";
            this.buttonBrowseMergePicture.UseVisualStyleBackColor = true;
            this.buttonBrowseMergePicture.Click += new EventHandler(this.buttonBrowseMergePicture_Click);
            this.textBoxMergeTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxMergeTitle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxMergeTitle.Location = new Point(0x40, 40);
            this.textBoxMergeTitle.Name = "textBoxMergeTitle";
            this.textBoxMergeTitle.Size = new Size(0x235, 20);
            this.textBoxMergeTitle.TabIndex = 3;
            this.textBoxMergePicture.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxMergePicture.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxMergePicture.Location = new Point(0x40, 15);
            this.textBoxMergePicture.Name = "textBoxMergePicture";
            this.textBoxMergePicture.Size = new Size(0x1c8, 20);
            this.textBoxMergePicture.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(6, 0x2d);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x1b, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Title";
            this.labelMergePict.AutoSize = true;
            this.labelMergePict.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelMergePict.Location = new Point(6, 0x15);
            this.labelMergePict.Name = "labelMergePict";
            this.labelMergePict.Size = new Size(40, 13);
            this.labelMergePict.TabIndex = 0;
            this.labelMergePict.Text = "Picture";
            this.comboBoxPrintFile.AllowDrop = true;
            this.comboBoxPrintFile.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPrintFile.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.comboBoxPrintFile.FormattingEnabled = true;
            this.comboBoxPrintFile.Location = new Point(6, 20);
            this.comboBoxPrintFile.Name = "comboBoxPrintFile";
            this.comboBoxPrintFile.Size = new Size(0x1fa, 0x15);
            this.comboBoxPrintFile.TabIndex = 0x17;
            this.comboBoxPrintFile.SelectedIndexChanged += new EventHandler(this.comboBoxPrintFile_SelectedIndexChanged);
            this.comboBoxPrintFile.TextUpdate += new EventHandler(this.comboBoxPrintFile_TextUpdate);
            this.comboBoxPrintFile.DragOver += new DragEventHandler(this.comboBoxPrintFile_DragOver);
            this.comboBoxPrintFile.DragDrop += new DragEventHandler(this.comboBoxPrintFile_DragDrop);
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Location = new Point(0x22c, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(50, 50);
            this.panel1.TabIndex = 0x16;
            this.buttonPrintFileBrowse.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonPrintFileBrowse.Location = new Point(0x201, 0x13);
            this.buttonPrintFileBrowse.Name = "buttonPrintFileBrowse";
            this.buttonPrintFileBrowse.Size = new Size(0x25, 0x17);
            this.buttonPrintFileBrowse.TabIndex = 13;
            this.buttonPrintFileBrowse.Text = "...";
            this.buttonPrintFileBrowse.UseVisualStyleBackColor = true;
            this.buttonPrintFileBrowse.Click += new EventHandler(this.buttonPrintFileBrowse_Click);
            this.groupBoxAddData.Controls.Add(this.textBoxVolume);
            this.groupBoxAddData.Controls.Add(this.labelVolume);
            this.groupBoxAddData.Controls.Add(this.buttonClearList);
            this.groupBoxAddData.Controls.Add(this.labelDragFiles);
            this.groupBoxAddData.Controls.Add(this.listView1);
            this.groupBoxAddData.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBoxAddData.Location = new Point(0xe, 60);
            this.groupBoxAddData.Name = "groupBoxAddData";
            this.groupBoxAddData.Size = new Size(660, 0x97);
            this.groupBoxAddData.TabIndex = 0x19;
            this.groupBoxAddData.TabStop = false;
            this.groupBoxAddData.Text = "Add Data to Burn";
            this.textBoxVolume.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxVolume.Location = new Point(0x1ed, 0x29);
            this.textBoxVolume.Name = "textBoxVolume";
            this.textBoxVolume.Size = new Size(0x7b, 20);
            this.textBoxVolume.TabIndex = 0x1d;
            this.labelVolume.AutoSize = true;
            this.labelVolume.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelVolume.Location = new Point(0x1dc, 0x19);
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new Size(0x2a, 13);
            this.labelVolume.TabIndex = 0x1c;
            this.labelVolume.Text = "Volume";
            this.buttonClearList.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonClearList.Location = new Point(470, 0x76);
            this.buttonClearList.Name = "buttonClearList";
            this.buttonClearList.Size = new Size(0x5d, 0x17);
            this.buttonClearList.TabIndex = 0x1b;
            this.buttonClearList.Text = "Clear";
            this.buttonClearList.UseVisualStyleBackColor = true;
            this.buttonClearList.Click += new EventHandler(this.buttonClearList_Click);
            this.labelDragFiles.AutoSize = true;
            this.labelDragFiles.BackColor = Color.White;
            this.labelDragFiles.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelDragFiles.Location = new Point(80, 0x36);
            this.labelDragFiles.Name = "labelDragFiles";
            this.labelDragFiles.Size = new Size(0xd7, 0x18);
            this.labelDragFiles.TabIndex = 0x17;
            this.labelDragFiles.Text = "Drag Files into this box...";
            this.listView1.AllowDrop = true;
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.columnHeaderFile, this.columnHeaderLocOnDisc });
            this.listView1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new Point(0x1a, 0x19);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(0x1bc, 0x74);
            this.listView1.TabIndex = 9;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.Click += new EventHandler(this.listView1_Click);
            this.listView1.DragOver += new DragEventHandler(this.listView1_DragOver);
            this.listView1.DragDrop += new DragEventHandler(this.listView1_DragDrop);
            this.listView1.KeyPress += new KeyPressEventHandler(this.listView1_KeyPress);
            this.listView1.KeyDown += new KeyEventHandler(this.listView1_KeyDown);
            this.listView1.MouseClick += new MouseEventHandler(this.listView1_MouseClick);
            this.columnHeaderFile.Text = "File";
            this.columnHeaderFile.Width = 0;
            this.columnHeaderLocOnDisc.Text = "Location On Disc (Right Click to Edit)";
            this.columnHeaderLocOnDisc.Width = 0x181;
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label9.Location = new Point(0xd0, 10);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x49, 20);
            this.label9.TabIndex = 0x19;
            this.label9.Text = "Job Type";
            this.comboBoxJobTypes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxJobTypes.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.comboBoxJobTypes.FormattingEnabled = true;
            this.comboBoxJobTypes.Location = new Point(0x132, 12);
            this.comboBoxJobTypes.Name = "comboBoxJobTypes";
            this.comboBoxJobTypes.Size = new Size(0xba, 0x15);
            this.comboBoxJobTypes.TabIndex = 0x18;
            this.comboBoxJobTypes.SelectedIndexChanged += new EventHandler(this.comboBoxJobTypes_SelectedIndexChanged);
            this.openFileDialog1.Filter = "Print Files|*.std|Image Files|*.jpg;*.bmp";
            this.openFileDialogImage.Filter = "Image Files|*.jpg;*.bmp";
            this.groupBoxReadJob.Controls.Add(this.checkBoxCreateSubFolders);
            this.groupBoxReadJob.Controls.Add(this.textBoxReadTo);
            this.groupBoxReadJob.Controls.Add(this.label4);
            this.groupBoxReadJob.Controls.Add(this.label2);
            this.groupBoxReadJob.Controls.Add(this.comboBoxReadFormat);
            this.groupBoxReadJob.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBoxReadJob.Location = new Point(0xe, 60);
            this.groupBoxReadJob.Name = "groupBoxReadJob";
            this.groupBoxReadJob.Size = new Size(660, 0x70);
            this.groupBoxReadJob.TabIndex = 30;
            this.groupBoxReadJob.TabStop = false;
            this.groupBoxReadJob.Text = "Read Job";
            this.checkBoxCreateSubFolders.AutoSize = true;
            this.checkBoxCreateSubFolders.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkBoxCreateSubFolders.Location = new Point(0x11a, 0x22);
            this.checkBoxCreateSubFolders.Name = "checkBoxCreateSubFolders";
            this.checkBoxCreateSubFolders.Size = new Size(0x71, 0x11);
            this.checkBoxCreateSubFolders.TabIndex = 4;
            this.checkBoxCreateSubFolders.Text = "Create SubFolders";
            this.checkBoxCreateSubFolders.UseVisualStyleBackColor = true;
            this.textBoxReadTo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxReadTo.Location = new Point(0x6b, 0x41);
            this.textBoxReadTo.Name = "textBoxReadTo";
            this.textBoxReadTo.Size = new Size(340, 20);
            this.textBoxReadTo.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(0x17, 0x41);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x31, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Read To";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(0x16, 0x22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x44, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Read Format";
            this.comboBoxReadFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxReadFormat.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.comboBoxReadFormat.FormattingEnabled = true;
            this.comboBoxReadFormat.Location = new Point(0x6b, 30);
            this.comboBoxReadFormat.Name = "comboBoxReadFormat";
            this.comboBoxReadFormat.Size = new Size(0x79, 0x15);
            this.comboBoxReadFormat.TabIndex = 0;
            this.checkBoxUnicode.AutoSize = true;
            this.checkBoxUnicode.Location = new Point(0x20f, 0x10);
            this.checkBoxUnicode.Name = "checkBoxUnicode";
            this.checkBoxUnicode.Size = new Size(0x72, 0x11);
            this.checkBoxUnicode.TabIndex = 0x1f;
            this.checkBoxUnicode.Text = "Unicode Encoding";
            this.checkBoxUnicode.UseVisualStyleBackColor = true;
            this.checkBoxUnicode.CheckedChanged += new EventHandler(this.checkBoxUnicode_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.checkBoxUnicode);
            base.Controls.Add(this.groupBoxReadJob);
            base.Controls.Add(this.groupBoxSetOptions);
            base.Controls.Add(this.groupBoxAddLabel);
            base.Controls.Add(this.groupBoxAddData);
            base.Controls.Add(this.comboBoxJobTypes);
            base.Controls.Add(this.label9);
            base.Name = "PTBurnJobsCtrl";
            base.Size = new Size(0x2b0, 0x1ef);
            base.Load += new EventHandler(this.PTBurnJobsCtrl_Load);
            this.groupBoxSetOptions.ResumeLayout(false);
            this.groupBoxSetOptions.PerformLayout();
            this.numericUpDownCopies.EndInit();
            this.groupBoxAddLabel.ResumeLayout(false);
            this.groupBoxMergeSettings.ResumeLayout(false);
            this.groupBoxMergeSettings.PerformLayout();
            this.groupBoxAddData.ResumeLayout(false);
            this.groupBoxAddData.PerformLayout();
            this.groupBoxReadJob.ResumeLayout(false);
            this.groupBoxReadJob.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Left empty; right-click editing is handled in listView1_MouseClick.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
        }

        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            // Each path becomes a row: column 0 holds the full source path and column 1 its
            // location on disc. For example, C:\docs\a.txt is stored with location "\a.txt" at the
            // disc root.
            foreach (string file in (string[]) e.Data.GetData(DataFormats.FileDrop))
            {
                this.listView1.Items.Add(new ListViewItem(new string[] { file, @"\" + Path.GetFileName(file) }));
                // The hint label is hidden once any item is added, and nothing shows it again.
                this.labelDragFiles.Visible = false;
            }
        }

        private void listView1_DragOver(object sender, DragEventArgs e)
        {
            // Only files are taken; DragDrop reads the dropped data as a list of paths.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is detected but nothing is removed; buttonClearList is the only way rows are
            // taken out.
            if (e.KeyCode == Keys.Delete)
            {
            }
        }

        private void listView1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Only the first selected row is edited, and only its disc location in column 1.
                if (this.listView1.SelectedItems.Count > 0)
                {
                    FormChangePath changePath = new FormChangePath(this.listView1.SelectedItems[0].SubItems[1].Text);
                    if (changePath.ShowDialog() == DialogResult.OK)
                    {
                        // The new location is stored only on OK; SendJob later reads it as the
                        // entry's FileTo.
                        this.listView1.SelectedItems[0].SubItems[1].Text = changePath.PathTo;
                    }
                }
            }
        }

        /// <summary>
        /// The order of items added here fixes the index meanings used elsewhere. For drives, 0 is
        /// any, 1 is top and 2 is bottom. For job types, 0 is data, 1 audio, 2 image and 3 read.
        /// For print files, 0 is the chosen file and 1 is the merge example.
        /// </summary>
        private void PTBurnJobsCtrl_Load(object sender, EventArgs e)
        {
            this.comboBoxDriveUsage.Items.Add("Use Any Drive");
            this.comboBoxDriveUsage.Items.Add("Use Top Drive Only");
            this.comboBoxDriveUsage.Items.Add("Use Bottom Drive Only");
            this.comboBoxDriveUsage.SelectedIndex = 0;
            // SendJob passes the selected bin index straight through as BinID, so this order must
            // match what the job consumer expects.
            this.comboBoxBinUsage.Items.Add("Don't Care");
            this.comboBoxBinUsage.Items.Add("Left Bin");
            this.comboBoxBinUsage.Items.Add("Right Bin");
            this.comboBoxBinUsage.Items.Add("Use Old Bin Selection");
            this.comboBoxBinUsage.SelectedIndex = 0;
            this.comboBoxJobTypes.Items.Add("Data Job");
            this.comboBoxJobTypes.Items.Add("Audio Job");
            this.comboBoxJobTypes.Items.Add("Image Job");
            this.comboBoxJobTypes.Items.Add("Read Job");
            this.comboBoxJobTypes.SelectedIndex = 0;
            this.comboBoxReadFormat.Items.Add("ReadGI");
            this.comboBoxReadFormat.Items.Add("ReadData");
            this.comboBoxReadFormat.SelectedIndex = 0;
            this.checkBoxCreateSubFolders.Checked = true;
            this.textBoxReadTo.Text = "";
            if (Properties.Settings.Default.UnicodeEncoding)
            {
                this.checkBoxUnicode.CheckState = CheckState.Checked;
            }
            else
            {
                this.checkBoxUnicode.CheckState = CheckState.Unchecked;
            }
            this.numericUpDownCopies.Value = 1M;
            // Slot 0 starts empty, meaning no label; the browse, drop and clear handlers only ever
            // replace this slot.
            this.comboBoxPrintFile.Items.Insert(0, "");
            this.comboBoxPrintFile.Items.Insert(1, "Merge Example");
            this.comboBoxPrintFile.SelectedIndex = 0;
            this.textBoxJobName.Text = "test";
        }

        public void SetRobot(Robot CurrentRobotIn, string sServerIn)
        {
            // With no robot, the job groups are disabled, but Server and CurrentRobot keep any
            // earlier values.
            if (CurrentRobotIn == null)
            {
                this.groupBoxAddData.Enabled = false;
                this.groupBoxAddLabel.Enabled = false;
                this.groupBoxSetOptions.Enabled = false;
                this.comboBoxDriveUsage.Visible = false;
                this.labelDriveUsage.Visible = false;
                this.comboBoxBinUsage.Visible = false;
                this.labelBinUsage.Visible = false;
            }
            else
            {
                this.groupBoxAddData.Enabled = true;
                this.groupBoxAddLabel.Enabled = true;
                this.groupBoxSetOptions.Enabled = true;
                this.CurrentRobot = CurrentRobotIn;
                this.Robot = this.CurrentRobot.Name;
                this.Server = sServerIn;
                // The status file path is built on the same server share that receives jobs;
                // Refresh reads it now, and SendJob later reads its drive list.
                this.StatusFile = @"\\" + this.Server + @"\PTBurnJobs\Status\" + this.CurrentRobot.StatusFile;
                this.MyStatusFile = new StatusFile(this.StatusFile);
                this.MyStatusFile.Refresh();
                // The drive choice is shown only for robots with more than one drive.
                if (this.CurrentRobot.NumDrives > 1)
                {
                    this.comboBoxDriveUsage.Visible = true;
                    this.labelDriveUsage.Visible = true;
                }
                // Bin choices are hidden for ROBOT_DISCPUBLISHER_SE; every other robot type shows
                // them.
                if (this.CurrentRobot.RobotType == MPTRobot.RobotType.ROBOT_DISCPUBLISHER_SE)
                {
                    this.comboBoxBinUsage.Visible = false;
                    this.labelBinUsage.Visible = false;
                }
                else
                {
                    this.comboBoxBinUsage.Visible = true;
                    this.labelBinUsage.Visible = true;
                }
            }
        }

        private void SendJob(string Folder)
        {
            // Copies comes from the up-down control; Load sets it to 1.
            this.myJob.Copies = (uint) this.numericUpDownCopies.Value;
            this.myJob.Importance = 4;
            this.myJob.JobID = this.textBoxJobName.Text;
            // The machine name becomes the prefix of the request file name and the job folder
            // name.
            this.myJob.ClientID = Environment.MachineName;
            this.myJob.VolumeName = this.textBoxVolume.Text;
            // myJob is created once and kept between sends, and FormOptions edits the same object.
            // Clearing Data and the label fields stops entries from an earlier send from piling up
            // or being sent again. Other fields keep their last values.
            this.myJob.Data.Clear();
            this.myJob.PrintLabel = this.myJob.MergeTitle = this.myJob.MergePicture = null;
            if (!this.checkBoxUseAnyRobot.Checked)
            {
                this.myJob.Robot = this.CurrentRobot.Name;
            }
            else
            {
                // An empty robot name is sent when any robot may take the job.
                this.myJob.Robot = "";
            }
            if (this.comboBoxDriveUsage.SelectedIndex == 0)
            {
                this.myJob.UseAnyDrive = true;
            }
            else
            {
                this.myJob.UseAnyDrive = false;
                // Takes the first status-file drive whose location contains "Top" or "Bottom",
                // depending on the choice. If none matches, DriveID keeps whatever value it last
                // held on myJob.
                foreach (Drive drive in this.MyStatusFile.Drives)
                {
                    if (this.comboBoxDriveUsage.SelectedIndex == 1)
                    {
                        if (drive.Location.Contains("Top"))
                        {
                            this.myJob.DriveID = (uint) drive.Index;
                            break;
                        }
                    }
                    else if ((this.comboBoxDriveUsage.SelectedIndex == 2) && drive.Location.Contains("Bottom"))
                    {
                        this.myJob.DriveID = (uint) drive.Index;
                        break;
                    }
                }
            }
            this.myJob.BinID = (uint) this.comboBoxBinUsage.SelectedIndex;
            // The loop finds a free request file name. For example, with client PC1 and job test,
            // if PC1_test.jrq exists it tries PC1_test(1).jrq, then PC1_test(2).jrq, and so on.
            // Simulate uses the ._rq extension instead of .jrq.
            string jobID = this.myJob.ClientID + "_" + this.myJob.JobID;
            int suffix = 1;
            string requestFile;
            while (true)
            {
                if (this.checkBoxSimulate.Checked)
                {
                    requestFile = Folder + jobID + "._rq";
                }
                else
                {
                    requestFile = Folder + jobID + ".jrq";
                }
                if (!File.Exists(requestFile))
                {
                    break;
                }
                jobID = this.myJob.ClientID + "_" + this.myJob.JobID + "(" + suffix.ToString() + ")";
                suffix++;
            }
            // The job folder and its subfolders share the request file's base name, so both sit
            // side by side in Folder.
            string jobFolder = Folder + jobID;
            string dataFolder = Folder + jobID + @"\Data";
            string printFolder = Folder + jobID + @"\Print";
            // Only the request file name was checked above; if a folder with this name already
            // exists, nothing is copied and no request is sent.
            if (!Directory.Exists(jobFolder))
            {
                Directory.CreateDirectory(jobFolder);
                // A label is sent when slot 0 holds a path or the merge example is selected. When
                // both hold, the selected index decides which one is used.
                if (!string.IsNullOrEmpty(this.comboBoxPrintFile.Items[0].ToString()) || (this.comboBoxPrintFile.SelectedIndex == 1))
                {
                    Directory.CreateDirectory(printFolder);
                    string labelSource;
                    if (this.comboBoxPrintFile.SelectedIndex == 0)
                    {
                        labelSource = this.comboBoxPrintFile.Items[0].ToString();
                        this.myJob.PrintLabel = printFolder + @"\" + Path.GetFileName(this.comboBoxPrintFile.Items[0].ToString());
                    }
                    else
                    {
                        // The merge label template is read from the program's own folder.
                        labelSource = Path.GetDirectoryName(Application.ExecutablePath) + @"\MergeExample.std";
                        this.myJob.PrintLabel = printFolder + @"\MergeExample.std";
                        if (File.Exists(this.textBoxMergePicture.Text))
                        {
                            this.myJob.MergePicture = printFolder + @"\" + Path.GetFileName(this.textBoxMergePicture.Text);
                            // File.Copy is given no overwrite flag, so an existing file of that
                            // name makes it throw; this copy sits outside the try below.
                            File.Copy(this.textBoxMergePicture.Text, this.myJob.MergePicture);
                        }
                        else
                        {
                            // An empty merge picture is sent when the given path does not exist.
                            this.myJob.MergePicture = "";
                        }
                        this.myJob.MergeTitle = this.textBoxMergeTitle.Text;
                    }
                    try
                    {
                        // A failed label copy is shown to the user, but the job is still built and
                        // sent with PrintLabel set.
                        File.Copy(labelSource, this.myJob.PrintLabel);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message);
                    }
                }
                if (this.listView1.Items.Count > 0)
                {
                    Directory.CreateDirectory(dataFolder);
                    for (int i = 0; i < this.listView1.Items.Count; i++)
                    {
                        // A file or folder whose name an earlier entry already took is copied into
                        // a subfolder named after its row, so no copy meets another.
                        string dataCopy = dataFolder + @"\" + Path.GetFileName(this.listView1.Items[i].SubItems[0].Text);
                        if (File.Exists(dataCopy) || Directory.Exists(dataCopy))
                        {
                            Directory.CreateDirectory(dataFolder + @"\" + i.ToString());
                            dataCopy = dataFolder + @"\" + i.ToString() + @"\" + Path.GetFileName(this.listView1.Items[i].SubItems[0].Text);
                        }
                        // File is the copy inside the job's Data folder; FileTo is the location on
                        // disc taken from column 1 of the row.
                        DataEntry entry = new DataEntry {
                            File = dataCopy,
                            FileTo = this.listView1.Items[i].SubItems[1].Text,
                            Session = 0
                        };
                        // Audio entries get SetPreGap set to false; image and data entries leave
                        // it unset. Every other index, including the read job, makes data entries.
                        if (this.comboBoxJobTypes.SelectedIndex == 1)
                        {
                            entry.DataType = DataFileType.AUDIO;
                            entry.SetPreGap = false;
                        }
                        else if (this.comboBoxJobTypes.SelectedIndex == 2)
                        {
                            entry.DataType = DataFileType.IMAGE;
                        }
                        else
                        {
                            entry.DataType = DataFileType.DATA;
                        }
                        this.myJob.Data.Add(entry);
                        string source = this.listView1.Items[i].SubItems[0].Text;
                        // A file is copied directly and a folder is copied recursively; a path
                        // that is neither still gets an entry but no copy.
                        if (File.Exists(source))
                        {
                            File.Copy(source, dataCopy);
                            continue;
                        }
                        if (Directory.Exists(source))
                        {
                            copyDirectory(new DirectoryInfo(source), new DirectoryInfo(dataCopy), true);
                        }
                    }
                }
                // A read job adds its read format, target and subfolder option, then uses
                // SendReadJob. Every other type writes an ordinary job request with SendJobFile.
                if (this.comboBoxJobTypes.SelectedIndex == 3)
                {
                    this.myJob.ReadDataFormat = this.comboBoxReadFormat.SelectedItem.ToString();
                    this.myJob.ReadDataTo = this.textBoxReadTo.Text;
                    this.myJob.CreateSubFolders = this.checkBoxCreateSubFolders.Checked;
                    this.myJob.SendReadJob(requestFile);
                }
                else
                {
                    this.myJob.SendJobFile(requestFile);
                }
            }
        }

        /// <summary>
        /// Asks the server to render the selected label to a JPEG next to the executable, then
        /// shows it in panel1. It only runs when the selected print-file slot holds a path that
        /// exists.
        /// </summary>
        private void UpdatePreview()
        {
            string previewFile = null;
            if (!string.IsNullOrEmpty(this.comboBoxPrintFile.Items[this.comboBoxPrintFile.SelectedIndex].ToString()) && File.Exists(this.comboBoxPrintFile.Items[this.comboBoxPrintFile.SelectedIndex].ToString()))
            {
                TextWriter writer;
                // A request file already waiting on the share blocks a new one; see the check
                // after this block.
                string messageFile = @"\\" + this.Server + @"\PTBurnJobs\GenPreview.ptm";
                if (!File.Exists(messageFile))
                {
                    previewFile = Path.GetDirectoryName(Application.ExecutablePath) + @"\PrintPreview.jpg";
                    // The old preview is deleted so that the wait below ends only when a new image
                    // is written. It is deleted before the request file is opened, so a failed
                    // delete leaves no request half written.
                    if (File.Exists(previewFile))
                    {
                        File.Delete(previewFile);
                    }
                    if (Properties.Settings.Default.UnicodeEncoding)
                    {
                        // The encoding follows the Unicode setting stored by
                        // checkBoxUnicode_CheckedChanged.
                        writer = new StreamWriter(messageFile, false, Encoding.Unicode);
                    }
                    else
                    {
                        writer = new StreamWriter(messageFile);
                    }
                    if (writer != null)
                    {
                        writer.WriteLine("Message=GENERATE_PREVIEW");
                        if (this.comboBoxPrintFile.SelectedIndex == 0)
                        {
                            writer.WriteLine("PathFrom=" + this.comboBoxPrintFile.Items[0].ToString());
                        }
                        else
                        {
                            writer.WriteLine("PathFrom=" + Path.GetDirectoryName(Application.ExecutablePath) + "MergeExample.std");
                        }
                        writer.WriteLine("PathTo=" + previewFile);
                        // DPI is fixed at 72 for the preview image.
                        writer.WriteLine("DPI=72");
                        writer.Close();
                    }
                }
                // When another request was already waiting, none was written here and nothing is
                // waited for.
                if ((previewFile != null) && UtilityFunctions.UtilityFunctions.WaitUntilExists(previewFile, 10000))
                {
                    // The previous preview image is disposed before being replaced, so it does not
                    // keep holding its resources.
                    if (this.panel1.BackgroundImage != null)
                    {
                        this.panel1.BackgroundImage.Dispose();
                    }
                    // Loading from a byte copy leaves PrintPreview.jpg unlocked, so the next
                    // preview can delete it.
                    this.panel1.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(previewFile)));
                }
            }
        }

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label9;
        private Label labelBinUsage;
        private Label labelDragFiles;
        private Label labelDriveUsage;
        private Label labelMergePict;
        private Label labelVolume;
        private Button buttonBrowseMergePicture;
        private Button buttonClearList;
        private Button buttonClearPrint;
        private Button buttonGo;
        private Button buttonMoreOptions;
        private Button buttonPrintFileBrowse;
        private Button buttonSaveAsTest;
        private CheckBox checkBoxCreateSubFolders;
        private CheckBox checkBoxSimulate;
        private CheckBox checkBoxUnicode;
        private CheckBox checkBoxUseAnyRobot;
        private ColumnHeader columnHeaderFile;
        private ColumnHeader columnHeaderLocOnDisc;
        private ComboBox comboBoxBinUsage;
        private ComboBox comboBoxDriveUsage;
        private ComboBox comboBoxJobTypes;
        private ComboBox comboBoxPrintFile;
        private ComboBox comboBoxReadFormat;
        private IContainer components;
        /// <summary>
        /// The name of CurrentRobot, set in SetRobot; SendJob reads the name from CurrentRobot
        /// directly.
        /// </summary>
        private string Robot;
        private Robot CurrentRobot;
        private StatusFile MyStatusFile;
        /// <summary>
        /// Host name used to build every \\server\PTBurnJobs path in this control; it is set only
        /// by SetRobot.
        /// </summary>
        private string Server;
        /// <summary>
        /// Full path of the robot's status file on the server share, as built in SetRobot.
        /// </summary>
        private string StatusFile;
        private GroupBox groupBoxAddData;
        private GroupBox groupBoxAddLabel;
        private GroupBox groupBoxMergeSettings;
        private GroupBox groupBoxReadJob;
        private GroupBox groupBoxSetOptions;
        /// <summary>
        /// Public and shared with FormOptions; SendJob resets only its data and label fields before
        /// each send.
        /// </summary>
        public JobFile myJob;
        private ListView listView1;
        private NumericUpDown numericUpDownCopies;
        private OpenFileDialog openFileDialog1;
        private OpenFileDialog openFileDialogImage;
        private Panel panel1;
        private TextBox textBoxJobName;
        private TextBox textBoxMergePicture;
        private TextBox textBoxMergeTitle;
        private TextBox textBoxReadTo;
        private TextBox textBoxVolume;
    }
}
