using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;


namespace Desktop_Calculator
{
    public class frmAdvancedInputs : Form
    {
		private System.ComponentModel.IContainer components = null;


        private Label lblAxialLoad;

        private Label lblRefTemperature;


        private Label lblDeRatingFactor;

        private Label lblUnit1;

        private Label lblUnit2;

        public string x = "0";
        public string y = "68";
        public string z = "0.03";
        public string sAL = "0";
        public string sRT = "68";
        public string sDF = "0.03";
        public bool correct = false;
        public bool invalid = false;

        public TextBox txtAxialLoad;

        public TextBox txtRefTemperature;

        public TextBox txtDeRatingFactor;
        private Button butExit;
        private Button butOk;

        public string axialload;
        public string reftemp;
        public string DF;


        /// <summary>
        /// The designer texts "0", "68" and "0.03" become the first accepted values, which Exit
        /// falls back to until OK accepts new ones.
        /// </summary>
        public frmAdvancedInputs()
        {

            InitializeComponent();
            axialload = txtAxialLoad.Text;
            reftemp = txtRefTemperature.Text;
            DF = txtDeRatingFactor.Text;

        }

        /// <summary>
        /// When another form is active the dialog is only hidden, not disposed, so the same
        /// instance can be shown again with its fields and last accepted values intact.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (Form.ActiveForm == null)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Base disposal runs only on the branch where no form is active.
                base.Dispose(disposing);
            }
            else this.Hide();
        }

        /// <summary>
        /// All three fields are checked before the empty check, and the values are committed and
        /// the dialog hidden only when none is empty and all parse as non-negative numbers.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            bool axialLoadIsDecimal = CheckIfDecimal(txtAxialLoad.Text);
            bool refTempIsDecimal = CheckIfDecimal(txtRefTemperature.Text);
            bool deratingFactorIsDecimal = CheckIfDecimal(txtDeRatingFactor.Text);
            CheckIfEmpty();
            // invalid is true when CheckIfEmpty found an empty field, so false here means every
            // field has text.
            if (invalid == false && axialLoadIsDecimal == true && refTempIsDecimal==true && deratingFactorIsDecimal==true)
            {
                axialload = txtAxialLoad.Text;
                reftemp=txtRefTemperature.Text;
                DF=txtDeRatingFactor.Text;
            this.Hide();
            }

        }

        /// <summary>
        /// Discards any edits by putting back the values from the last accepted OK, or the start
        /// values if OK has never been accepted.
        /// </summary>
        private void butExit_Click(object sender, EventArgs e)
        {
            txtAxialLoad.Text = axialload;
            txtRefTemperature.Text = reftemp;
            txtDeRatingFactor.Text = DF;
            this.Hide();
        }

        //To achieve only non-negative decimal values
            private void txtAxialLoad_TextChanged(object sender, EventArgs e)
            {


				//Ensures the values are trimmed of all preceding and succeeding whitespace
				txtAxialLoad.Text = txtAxialLoad.Text.Trim();


                // The text is read after trimming, so later checks never see outer whitespace.
                string s = this.txtAxialLoad.Text;
                //When the value is not a single 0 and more characters are being entered
                if (s != "0" && s.Length > 1)
                {
                    //When the first character is 0 followed by a different character there is not treated as a decimal number
                    if (s[0] == '0' && s[1] != '.')
                    {
                        // A leading zero not followed by a point is dropped, for example "05"
                        // becomes "5", while "0.5" is kept.
                        this.txtAxialLoad.Text = s.Remove(0, 1).Trim();
                        txtAxialLoad.SelectionStart = this.txtAxialLoad.Text.Length;
                    }
                    //This checks the string after 0 to ensure there are no occurance of ','. If any ',' found deletes it
                    if (s.Contains(","))
                    {
                        // Each hit rebuilds the text from the original s, and the re-raised event
                        // removes any further commas.
                        for (int i = 0; i < s.Length; i++)
                        {
                            if (s[i] == ',')
                            {
                                this.txtAxialLoad.Text = s.Remove(i, 1);
                                txtAxialLoad.SelectionStart = this.txtAxialLoad.Text.Length;
                            }
                        }
                    }
                }
                //when the string "00" or "." is being in the text box is treatedas invalid
                if (txtAxialLoad.Text != "00" && txtAxialLoad.Text != ".")
                {
                    // TryParse accepts a leading sign, so "+5" and "-0" count as valid here and
                    // the sign is stripped in the else branch.
                    correct = CheckIfDecimal(s);
                    if (correct == false)
                    {
                        // sAL still holds the text from before this keystroke, so
                        // RemoveInvalidCharacters can restore it when the input cannot be repaired.
                        this.txtAxialLoad.Text = RemoveInvalidCharacters(s, sAL);
                        txtAxialLoad.SelectionStart = this.txtAxialLoad.Text.Length;

                    }
                    else
                    {
                        // A leading sign that passes CheckIfDecimal is "+" or "-0", so removing
                        // the first character strips it, for example "-0" becomes "0". An
                        // exponent's sign, as in "1E-5", stays.
                        if (txtAxialLoad.Text.StartsWith("+") || txtAxialLoad.Text.StartsWith("-")) txtAxialLoad.Text = s.Remove(0, 1);
                    }

                }
				else
				{
					// A lone point becomes "0." and "00" collapses to "0".
					if (txtAxialLoad.Text == "."){txtAxialLoad.Text = "0.";}
					else txtAxialLoad.Text = s.Remove(1, 1);
					txtAxialLoad.SelectionStart = this.txtAxialLoad.Text.Length;
				}
				// The cleaned text is kept as the fallback for the next edit.
				sAL= this.txtAxialLoad.Text.Trim();

		}
            /// <summary>
            /// Same cleaning rules as the axial load box, with sRT as the fallback value.
            /// </summary>
            private void txtRefTemperature_TextChanged(object sender, EventArgs e)
            {
				//Ensures the values are trimmed of all preceding and succeeding whitespace
				txtRefTemperature.Text = txtRefTemperature.Text.Trim();
                string s = this.txtRefTemperature.Text;
                //When the value is not a single 0 and more characters are being entered
                if (s != "0" && s.Length > 1)
                {
                    //When the first character is 0 followed by a different character there is not treated as a decimal number
                    if (s[0] == '0' && s[1] != '.')
                    {
                        this.txtRefTemperature.Text = s.Remove(0, 1).Trim();
                        txtRefTemperature.SelectionStart = this.txtRefTemperature.Text.Length;
                    }
                    //This checks the string after 0 to ensure there are no occurance of ','. If any ',' found deletes it
                    if (s.Contains(","))
                    {
                        for (int i = 0; i < s.Length; i++)
                        {
                            if (s[i] == ',')
                            {
                                this.txtRefTemperature.Text = s.Remove(i, 1);
                                txtRefTemperature.SelectionStart = this.txtRefTemperature.Text.Length;
                            }
                        }
                    }
                }
                //when the string "00" or "." is being in the text box is treatedas invalid
                if (txtRefTemperature.Text != "00" && txtRefTemperature.Text != ".")
                {
                    correct = CheckIfDecimal(s);
                    if (correct == false)
                    {
                        this.txtRefTemperature.Text = RemoveInvalidCharacters(s, sRT);
                        txtRefTemperature.SelectionStart = this.txtRefTemperature.Text.Length;

                    }
                    else
                    {
                        if (txtRefTemperature.Text.StartsWith("+") || txtRefTemperature.Text.StartsWith("-")) txtRefTemperature.Text = s.Remove(0, 1);
                    }

                }
				else
				{
					if (txtRefTemperature.Text == "."){txtRefTemperature.Text = "0.";}
					else txtRefTemperature.Text = s.Remove(1, 1);
					txtRefTemperature.SelectionStart = this.txtRefTemperature.Text.Length;
				}
				
			sRT= this.txtRefTemperature.Text.Trim();

			}
			
			
            /// <summary>
            /// Same cleaning rules as the axial load box, with sDF as the fallback value.
            /// </summary>
            private void txtDeRatingFactor_TextChanged(object sender, EventArgs e)
            {


				//Ensures the values are trimmed of all preceding and succeeding whitespace
				string s = this.txtDeRatingFactor.Text.Trim();
				txtDeRatingFactor.Text = s;

                //When the value is not a single 0 and more characters are being entered
                if (s != "0" && s.Length > 1)
                {
                    //When the first character is 0 followed by a different character there is not treated as a decimal number
                    if (s[0] == '0' && s[1] != '.')
                    {
                        this.txtDeRatingFactor.Text = s.Remove(0, 1).Trim();
                        txtDeRatingFactor.SelectionStart = this.txtDeRatingFactor.Text.Length;
                    }
                    //This checks the string after 0 to ensure there are no occurance of ','. If any ',' found deletes it
                    if (s.Contains(","))
                    {
                        for (int i = 0; i < s.Length; i++)
                        {
                            if (s[i] == ',')
                            {
                                this.txtDeRatingFactor.Text = s.Remove(i, 1);
                                txtDeRatingFactor.SelectionStart = this.txtDeRatingFactor.Text.Length;
                            }
                        }
                    }
                }
                //when the string "00" or "." is being in the text box is treatedas invalid
                if (txtDeRatingFactor.Text != "00" && txtDeRatingFactor.Text != ".")
                {
                    correct = CheckIfDecimal(s);
                    if (correct == false)
                    {
                        this.txtDeRatingFactor.Text = RemoveInvalidCharacters(s, sDF);
                        txtDeRatingFactor.SelectionStart = this.txtDeRatingFactor.Text.Length;

                    }
                    else
                    {
                        if (txtDeRatingFactor.Text.StartsWith("+") || txtDeRatingFactor.Text.StartsWith("-")) txtDeRatingFactor.Text = s.Remove(0, 1);
                    }

                }
				else
				{
					if (txtDeRatingFactor.Text == "."){txtDeRatingFactor.Text = "0.";}
					else txtDeRatingFactor.Text = s.Remove(1, 1);
					txtDeRatingFactor.SelectionStart = this.txtDeRatingFactor.Text.Length;
				}
				
			sDF= this.txtDeRatingFactor.Text.Trim();
			


            }

        private void InitializeComponent()
        {
            this.txtAxialLoad = new System.Windows.Forms.TextBox();
            this.lblAxialLoad = new System.Windows.Forms.Label();
            this.txtRefTemperature = new System.Windows.Forms.TextBox();
            this.lblRefTemperature = new System.Windows.Forms.Label();
            this.txtDeRatingFactor = new System.Windows.Forms.TextBox();
            this.lblDeRatingFactor = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.butExit = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtAxialLoad
            // 
            this.txtAxialLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAxialLoad.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAxialLoad.Location = new System.Drawing.Point(130, 12);
            this.txtAxialLoad.Name = "txtAxialLoad";
            this.txtAxialLoad.Size = new System.Drawing.Size(107, 20);
            this.txtAxialLoad.TabIndex = 0;
            this.txtAxialLoad.Text = "0";
            this.txtAxialLoad.TextChanged += new System.EventHandler(this.txtAxialLoad_TextChanged);
            // 
            // lblAxialLoad
            // 
            this.lblAxialLoad.AutoSize = true;
            this.lblAxialLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAxialLoad.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAxialLoad.Location = new System.Drawing.Point(5, 17);
            this.lblAxialLoad.Name = "lblAxialLoad";
            this.lblAxialLoad.Size = new System.Drawing.Size(107, 13);
            this.lblAxialLoad.TabIndex = 6;
            this.lblAxialLoad.Text = "Enter Axial Load, lbf :";
            // 
            // txtRefTemperature
            // 
            this.txtRefTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefTemperature.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRefTemperature.Location = new System.Drawing.Point(130, 38);
            this.txtRefTemperature.Name = "txtRefTemperature";
            this.txtRefTemperature.Size = new System.Drawing.Size(59, 20);
            this.txtRefTemperature.TabIndex = 1;
            this.txtRefTemperature.Text = "68";
            this.txtRefTemperature.TextChanged += new System.EventHandler(this.txtRefTemperature_TextChanged);
            // 
            // lblRefTemperature
            // 
            this.lblRefTemperature.AutoSize = true;
            this.lblRefTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefTemperature.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblRefTemperature.Location = new System.Drawing.Point(5, 40);
            this.lblRefTemperature.Name = "lblRefTemperature";
            this.lblRefTemperature.Size = new System.Drawing.Size(121, 13);
            this.lblRefTemperature.TabIndex = 8;
            this.lblRefTemperature.Text = "Enter Ref.Temperature :";
            // 
            // txtDeRatingFactor
            // 
            this.txtDeRatingFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeRatingFactor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDeRatingFactor.Location = new System.Drawing.Point(130, 68);
            this.txtDeRatingFactor.Name = "txtDeRatingFactor";
            this.txtDeRatingFactor.Size = new System.Drawing.Size(52, 20);
            this.txtDeRatingFactor.TabIndex = 2;
            this.txtDeRatingFactor.Text = "0.03";
            this.txtDeRatingFactor.TextChanged += new System.EventHandler(this.txtDeRatingFactor_TextChanged);
            // 
            // lblDeRatingFactor
            // 
            this.lblDeRatingFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeRatingFactor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblDeRatingFactor.Location = new System.Drawing.Point(5, 68);
            this.lblDeRatingFactor.Name = "lblDeRatingFactor";
            this.lblDeRatingFactor.Size = new System.Drawing.Size(95, 30);
            this.lblDeRatingFactor.TabIndex = 10;
            this.lblDeRatingFactor.Text = "Enter Temperature de-rating factor :";
            // 
            // lblUnit1
            // 
            this.lblUnit1.AutoSize = true;
            this.lblUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblUnit1.Location = new System.Drawing.Point(194, 40);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(17, 13);
            this.lblUnit1.TabIndex = 12;
            this.lblUnit1.Text = "°F";
            // 
            // lblUnit2
            // 
            this.lblUnit2.AutoSize = true;
            this.lblUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblUnit2.Location = new System.Drawing.Point(187, 70);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(46, 13);
            this.lblUnit2.TabIndex = 13;
            this.lblUnit2.Text = "% per °F";
            // 
            // butExit
            // 
            this.butExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butExit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.butExit.Location = new System.Drawing.Point(181, 103);
            this.butExit.Margin = new System.Windows.Forms.Padding(2);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(56, 23);
            this.butExit.TabIndex = 4;
            this.butExit.Text = "Exit";
            this.butExit.UseVisualStyleBackColor = true;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // butOk
            // 
            this.butOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butOk.ForeColor = System.Drawing.SystemColors.WindowText;
            this.butOk.Location = new System.Drawing.Point(121, 103);
            this.butOk.Margin = new System.Windows.Forms.Padding(2);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(56, 23);
            this.butOk.TabIndex = 3;
            this.butOk.Text = "OK";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // frmAdvancedInputs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 131);
            this.ControlBox = false;
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.lblUnit2);
            this.Controls.Add(this.lblUnit1);
            this.Controls.Add(this.txtDeRatingFactor);
            this.Controls.Add(this.lblDeRatingFactor);
            this.Controls.Add(this.txtRefTemperature);
            this.Controls.Add(this.lblRefTemperature);
            this.Controls.Add(this.txtAxialLoad);
            this.Controls.Add(this.lblAxialLoad);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmAdvancedInputs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Advanced Inputs";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		

		 /// <summary>
		 /// Returns false for empty text, text that does not parse, and negative numbers. Parsing
		 /// follows the current culture's number format, so "0" and "12.5" pass and "-1" does not.
		 /// </summary>
		 private bool CheckIfDecimal(string input)
            {
                double value;
                bool parsed = Double.TryParse(input, out value);
                bool isDecimal = false;

                if (parsed)
                {
                    if (value >= 0)
                    {
						isDecimal = true;
					}
                }
                return isDecimal;

            }

            /// <summary>
            /// invalid is reset on each call, and only the first empty field in tab order is
            /// reported, so at most one message appears per click.
            /// </summary>
            private void CheckIfEmpty()
            {
                invalid = false;
                if (txtAxialLoad.Text == "")
                {

                    MessageBox.Show("Axial Load value cannot be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    invalid = true;
                }
                else
                {
                    if (txtRefTemperature.Text == "")
                    {

                        MessageBox.Show("Reference Temperature value cannot be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        invalid = true;

                    }
                    else
                    {
                        if (txtDeRatingFactor.Text == "")
                        {
                            MessageBox.Show("Temperature De-rating factor value cannot be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            invalid = true;
                        }
                    }
                }

            }

            /// <summary>
            /// Removes minus signs, spaces and any character that is neither a digit nor a point.
            /// For example "12a" becomes "12". A second point shows an error and returns ActualText
            /// unchanged, for example "1.2.3" gives back the previous text.
            /// </summary>
            private string RemoveInvalidCharacters(string Input, string ActualText)
            {
                //Components that will help remove the invalid characters from the text box

                string text = Input;
                string newtext = "";
                int count = 0;
                //For loop to remove characters other than the number and the valid '.' from the string
                for (int i = 0; i < text.Length; i++)
                {
                    //Counts the number of occurance of the character '.'
                    if (text[i] == '.') count++;
                    //if the character is neither '-' nor a space
                    if (text[i] != '-' && text[i] != ' ')
                    {
                        //when there is only one occurance of '.' and the character is a number, newtext gets the number
                        if (char.IsNumber(text, i) && count < 2) newtext = newtext + text[i];
                        //when there is only one occurance of '.' and the character is '.'; newtext gets '.'
                        else if (text[i] == '.' && count < 2) newtext = newtext + text[i];
                        //If there are more than one occurance of '.' and the character is a number then that character is added to newtext
                        else if (count >= 2)
                        {
                            if (char.IsNumber(text, i)) newtext = newtext + text[i];
                            //If it is another occurance of '.' then an error is shown and the previous value is restored
                            else if (text[i] == '.')
                            {
                                //this is ActualText is the value of the textbox before running the check
                                MessageBox.Show("Enter a proper decimal value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Returning early leaves the rest of the input unexamined.
                                return ActualText;
                            }
                            else
                            {
                                // The index is stepped back after each removal so the character
                                // that shifts into position i is checked next.
                                text = text.Remove(i, 1);
                                i--;
                            }
                        }
                        //Any other character is removed from the string
                        else
                        {
                            text = text.Remove(i, 1);
                            i--;
                        }
                    }
                    else
                    {
                        text = text.Remove(i, 1);
                        i--;
                    }
                }
                //Goes back to the text change event

                return text.TrimEnd();
            }
    }
}
