/*
 * A Windows Forms control that lets a user pick an attached disc robot, inspect it and its drives,
 * choose a print file and start a disc move or print run through the PTRobot library. On load it
 * sets up debugging, initializes the library and enumerates robots into comboBoxRobots; selecting
 * a robot fills the info labels and lists its drives in ListBoxDrives. RobotArray and DriveArray
 * hold the IDs that the selection indexes of comboBoxRobots and ListBoxDrives point into, and
 * every button handler reads them that way. Browse or a file drop sets PrintFile, and GO copies
 * the selections into a ThreadSettings object and hands it to a modal FormRunTest.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using PrimeraTechnology;
using UtilityFunctions;

namespace PTRobotUserControl
{
    public partial class PTRobotUserControl1 : UserControl
    {
        /// <summary>
        /// Created once in the constructor and reused, so values entered in these dialogs persist
        /// between openings.
        /// </summary>
        private FormMergeData MyMergeForm;
        private FormPrinterSettings MyPrinterSettings;
        /// <summary>
        /// Robot IDs filled by EnumRobots; its length, set from NumRobots in the constructor, caps
        /// how many robots can be listed.
        /// </summary>
        uint[] RobotArray;
        /// <summary>
        /// Drive IDs of the selected robot, filled by ShowDriveInfo; the index chosen in
        /// ListBoxDrives selects from it.
        /// </summary>
        uint[] DriveArray;
        uint NumRobots;
        uint NumDrives;
        /// <summary>
        /// Stays null until a file is chosen with Browse or dropped on the printing area.
        /// </summary>
        string PrintFile;
        /// <summary>
        /// Preview DPI and format used only when Browse builds a preview of a .std file.
        /// </summary>
        uint PreviewResolution;
        string PreviewFormat;

        public PTRobotUserControl1()
        {
            InitializeComponent();
            NumRobots = 10;				//make this bigger or call enum with NULL first to get the number you need
            NumDrives = 2;					//make this bigger or call enum with NULL first to get the number you need
            RobotArray = new uint[NumRobots];
            DriveArray = new uint[NumDrives];
            MyMergeForm = new FormMergeData();
            MyPrinterSettings = new FormPrinterSettings();

            //output dpi
            PreviewResolution = 72;
            // Setting SelectedIndex below raises the change handler, which parses the item text
            // back into PreviewResolution.
            comboBoxOutputDPI.Items.Add(72);
            comboBoxOutputDPI.Items.Add(300);
            comboBoxOutputDPI.Items.Add(600);
            comboBoxOutputDPI.SelectedIndex = 0;

            //format
            PreviewFormat = "JPG";
            comboBoxPreviewFormat.Items.Add("JPG");
            comboBoxPreviewFormat.Items.Add("BMP");
            comboBoxPreviewFormat.Items.Add("PNM");
            comboBoxPreviewFormat.SelectedIndex = 0;
        }

        /// <summary>
        /// Enables GO only once at least one robot has been listed; it does not disable GO on
        /// failure.
        /// </summary>
        bool GetAttachedRobots()
        {
            bool bRet = false;

            if (EnumRobots())
            {
                buttonGo.Enabled = true;
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// num goes in holding the array capacity, and afterwards the loop reads it as the number
        /// of robot IDs returned. Robots whose GetRobotInfo call fails are left out of the combo
        /// box. The result is true only if at least one description was added.
        /// </summary>
        bool EnumRobots()
        {
            bool bRet = false;
            uint num = NumRobots;
            RobotInfo RobotData = new RobotInfo();

            comboBoxRobots.Items.Clear();
            if (PTRobotReturn.PTRobotSuccess == PTRobot.EnumRobots(ref RobotArray[0], ref num))
            {
                for (int i = 0; i < num; i++)
                {
                    if (PTRobotReturn.PTRobotSuccess == PTRobot.GetRobotInfo(RobotArray[i], ref RobotData))
                    {
                        comboBoxRobots.Items.Add(RobotData.RobotDesc);
                        bRet = true;
                    }
                }
                // Setting SelectedIndex raises comboBoxRobots_SelectedIndexChanged, so robot and
                // drive info are shown from here as well.
                if (bRet)
                    comboBoxRobots.SelectedIndex = 0;
            }
            return bRet;
        }
        /// <summary>
        /// A negative index, as when nothing is selected, clears the labels and disables the
        /// robot-dependent buttons and the move and print groups.
        /// </summary>
        void ShowRobotInfo(int nIndex)
        {
            RobotInfo RobotData = new RobotInfo();
            ManufactureInfo ManInfo = new ManufactureInfo();

            if (nIndex >= 0)
            {
                if (PTRobotReturn.PTRobotSuccess == PTRobot.GetRobotInfo(RobotArray[nIndex], ref RobotData))
                {
                    TextRobotType.Text = RobotData.RobotType.ToString();
                    TextNumDrives.Text = RobotData.NumDrives.ToString();
                    TextNumBins.Text = RobotData.NumBins.ToString();
                }
                if (PTRobotReturn.PTRobotSuccess == PTRobot.GetManufactureInfo(RobotArray[nIndex], ref ManInfo))
                {
                    textManufactureDate.Text = ManInfo.ManufactureDate;
                    textSerialNum.Text = ManInfo.SerialNum;
                }
                else
                {
                    textManufactureDate.Text = "---";
                    textSerialNum.Text = "---";
                }
                buttonMoreRobotInfo.Enabled = true;
                ButtonEnumDrives.Enabled = true;
                groupBox2.Enabled = true;                
                groupBox3.Enabled = true;

                // Options that route discs through recorders are disabled for a robot reporting
                // zero drives.
                if (RobotData.NumDrives == 0)
                {
                    checkBoxRecorders.Enabled = false;
                    checkBoxOpenCloseCallback.Enabled = false;
                }
                else
                {
                    checkBoxRecorders.Enabled = true;
                    checkBoxOpenCloseCallback.Enabled = true;
                }
            }
            else
            {
                TextRobotType.Text = "";
                TextNumDrives.Text = "";
                TextNumBins.Text = "";
                textManufactureDate.Text = "";
                textSerialNum.Text = "";
                buttonMoreRobotInfo.Enabled = false;
                ButtonEnumDrives.Enabled = false;
                groupBox2.Enabled = false;
                groupBox3.Enabled = false;
            }                
        }
        /// <summary>
        /// bRet becomes true once enumeration succeeds with at least one entry, even if
        /// GetDriveInfo fails for it. The drive buttons are only enabled here, never disabled; they
        /// start disabled in the Load handler.
        /// </summary>
        bool ShowDriveInfo(uint nRobotID)
        {
            bool bRet = false;
            uint num = NumDrives;
            DriveInfo DriveData = new DriveInfo();

            ListBoxDrives.Items.Clear();
            // As with robots, num carries the DriveArray capacity in and the number of drives out.
            if (PTRobotReturn.PTRobotSuccess == PTRobot.EnumDrives(nRobotID, ref DriveArray[0], ref num))
            {
                for (int i = 0; i < num; i++)
                {
                    if (PTRobotReturn.PTRobotSuccess == PTRobot.GetDriveInfo(DriveArray[i], ref DriveData))
                    {
                        ListBoxDrives.Items.Add(DriveData.DriveName);
                        ButtonDriveInfo.Enabled = true;
                        buttonMediaInfo.Enabled = true;
                        ButtonOpenClose.Enabled = true;
                    }
                    bRet = true;
                }
            }
            return bRet;
        }
        /// <summary>
        /// For a .std file the library renders a preview image; other files get no preview loaded.
        /// Either way the printer-settings button is enabled once a file is chosen.
        /// </summary>
        private void BrowsePrintButton_Click(object sender, EventArgs e)
        {
            bool bPrintImageExist = false;
            OpenFileDialog fd = new OpenFileDialog();

            fd.FileName = "";
            fd.DefaultExt = ".std";
            fd.Filter = "Image Files(*.STD;*.BMP;*.JPG;*.PNG)|*.STD;*.BMP;*.JPG;*.PNG";
            DialogResult drResult = fd.ShowDialog();
            if (drResult == DialogResult.OK)
            {
                string TmpPreviewFileName;

                PrintFile = fd.FileName;
                TmpPreviewFileName = PrintFile;
                PrintFileTextBox.Text = TmpPreviewFileName;
                buttonPrinterSettings.Enabled = true;
                if (TmpPreviewFileName.ToLower().EndsWith(".std"))
                {
                    // The preview name appends the format to the full file name, e.g. C:\label.std
                    // with JPG gives C:\label.std.JPG.
                    TmpPreviewFileName = PrintFile + "." + PreviewFormat;
                    // An old preview is deleted first so the wait below cannot succeed on a stale
                    // file from an earlier run.
                    if (System.IO.File.Exists(TmpPreviewFileName))
                        System.IO.File.Delete(TmpPreviewFileName);
                    PTRobot.GetSureThingPreview(PrintFile, TmpPreviewFileName, PreviewResolution);
                    bPrintImageExist = UtilityFunctions.UtilityFunctions.WaitUntilExists(TmpPreviewFileName, 10000);
                    buttonSetMergeFields.Enabled = true;
                }
                else
                    buttonSetMergeFields.Enabled = false;
                // Loaded only if the preview appeared in time; otherwise the picture box keeps its
                // previous image.
                if (bPrintImageExist)
                {
                    PrintImage.SizeMode = PictureBoxSizeMode.StretchImage;
                    PrintImage.ImageLocation = TmpPreviewFileName;
                    PrintImage.Load();
                }
            }
        }
        private void comboBoxOutputDPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text is the chosen item, 72, 300 or 600, parsed into the resolution used by the next
            // preview.
            if (!String.IsNullOrEmpty(comboBoxOutputDPI.Text))
                PreviewResolution = System.Convert.ToUInt32(comboBoxOutputDPI.Text);
        }
        private void comboBoxPreviewFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            PreviewFormat = comboBoxPreviewFormat.Text;
        }
        private void comboBoxRobots_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowRobotInfo(comboBoxRobots.SelectedIndex);
            // The guard stops a cleared selection (index -1) from indexing RobotArray.
            if (comboBoxRobots.SelectedIndex >= 0)
                ShowDriveInfo(RobotArray[comboBoxRobots.SelectedIndex]);
        }
        private void buttonEnumRobots_Click(object sender, EventArgs e)
        {
            // Runs info display again after GetAttachedRobots, which has already shown it through
            // the SelectedIndex change.
            if (GetAttachedRobots())
            {
                buttonMoreRobotInfo.Enabled = true;
                ShowRobotInfo(comboBoxRobots.SelectedIndex);
                ShowDriveInfo(RobotArray[comboBoxRobots.SelectedIndex]);
            }
            else
                buttonMoreRobotInfo.Enabled = false;
        }
        private void buttonGo_Click(object sender, EventArgs e)
        {
            ThreadSettings ts = new ThreadSettings();

            // The copies control limits the value to 1 through 999, so the cast cannot go
            // negative.
            ts.Copies = (uint)numericUpDown1.Value;

            if (checkBoxOpenCloseCallback.Checked)
                PTRobot.SetOpenCloseCallback(null);
            else
                PTRobot.SetOpenCloseCallback(null);

            // Copies NumDrives IDs, two as set in the constructor, whether or not that many drives
            // were found.
            for (int i = 0; i < NumDrives; i++)
            {
                ts.DriveArray[i] = DriveArray[i];
            }
            ts.UseRecorders = checkBoxRecorders.Checked;
            ts.UsePrinter = checkBoxPrinter.Checked;
            // The location combos were filled in Enum.GetValues order in the Load handler, so a
            // selected index maps straight back to its DiscLocation value.
            Array arrEnumVal = Enum.GetValues(typeof(DiscLocation));
            ts.ToLocation = (DiscLocation)arrEnumVal.GetValue(comboBoxToLocation.SelectedIndex);
            ts.FromLocation = (DiscLocation)arrEnumVal.GetValue(comboBoxFromLocation.SelectedIndex);
            ts.RobotID = RobotArray[comboBoxRobots.SelectedIndex];
            ts.PrintFile = PrintFile;
            // Modal dialog; it is disposed right after it closes so each GO builds a fresh one.
            FormRunTest frmRunTest = new FormRunTest(ts);
            frmRunTest.ShowDialog();
            frmRunTest.Dispose();

        }
        private void ButtonEnumDrives_Click(object sender, EventArgs e)
        {
            ShowDriveInfo(RobotArray[comboBoxRobots.SelectedIndex]);
        }
        /// <summary>
        /// No selection (-1) and index 0 both use DriveArray[0]; index 1 uses DriveArray[1]. The
        /// library call toggles the tray rather than forcing open or closed.
        /// </summary>
        private void ButtonOpenClose_Click(object sender, EventArgs e)
        {
            int i = 0;

            if (ListBoxDrives.SelectedIndex > 0)
                i = ListBoxDrives.SelectedIndex;
            PTRobot.OpenCloseDrive(DriveArray[i], DriveAction.ToggleDrive);
        }
        private void PTRobotUserControl1_Load(object sender, EventArgs e)
        {
            // Debugging is set up and the library initialized before any enumeration or robot call
            // made in this handler.
            PTRobot.SetupDebugging("c:\\PTRobotDbg.txt", (uint)SeverityLevel.SevInfo, "c:\\PTRobotDbg.txt");	//use a bigger severity when everything is working (Info used during debugging)
            PTRobot.Initialize();
            // Drive buttons stay disabled until ShowDriveInfo finds a drive with readable info.
            ButtonDriveInfo.Enabled = false;
            buttonMediaInfo.Enabled = false;
            ButtonOpenClose.Enabled = false;

            PTRobot.SetOpenCloseCallback(null);
            if (GetAttachedRobots())
            {
                comboBoxRobots.SelectedIndex = 0;

                ShowRobotInfo(comboBoxRobots.SelectedIndex);
                ShowDriveInfo(RobotArray[comboBoxRobots.SelectedIndex]);
            }
            // Both combos get every DiscLocation name in enum order, which buttonGo relies on to
            // convert indexes back.
            foreach (DiscLocation aDiscLocation in Enum.GetValues(typeof(DiscLocation)))
            {
                comboBoxToLocation.Items.Add(aDiscLocation.ToString());
                comboBoxFromLocation.Items.Add(aDiscLocation.ToString());
            }
            comboBoxFromLocation.SelectedIndex = 0;
            comboBoxToLocation.SelectedIndex = 0;
            // These stay disabled until Browse picks a file.
            buttonSetMergeFields.Enabled = false;
            buttonPrinterSettings.Enabled = false;
        }
        private void SetupForRobot()
        {
            RobotInfo RobotData = null;
            uint ID = RobotArray[comboBoxRobots.SelectedIndex];

            if (PTRobotReturn.PTRobotSuccess == PTRobot.GetRobotInfo(ID, ref RobotData))
            {
                comboBoxFromLocation.Items.Clear();
                comboBoxToLocation.Items.Clear();
            }
        }
        /// <summary>
        /// Uses the same selection rule as Open/Close: no selection or the first entry means drive
        /// 0. The return value of GetDriveInfo is not checked, so the message shows whatever the
        /// DriveInfo object holds.
        /// </summary>
        private void ButtonDriveInfo_Click(object sender, EventArgs e)
        {
            int i = 0;
            DriveInfo DriveData = new DriveInfo();

            if (ListBoxDrives.SelectedIndex > 0)
                i = ListBoxDrives.SelectedIndex;
            uint DriveID = DriveArray[i];
            PTRobot.GetDriveInfo(DriveID, ref DriveData);
            string strDriveData = DriveData.DriveName + "\n   Firmware: " + DriveData.FirmwareVer + "\n   Serial: " + DriveData.SerialNum;
            MessageBox.Show(strDriveData);
        }
        /// <summary>
        /// Combines fields from both robot info calls into one message; neither call's result is
        /// checked.
        /// </summary>
        private void buttonMoreRobotInfo_Click(object sender, EventArgs e)
        {
            RobotInfo RobotInfo1 = new RobotInfo();
            RobotInfo2 RobotInfo2 = new RobotInfo2();

            //robot info 1
            PTRobot.GetRobotInfo(RobotArray[comboBoxRobots.SelectedIndex], ref RobotInfo1);

            //robot info2
            PTRobot.GetRobotInfo2(RobotArray[comboBoxRobots.SelectedIndex], ref RobotInfo2);

            string s_RobotInfo1 = "FW: " + RobotInfo1.RobotFirmware + "\nFW2 Code: " + RobotInfo2.Firmware2Code.ToString() + "\nPGA Ver: " + RobotInfo2.PGA.ToString() +
                                               "\nUSB Serial: " + RobotInfo2.USBSerialNum.ToString() + "\nOptions: " + RobotInfo1.SupportedOptions.ToString() +
                                               "\nActions: " + RobotInfo1.SupportedActions.ToString() + "\nBusType : " + RobotInfo1.DriveBusType.ToString() + "\n";
            // One line per cartridge, from 0 up to NumCartridges minus one, with the index written
            // directly before the cartridge type.
            for (int i = 0; i < RobotInfo2.NumCartridges; i++)
            {
                s_RobotInfo1 = s_RobotInfo1 + "Cart: " + i.ToString() + RobotInfo2.CartridgeType[i].ToString() + "\n";
            }
            MessageBox.Show(s_RobotInfo1);
        }
        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }
        private void buttonSetMergeFields_Click(object sender, EventArgs e)
        {
            MyMergeForm.ShowDialog();
        }
        private void buttonPrinterSettings_Click(object sender, EventArgs e)
        {
            MyPrinterSettings.ShowDialog();
        }

        /// <summary>
        /// The same selection rule as Drive Info picks the drive; each known return code gets its
        /// own message and any other code is shown by name.
        /// </summary>
        private void buttonMediaInfo_Click(object sender, EventArgs e)
        {
            MediaInfo MediaData = new MediaInfo();
            int i = 0;
            PTRobotReturn res;
            string strMediaInfo;

            if (ListBoxDrives.SelectedIndex > 0)
                i = ListBoxDrives.SelectedIndex;
            uint DriveID = DriveArray[i];
            res = PTRobot.GetMediaInfo(DriveID, ref MediaData);
            if (res == PTRobotReturn.PTRobotSuccess)
            {
                strMediaInfo = "Media in Drive\n   Media Type: " + MediaData.MediaType + "\n   Media ID: " + MediaData.MediaID;
            }
            else if (res == PTRobotReturn.PTRobotInvalidMedia)
                strMediaInfo = "Invalid Media";
            else if (res == PTRobotReturn.PTRobotEmpty)
                strMediaInfo = "No Media";
            else
                strMediaInfo = "Error Getting Media Info " + res.ToString();
            MessageBox.Show(strMediaInfo);
        }
        private void groupBox3_DragOver(object sender, DragEventArgs e)
        {
            // DragDrop is raised only when the effect is not None, so only files are taken.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;
        }

        /// <summary>
        /// Unlike Browse, a drop builds no preview and leaves the merge-field and printer-settings
        /// buttons as they were.
        /// </summary>
        private void groupBox3_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped path is used. It becomes PrintFile, which buttonGo sends, as
            // with Browse.
            string[] arrFilePaths = (string[])(e.Data.GetData(DataFormats.FileDrop));
            foreach (string strPath in arrFilePaths)
            {
                PrintFileTextBox.Text = strPath;
                PrintFile = strPath;
                break;
            }
        }

        /// <summary>
        /// Same handling as groupBox3_DragDrop, for drops made onto the text box itself.
        /// </summary>
        private void PrintFileTextBox_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped path is used. It becomes PrintFile, which buttonGo sends, as
            // with Browse.
            string[] arrFilePaths = (string[])(e.Data.GetData(DataFormats.FileDrop));
            foreach (string strPath in arrFilePaths)
            {
                PrintFileTextBox.Text = strPath;
                PrintFile = strPath;
                break;
            }
        }

        private void PrintFileTextBox_DragOver(object sender, DragEventArgs e)
        {
            // DragDrop is raised only when the effect is not None, so only files are taken.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;
        }
    }
}
