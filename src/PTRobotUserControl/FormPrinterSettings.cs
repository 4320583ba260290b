/*
 * A dialog that edits print settings held in four public fields. The constructor seeds defaults,
 * Load copies the fields into the controls each time the form opens, and Set copies the controls
 * back into the fields. Callers set the fields before showing the form and read them after it
 * closes. Set leaves the dialog open, and Cancel closes it without copying, so the fields keep
 * whatever the last Set stored.
 */
using System;
using System.Windows.Forms;
using PrimeraTechnology;

namespace PTRobotUserControl
{
    public partial class FormPrinterSettings : Form
    {
        public FormPrinterSettings()
        {
            InitializeComponent();

            // These defaults, 26 and 10, lie inside the NumericUpDown default range of 0 to 100,
            // which the designer leaves unchanged; a field set outside that range makes Load throw
            // when it assigns Value.
            InnerDiameter = 26;
            OuterMargin = 10;
            PrintQuality = PrintQuality.High;
            this.UsePrinterSettings = false;
        }

        public UInt32 InnerDiameter;
        public UInt32 OuterMargin;
        public PrintQuality PrintQuality;
        public bool UsePrinterSettings;

        private void FormPrinterSettings_Load(object sender, EventArgs e)
        {
            // The order of these items must follow the numeric values of PrintQuality, because the
            // selected index is converted to and from the enum directly. The dialog is kept and
            // loads at each opening, so the list is emptied first.
            this.comboBoxPrintQuality.Items.Clear();
            this.comboBoxPrintQuality.Items.Add(PrintQuality.Standard.ToString());
            this.comboBoxPrintQuality.Items.Add(PrintQuality.Low.ToString());
            this.comboBoxPrintQuality.Items.Add(PrintQuality.Economy.ToString());
            this.comboBoxPrintQuality.Items.Add(PrintQuality.High.ToString());
            this.comboBoxPrintQuality.Items.Add(PrintQuality.Best.ToString());

            this.numericUpDownInnerDiam.Value = this.InnerDiameter;
            this.numericUpDownOuterMargin.Value = this.OuterMargin;
            this.checkBoxUsePrinterSettings.Checked = this.UsePrinterSettings;

            this.comboBoxPrintQuality.SelectedIndex = Convert.ToInt32(this.PrintQuality);

        }

        private void buttonSet_Click(object sender, EventArgs e)
        {

           // The designer keeps the default range and zero decimal places, so the control value is
           // a whole number from 0 to 100 and converts to UInt32 without rounding.
           this.InnerDiameter = Convert.ToUInt32(this.numericUpDownInnerDiam.Value);
           this.OuterMargin = Convert.ToUInt32(this.numericUpDownOuterMargin.Value);
           this.UsePrinterSettings = this.checkBoxUsePrinterSettings.Checked;
           // Load always selects an index, so this cast reads back the entry shown, or the one the
           // user picked.
           this.PrintQuality = (PrintQuality)this.comboBoxPrintQuality.SelectedIndex;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
