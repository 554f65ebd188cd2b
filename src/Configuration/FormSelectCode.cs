/*
 * Dialog that shows a data direction, a data type and the read and write function codes chosen for
 * them. After construction the caller calls Init, which checks one radio button in each group from
 * integer codes, rebuilds both function code lists for that type and then writes the given codes'
 * texts into the two combo boxes. The radio buttons in each group box exclude each other, so at
 * most one direction and one type are checked at a time. The OK and Cancel buttons carry
 * DialogResult values, so either one closes the dialog with that result when it is shown modally.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalroNex.Configuration
{
	/// <summary>
	/// Summary description for FormSelectCode.
	/// </summary>
    public class FormSelectCode : System.Windows.Forms.Form
    {
        /// <summary>
        /// Offers the read codes allowed for the current data type; Init enables it only for
        /// directions 0 and 2.
        /// </summary>
        private System.Windows.Forms.ComboBox cbFunctionCodeInput;
        /// <summary>
        /// Holds the three direction buttons; top to bottom they match direction codes 0, 1 and 2
        /// in Init.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbInOut;
        private System.Windows.Forms.RadioButton rbOutput;
        private System.Windows.Forms.RadioButton rbInput;
        /// <summary>
        /// Holds the eight type buttons; top to bottom they match format codes 0 to 7 in Init and
        /// InitFunctionCodeLists.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbMod10000Int;
        private System.Windows.Forms.RadioButton rbFloat32;
        private System.Windows.Forms.RadioButton rbUInt32;
        private System.Windows.Forms.RadioButton rbInt32;
        private System.Windows.Forms.RadioButton rbUInt16;
        private System.Windows.Forms.RadioButton rbInt16;
        private System.Windows.Forms.RadioButton rbBit;
        private System.Windows.Forms.RadioButton rbMod10000UInt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Offers the write codes allowed for the current data type; Init enables it only for
        /// directions 1 and 2.
        /// </summary>
        private System.Windows.Forms.ComboBox cbFunctionCodeOutput;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is disposed only on the explicit Dispose path, not from a finalizer,
            // and only when it is non-null.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form then releases its own resources.
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cbFunctionCodeInput = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbInOut = new System.Windows.Forms.RadioButton();
            this.rbOutput = new System.Windows.Forms.RadioButton();
            this.rbInput = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbMod10000UInt = new System.Windows.Forms.RadioButton();
            this.rbMod10000Int = new System.Windows.Forms.RadioButton();
            this.rbFloat32 = new System.Windows.Forms.RadioButton();
            this.rbUInt32 = new System.Windows.Forms.RadioButton();
            this.rbInt32 = new System.Windows.Forms.RadioButton();
            this.rbUInt16 = new System.Windows.Forms.RadioButton();
            this.rbInt16 = new System.Windows.Forms.RadioButton();
            this.rbBit = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFunctionCodeOutput = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbFunctionCodeInput
            // 
            this.cbFunctionCodeInput.FormattingEnabled = true;
            this.cbFunctionCodeInput.Location = new System.Drawing.Point(141, 258);
            this.cbFunctionCodeInput.Name = "cbFunctionCodeInput";
            this.cbFunctionCodeInput.Size = new System.Drawing.Size(243, 21);
            this.cbFunctionCodeInput.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbInOut);
            this.groupBox1.Controls.Add(this.rbOutput);
            this.groupBox1.Controls.Add(this.rbInput);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(114, 230);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Direction";
            // 
            // rbInOut
            // 
            this.rbInOut.AutoSize = true;
            this.rbInOut.Location = new System.Drawing.Point(15, 79);
            this.rbInOut.Name = "rbInOut";
            this.rbInOut.Size = new System.Drawing.Size(86, 17);
            this.rbInOut.TabIndex = 2;
            this.rbInOut.TabStop = true;
            this.rbInOut.Text = "Input/Output";
            this.rbInOut.UseVisualStyleBackColor = true;
            // 
            // rbOutput
            // 
            this.rbOutput.AutoSize = true;
            this.rbOutput.Location = new System.Drawing.Point(15, 56);
            this.rbOutput.Name = "rbOutput";
            this.rbOutput.Size = new System.Drawing.Size(57, 17);
            this.rbOutput.TabIndex = 1;
            this.rbOutput.TabStop = true;
            this.rbOutput.Text = "Output";
            this.rbOutput.UseVisualStyleBackColor = true;
            // 
            // rbInput
            // 
            this.rbInput.AutoSize = true;
            this.rbInput.Location = new System.Drawing.Point(15, 33);
            this.rbInput.Name = "rbInput";
            this.rbInput.Size = new System.Drawing.Size(49, 17);
            this.rbInput.TabIndex = 0;
            this.rbInput.TabStop = true;
            this.rbInput.Text = "Input";
            this.rbInput.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbMod10000UInt);
            this.groupBox2.Controls.Add(this.rbMod10000Int);
            this.groupBox2.Controls.Add(this.rbFloat32);
            this.groupBox2.Controls.Add(this.rbUInt32);
            this.groupBox2.Controls.Add(this.rbInt32);
            this.groupBox2.Controls.Add(this.rbUInt16);
            this.groupBox2.Controls.Add(this.rbInt16);
            this.groupBox2.Controls.Add(this.rbBit);
            this.groupBox2.Location = new System.Drawing.Point(141, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(243, 230);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Data Type";
            // 
            // rbMod10000UInt
            // 
            this.rbMod10000UInt.AutoSize = true;
            this.rbMod10000UInt.Location = new System.Drawing.Point(19, 194);
            this.rbMod10000UInt.Name = "rbMod10000UInt";
            this.rbMod10000UInt.Size = new System.Drawing.Size(207, 17);
            this.rbMod10000UInt.TabIndex = 7;
            this.rbMod10000UInt.TabStop = true;
            this.rbMod10000UInt.Text = "32 Bit Modulo-10000 Unsigned Integer";
            this.rbMod10000UInt.UseVisualStyleBackColor = true;
            // 
            // rbMod10000Int
            // 
            this.rbMod10000Int.AutoSize = true;
            this.rbMod10000Int.Location = new System.Drawing.Point(19, 171);
            this.rbMod10000Int.Name = "rbMod10000Int";
            this.rbMod10000Int.Size = new System.Drawing.Size(159, 17);
            this.rbMod10000Int.TabIndex = 6;
            this.rbMod10000Int.TabStop = true;
            this.rbMod10000Int.Text = "32 Bit Modulo-10000 Integer";
            this.rbMod10000Int.UseVisualStyleBackColor = true;
            // 
            // rbFloat32
            // 
            this.rbFloat32.AutoSize = true;
            this.rbFloat32.Location = new System.Drawing.Point(19, 148);
            this.rbFloat32.Name = "rbFloat32";
            this.rbFloat32.Size = new System.Drawing.Size(78, 17);
            this.rbFloat32.TabIndex = 5;
            this.rbFloat32.TabStop = true;
            this.rbFloat32.Text = "32 Bit Float";
            this.rbFloat32.UseVisualStyleBackColor = true;
            // 
            // rbUInt32
            // 
            this.rbUInt32.AutoSize = true;
            this.rbUInt32.Location = new System.Drawing.Point(19, 125);
            this.rbUInt32.Name = "rbUInt32";
            this.rbUInt32.Size = new System.Drawing.Size(115, 17);
            this.rbUInt32.TabIndex = 4;
            this.rbUInt32.TabStop = true;
            this.rbUInt32.Text = "32 Bit Unsigned Int";
            this.rbUInt32.UseVisualStyleBackColor = true;
            // 
            // rbInt32
            // 
            this.rbInt32.AutoSize = true;
            this.rbInt32.Location = new System.Drawing.Point(19, 102);
            this.rbInt32.Name = "rbInt32";
            this.rbInt32.Size = new System.Drawing.Size(88, 17);
            this.rbInt32.TabIndex = 3;
            this.rbInt32.TabStop = true;
            this.rbInt32.Text = "32 Bit Integer";
            this.rbInt32.UseVisualStyleBackColor = true;
            // 
            // rbUInt16
            // 
            this.rbUInt16.AutoSize = true;
            this.rbUInt16.Location = new System.Drawing.Point(19, 79);
            this.rbUInt16.Name = "rbUInt16";
            this.rbUInt16.Size = new System.Drawing.Size(115, 17);
            this.rbUInt16.TabIndex = 2;
            this.rbUInt16.TabStop = true;
            this.rbUInt16.Text = "16 Bit Unsigned Int";
            this.rbUInt16.UseVisualStyleBackColor = true;
            // 
            // rbInt16
            // 
            this.rbInt16.AutoSize = true;
            this.rbInt16.Location = new System.Drawing.Point(19, 56);
            this.rbInt16.Name = "rbInt16";
            this.rbInt16.Size = new System.Drawing.Size(67, 17);
            this.rbInt16.TabIndex = 1;
            this.rbInt16.TabStop = true;
            this.rbInt16.Text = "16 Bit Int";
            this.rbInt16.UseVisualStyleBackColor = true;
            // 
            // rbBit
            // 
            this.rbBit.AutoSize = true;
            this.rbBit.Location = new System.Drawing.Point(19, 33);
            this.rbBit.Name = "rbBit";
            this.rbBit.Size = new System.Drawing.Size(37, 17);
            this.rbBit.TabIndex = 0;
            this.rbBit.TabStop = true;
            this.rbBit.Text = "Bit";
            this.rbBit.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 261);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Function Code Input:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 297);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Function Code Output:";
            // 
            // cbFunctionCodeOutput
            // 
            this.cbFunctionCodeOutput.FormattingEnabled = true;
            this.cbFunctionCodeOutput.Location = new System.Drawing.Point(141, 294);
            this.cbFunctionCodeOutput.Name = "cbFunctionCodeOutput";
            this.cbFunctionCodeOutput.Size = new System.Drawing.Size(243, 21);
            this.cbFunctionCodeOutput.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(212, 348);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(309, 348);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormSelectCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 393);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbFunctionCodeOutput);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbFunctionCodeInput);
            this.Name = "FormSelectCode";
            this.Text = "FormSelectCode";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormSelectCode()
        {
            // Builds the controls only: no radio button is checked and both lists are empty until
            // Init runs.
            InitializeComponent();
        }

        /// <summary>
        /// Direction codes are 0 for input, 1 for output and 2 for both. Codes outside 0 to 2 for
        /// direction, or 0 to 7 for format, check no button. bSingle affects only the write codes
        /// offered. For example, Init(2, 1, 3, 16, true) checks Input/Output and 16 Bit Int, offers
        /// read codes 3 and 4 and write codes 6 and 16, and shows the texts for 3 and 16.
        /// </summary>
        public void Init( int iDataDirection, int iDataFormat, int iFunctionCodeInput, int iFunctionCodeOutput, bool bSingle )
        {
            switch( iDataDirection )
            {
                case 0:
                    rbInput.Checked = true;
                    break;
                case 1:
                    rbOutput.Checked = true;
                    break;
                case 2:
                    rbInOut.Checked = true;
                    break;
            }

            switch( iDataFormat )
            {
                case 0:
                    rbBit.Checked = true;
                    break;
                case 1:
                    rbInt16.Checked = true;
                    break;
                case 2:
                    rbUInt16.Checked = true;
                    break;
                case 3:
                    rbInt32.Checked = true;
                    break;
                case 4:
                    rbUInt32.Checked = true;
                    break;
                case 5:
                    rbFloat32.Checked = true;
                    break;
                case 6:
                    rbMod10000Int.Checked = true;
                    break;
                case 7:
                    rbMod10000UInt.Checked = true;
                    break;
            }

            // The lists are rebuilt before the texts are assigned below, so the new items are in
            // place first.
            InitFunctionCodeLists( iDataDirection, iDataFormat, bSingle );

            // An unknown code, such as 0, gives an empty text. A known code is written as text
            // even when it is not among the items offered for this type.
            cbFunctionCodeInput.Text = GetFunctionCodeText( iFunctionCodeInput );
            cbFunctionCodeOutput.Text = GetFunctionCodeText( iFunctionCodeOutput );
        }

        /// <summary>
        /// Fills both lists from the data format, then enables the combo boxes by direction. Read
        /// codes are 1 and 2 for bits and 3 and 4 for every register format. Write codes are 15,
        /// plus 5 when bSingle is set, for bits; 16, plus 6 when bSingle is set, for 16-bit
        /// formats; and 16 alone for the 32-bit formats.
        /// </summary>
        private void InitFunctionCodeLists( int iDataDirection, int iDataFormat, bool bSingle )
        {
            // The list is cleared first so repeated calls do not pile up duplicates; an unknown
            // format leaves it empty.
            cbFunctionCodeInput.Items.Clear();

            switch( iDataFormat )
            {
                case 0: // Bit
                    cbFunctionCodeInput.Items.Add( GetFunctionCodeText( 1 ) );
                    cbFunctionCodeInput.Items.Add( GetFunctionCodeText( 2 ) );
                    break;

                case 1: // 16 Bit Int
                case 2: // 16 Bit Unsigned Int
                case 3: // 32 Bit Int
                case 4: // 32 Bit Unsigned Int
                case 5: // 32 Bit Float
                case 6: // 32 Bit Modulo-10000 Integer
                case 7: // 32 Bit Modulo-10000 Unsigned Integer
                    cbFunctionCodeInput.Items.Add( GetFunctionCodeText( 3 ) );
                    cbFunctionCodeInput.Items.Add( GetFunctionCodeText( 4 ) );
                    break;
            }

            cbFunctionCodeOutput.Items.Clear();

            switch( iDataFormat )
            {
                case 0: // Bit
                    // Single writes are offered only when bSingle is set; the multiple form is
                    // always listed.
                    if( bSingle )
                        cbFunctionCodeOutput.Items.Add( GetFunctionCodeText( 5 ) );
                    cbFunctionCodeOutput.Items.Add( GetFunctionCodeText( 15 ) );
                    break;

                case 1: // 16 Bit Int
                case 2: // 16 Bit Unsigned Int
                    if( bSingle )
                        cbFunctionCodeOutput.Items.Add( GetFunctionCodeText( 6 ) );
                    cbFunctionCodeOutput.Items.Add( GetFunctionCodeText( 16 ) );
                    break;

                // These 32-bit formats get no single write code even when bSingle is true.
                case 3: // 32 Bit Int
                case 4: // 32 Bit Unsigned Int
                case 5: // 32 Bit Float
                case 6: // 32 Bit Modulo-10000 Integer
                case 7: // 32 Bit Modulo-10000 Unsigned Integer
                    cbFunctionCodeOutput.Items.Add( GetFunctionCodeText( 16 ) );
                    break;
            }

            // An unknown direction leaves both Enabled flags as they were, which is true after
            // construction.
            switch( iDataDirection )
            {
                case 0:
                    cbFunctionCodeInput.Enabled = true;
                    cbFunctionCodeOutput.Enabled = false;
                    break;
                case 1:
                    cbFunctionCodeInput.Enabled = false;
                    cbFunctionCodeOutput.Enabled = true;
                    break;
                case 2:
                    cbFunctionCodeInput.Enabled = true;
                    cbFunctionCodeOutput.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Maps a function code to its display text from ConfigurationMessages. It knows codes 1 to
        /// 6, 15 and 16 and returns an empty string for any other code. Init uses this mapping for
        /// both the list items and the assigned texts, so they produce identical strings.
        /// </summary>
        private string GetFunctionCodeText( int iFunctionCode )
        {
            string sRet = "";

            switch( iFunctionCode )
            {
                case 1:
                    sRet = ConfigurationMessages.MsgReadCoil;
                    break;
                case 2:
                    sRet = ConfigurationMessages.MsgReadInputDiscrete;
                    break;
                case 3:
                    sRet = ConfigurationMessages.MsgReadMultipleRegisters;
                    break;
                case 4:
                    sRet = ConfigurationMessages.MsgReadInputs;
                    break;
                case 5:
                    sRet = ConfigurationMessages.MsgWriteCoil;
                    break;
                case 6:
                    sRet = ConfigurationMessages.MsgWriteSingleRegister;
                    break;
                case 15:
                    sRet = ConfigurationMessages.MsgWriteMultipleCoils;
                    break;
                case 16:
                    sRet = ConfigurationMessages.MsgWriteMultipleRegisters;
                    break;
            }

            return sRet;
        }
    }
}
