namespace PTRobotUserControl
{
    partial class FormPrinterSettings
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
            this.comboBoxPrintQuality = new System.Windows.Forms.ComboBox();
            this.labelPrintQuality = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownInnerDiam = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownOuterMargin = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxUsePrinterSettings = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInnerDiam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOuterMargin)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxPrintQuality
            // 
            this.comboBoxPrintQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrintQuality.FormattingEnabled = true;
            this.comboBoxPrintQuality.Location = new System.Drawing.Point(139, 37);
            this.comboBoxPrintQuality.Name = "comboBoxPrintQuality";
            this.comboBoxPrintQuality.Size = new System.Drawing.Size(120, 21);
            this.comboBoxPrintQuality.TabIndex = 0;
            // 
            // labelPrintQuality
            // 
            this.labelPrintQuality.AutoSize = true;
            this.labelPrintQuality.Location = new System.Drawing.Point(57, 44);
            this.labelPrintQuality.Name = "labelPrintQuality";
            this.labelPrintQuality.Size = new System.Drawing.Size(63, 13);
            this.labelPrintQuality.TabIndex = 1;
            this.labelPrintQuality.Text = "Print Quality";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(57, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Inner Diameter";
            // 
            // numericUpDownInnerDiam
            // 
            this.numericUpDownInnerDiam.Location = new System.Drawing.Point(139, 64);
            this.numericUpDownInnerDiam.Name = "numericUpDownInnerDiam";
            this.numericUpDownInnerDiam.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownInnerDiam.TabIndex = 3;
            // 
            // numericUpDownOuterMargin
            // 
            this.numericUpDownOuterMargin.Location = new System.Drawing.Point(139, 90);
            this.numericUpDownOuterMargin.Name = "numericUpDownOuterMargin";
            this.numericUpDownOuterMargin.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownOuterMargin.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(57, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Outer Margin";
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(74, 131);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(75, 23);
            this.buttonSet.TabIndex = 6;
            this.buttonSet.Text = "Set";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(171, 131);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxUsePrinterSettings
            // 
            this.checkBoxUsePrinterSettings.AutoSize = true;
            this.checkBoxUsePrinterSettings.Location = new System.Drawing.Point(12, 12);
            this.checkBoxUsePrinterSettings.Name = "checkBoxUsePrinterSettings";
            this.checkBoxUsePrinterSettings.Size = new System.Drawing.Size(119, 17);
            this.checkBoxUsePrinterSettings.TabIndex = 9;
            this.checkBoxUsePrinterSettings.Text = "Use Printer Settings";
            this.checkBoxUsePrinterSettings.UseVisualStyleBackColor = true;
            // 
            // FormPrinterSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 166);
            this.Controls.Add(this.checkBoxUsePrinterSettings);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.numericUpDownOuterMargin);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownInnerDiam);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelPrintQuality);
            this.Controls.Add(this.comboBoxPrintQuality);
            this.Name = "FormPrinterSettings";
            this.Text = "Printer Settings";
            this.Load += new System.EventHandler(this.FormPrinterSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInnerDiam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOuterMargin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxPrintQuality;
        private System.Windows.Forms.Label labelPrintQuality;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownInnerDiam;
        private System.Windows.Forms.NumericUpDown numericUpDownOuterMargin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxUsePrinterSettings;
    }
}
