/*
 * A Windows Forms input form for a calculator that takes an outer diameter, weight, inner
 * diameter, grade and temperature. Choosing or typing a diameter fills the weight list from the
 * embedded Input XML resource, and a weight then fills the inner diameter from the same resource.
 * A grade selection looks up its yield strength in the YieldStrength resource. Each numeric box's
 * edit handler cleans its text and saves the last accepted value. Run validates through
 * CheckIfEmpty, computes the derated yield strength first and then MIYP, PBYS and collapse through
 * one Calculations instance, hands both the raw texts and the results to the output form, and
 * hides itself.
 */
namespace Desktop_Calculator
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    public class frmDesktopCalculator : Form
    {
        private Label lblOD;
        private ComboBox cboOD;
        private ComboBox cboWeight;
        private Label lblWeight;
        private Label lblID;
        private ComboBox cboGrade;
        private TextBox txtID;
        private Label lblGrade;
        private TextBox txtTemperature;
        private Label lblTemperature;
        private Button butAdvancedInputs;
        private Button butRun;
        private Button butClear;
        private Button butExit;
        private Button butAbout;

        /// <summary>
        /// Intermediate and final results shared between the calculation helpers and butRun_Click,
        /// which passes them on to the output form; they keep their values from the last run until
        /// the next one overwrites them.
        /// </summary>
        public double yieldstrength;
        public double DeratedYS;
        public double refTemp;
        public double temp;
        public double DeratingFactor;
        public double axialload;
        public double ValMIYP;
        public double ValPBYS;
        public double ValCollapse;
        public double Wallthickness;
        public double ratio;
        public double area;

        /// <summary>
        /// Last accepted text of each numeric box, saved at the end of its edit handler;
        /// RemoveInvalidCharacters returns it when a new edit holds a second decimal point.
        /// </summary>
        public string sOD, sW, sID, sTemp;
        public Control ctrl;
        private IContainer components = null;
        /// <summary>
        /// Each child form is created once and reused for the form's lifetime, so values typed into
        /// the advanced inputs persist between runs and between shows.
        /// </summary>
        private frmAdvancedInputs advancedInputs = new frmAdvancedInputs();
        private frmOutput output = new frmOutput();
        private Calculations calculate = new Calculations();

        /// <summary>
        /// Text snapshot of every input taken on a successful run; the defaults match what
        /// ClearText writes back into the controls.
        /// </summary>
        public string OuterD = "", Weight = "", InnerD = "", Grade = "", Temp = "68", axial = "0", Reftemp = "68", DFactor = "0.03";
        /// <summary>
        /// Scratch result of the most recent CheckIfDecimal call, shared by all the edit handlers.
        /// </summary>
        public bool correct = false;
        /// <summary>
        /// Set by CheckIfEmpty; false means every check passed and the calculation may proceed.
        /// </summary>
        public bool invalid = false;

        public frmDesktopCalculator()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Cleans typed outer-diameter text and, when it parses as a non-negative number, reloads
        /// the weight list. Example: typing "07" gives text "07"; the leading zero is stripped so
        /// the box shows "7"; "07" parses as 7, so the weight and ID boxes are blanked and
        /// LoadWeight("7") runs.
        /// </summary>
        private void cboOD_TextUpdate(object sender, EventArgs e)
        {
            cboWeight.Items.Clear();
            string text = cboOD.Text.Trim();
            cboOD.Text = text;

            // The length check guards the text[1] access and leaves a single "0" alone, so a value
            // such as "0.5" can still be started.
            if (text != "0" && text.Length > 1)
            {
                if (text[0] == '0' && text[1] != '.')
                {
                    cboOD.Text = text.Remove(0, 1).Trim();
                    cboOD.SelectionStart = cboOD.Text.Length;
                }
                if (text.Contains(","))
                    for (int i = 0; i < text.Length; i++)
                        if (text[i] == ',')
                        {
                            cboOD.Text = text.Remove(i, 1);
                            cboOD.SelectionStart = cboOD.Text.Length;
                        }
            }
            // A lone "." becomes "0." so it can be parsed once digits follow; for "00" the second
            // character is dropped.
            if (cboOD.Text != "00" && cboOD.Text != ".")
            {
                // The parse uses the trimmed text captured at entry, while LoadWeight reads the
                // box after the fixes above.
                this.correct = this.CheckIfDecimal(text);
                if (!correct)
                {
                    this.cboOD.Text = this.RemoveInvalidCharacters(text, sOD);
                    cboOD.SelectionStart = cboOD.Text.Length;
                }
                else
                {
                    // CheckIfDecimal has already passed, so a leading sign can only be a "+" or
                    // a "-0". Removing the first character drops it; an exponent's sign stays.
                    if (cboOD.Text.StartsWith("+") || cboOD.Text.StartsWith("-"))
                        cboOD.Text = text.Remove(0, 1);
                    // Weight and ID depend on the diameter, so they are blanked before the new
                    // weights load and no stale pair remains.
                    cboWeight.Text = "";
                    txtID.Text = "";
                    this.LoadWeight(cboOD.Text);
                }
            }
            else
            {
                if (cboOD.Text == ".")
                    cboOD.Text = "0.";
                else
                    cboOD.Text = text.Remove(1, 1);
                cboOD.SelectionStart = cboOD.Text.Length;
            }
            // Saved as the fallback RemoveInvalidCharacters returns when the next edit contains a
            // second decimal point.
            sOD = cboOD.Text.Trim();
        }

        /// <summary>
        /// Runs when a list item is picked. List items are plain numbers, so only the parse check
        /// is repeated before the weights are reloaded.
        /// </summary>
        private void cboOD_SelectedValueChanged(object sender, EventArgs e)
        {
            cboWeight.Items.Clear();
            this.correct = this.CheckIfDecimal(this.cboOD.Text);
            if (correct)
            {
                if (cboOD.Text.StartsWith("+") || cboOD.Text.StartsWith("-"))
                    cboOD.Text = cboOD.Text.Remove(0, 1);
                cboWeight.Text = "";
                txtID.Text = "";
                this.LoadWeight(this.cboOD.Text);
            }
            sOD = cboOD.Text.Trim();
        }

        /// <summary>
        /// Same cleaning as the diameter handler; a valid weight looks up the inner diameter for
        /// the current diameter and weight pair instead of loading a list.
        /// </summary>
        private void cboWeight_TextUpdate(object sender, EventArgs e)
        {
            string text = cboWeight.Text.Trim();
            cboWeight.Text = text;

            if (text != "0" && text.Length > 1)
            {
                if (text[0] == '0' && text[1] != '.')
                {
                    cboWeight.Text = text.Remove(0, 1).Trim();
                    cboWeight.SelectionStart = cboWeight.Text.Length;
                }
                if (text.Contains(","))
                    for (int i = 0; i < text.Length; i++)
                        if (text[i] == ',')
                        {
                            cboWeight.Text = text.Remove(i, 1);
                            cboWeight.SelectionStart = cboWeight.Text.Length;
                        }
            }

            if (cboWeight.Text != "00" && cboWeight.Text != ".")
            {
                this.correct = this.CheckIfDecimal(text);
                if (!correct)
                {
                    this.cboWeight.Text = this.RemoveInvalidCharacters(text, sW);
                    cboWeight.SelectionStart = cboWeight.Text.Length;
                }
                else
                {
                    if (cboWeight.Text.StartsWith("+") || cboWeight.Text.StartsWith("-"))
                        cboWeight.Text = text.Remove(0, 1);
                    txtID.Text = "";
                    this.LoadID(cboOD.Text, cboWeight.Text);
                }
            }
            else
            {
                if (cboWeight.Text == ".")
                    cboWeight.Text = "0.";
                else
                    cboWeight.Text = text.Remove(1, 1);
                cboWeight.SelectionStart = cboWeight.Text.Length;
            }
            sW = cboWeight.Text.Trim();
        }

        private void cboWeight_SelectedValueChanged(object sender, EventArgs e)
        {
            this.correct = this.CheckIfDecimal(cboWeight.Text);
            if (correct)
            {
                if (cboWeight.Text.StartsWith("+") || cboWeight.Text.StartsWith("-"))
                    cboWeight.Text = cboWeight.Text.Remove(0, 1);
                txtID.Text = "";
                this.LoadID(cboOD.Text, cboWeight.Text);
            }
            sW = cboWeight.Text.Trim();
        }

        /// <summary>
        /// The only assignment to yieldstrength in this form; it stays 0 until a grade is picked,
        /// because GetYieldStrength returns 0 when no element matches.
        /// </summary>
        private void cboGrade_SelectedValueChanged(object sender, EventArgs e)
        {
            yieldstrength = GetYieldStrength(Convert.ToString(cboGrade.SelectedItem));
        }

        /// <summary>
        /// Typed grade text is discarded and the list is opened, so a grade can only come from the
        /// list items and yieldstrength always comes from a lookup.
        /// </summary>
        private void cboGrade_TextUpdate(object sender, EventArgs e)
        {
            cboGrade.Text = "";
            cboGrade.DroppedDown = true;
        }

        /// <summary>
        /// Same cleaning as the combo handlers, with no dependent lookups. Assigning txtID.Text
        /// inside the handler raises TextChanged again when the value differs, so a nested call
        /// cleans the new text before this one resumes.
        /// </summary>
        private void txtID_TextChanged(object sender, EventArgs e)
        {
            string text = txtID.Text.Trim();
            txtID.Text = text;

            if (text != "0" && text.Length > 1)
            {
                if (text[0] == '0' && text[1] != '.')
                {
                    txtID.Text = text.Remove(0, 1).Trim();
                    txtID.SelectionStart = txtID.Text.Length;
                }
                if (text.Contains(","))
                    for (int i = 0; i < text.Length; i++)
                        if (text[i] == ',')
                        {
                            txtID.Text = text.Remove(i, 1);
                            txtID.SelectionStart = txtID.Text.Length;
                        }
            }
            if (txtID.Text != "00" && txtID.Text != ".")
            {
                this.correct = this.CheckIfDecimal(text);
                if (!correct)
                {
                    this.txtID.Text = this.RemoveInvalidCharacters(text, sID);
                    txtID.SelectionStart = txtID.Text.Length;
                }
                else
                {
                    if (txtID.Text.StartsWith("+") || txtID.Text.StartsWith("-"))
                        txtID.Text = text.Remove(0, 1);
                }
            }
            else
            {
                if (txtID.Text == ".")
                    txtID.Text = "0.";
                else
                    txtID.Text = text.Remove(1, 1);
                txtID.SelectionStart = txtID.Text.Length;
            }
            sID = txtID.Text.Trim();
        }

        /// <summary>
        /// Same cleaning for temperature; the value is read only at run time, by
        /// deratedYieldStrength.
        /// </summary>
        private void txtTemperature_TextChanged(object sender, EventArgs e)
        {
            string text = txtTemperature.Text.Trim();
            txtTemperature.Text = text;

            if (text != "0" && text.Length > 1)
            {
                if (text[0] == '0' && text[1] != '.')
                {
                    txtTemperature.Text = text.Remove(0, 1).Trim();
                    txtTemperature.SelectionStart = txtTemperature.Text.Length;
                }
                if (text.Contains(","))
                    for (int i = 0; i < text.Length; i++)
                        if (text[i] == ',')
                        {
                            txtTemperature.Text = text.Remove(i, 1);
                            txtTemperature.SelectionStart = txtTemperature.Text.Length;
                        }
            }
            if (txtTemperature.Text != "00" && txtTemperature.Text != ".")
            {
                this.correct = this.CheckIfDecimal(text);
                if (!correct)
                {
                    this.txtTemperature.Text = this.RemoveInvalidCharacters(text, sTemp);
                    txtTemperature.SelectionStart = txtTemperature.Text.Length;
                }
                else
                {
                    if (txtTemperature.Text.StartsWith("+") || txtTemperature.Text.StartsWith("-"))
                        txtTemperature.Text = text.Remove(0, 1);
                }
            }
            else
            {
                if (txtTemperature.Text == ".")
                    txtTemperature.Text = "0.";
                else
                    txtTemperature.Text = text.Remove(1, 1);
                txtTemperature.SelectionStart = txtTemperature.Text.Length;
            }
            sTemp = txtTemperature.Text.Trim();
        }

        private void butClear_Click(object sender, EventArgs e)
        {
            ClearText();
        }

        private void butAdvancedInputs_Click(object sender, EventArgs e)
        {
            advancedInputs.Show();
            // Places the advanced-inputs window 12 px right of and 115 px below this form's
            // top-left corner, then focuses the axial load box.
            advancedInputs.Location = new Point(Location.X + 12, Location.Y + 115);
            advancedInputs.txtAxialLoad.Focus();
        }

        private void butRun_Click(object sender, EventArgs e)
        {
            output.Location = new Point(Location.X - 25, Location.Y - 25);
            // CheckIfEmpty sets invalid to true when any check fails, so the results are computed
            // only while invalid stays false.
            this.CheckIfEmpty();

            if (!invalid)
            {
                // These parses run only after CheckIfEmpty passed, which guarantees non-empty
                // texts and an outer diameter larger than a non-zero inner diameter.
                double outerD = Convert.ToDouble(cboOD.Text);
                double innerD = Convert.ToDouble(txtID.Text);
                double weight = Convert.ToDouble(cboWeight.Text);
                // Must come first: MIYP and PBYS read the DeratedYS field, and
                // deratedYieldStrength also fills refTemp, temp, DeratingFactor and axialload for
                // the output call.
                DeratedYS = deratedYieldStrength();
                ValMIYP = MIYP(outerD, innerD);
                ValPBYS = PBYS(outerD, innerD);
                ValCollapse = Collapse(outerD, innerD, DeratedYS, advancedInputs.axialload);

                // Snapshot of the raw texts handed to the output form, which receives the same
                // eight values that ResetControls accepts.
                OuterD = cboOD.Text;
                InnerD = txtID.Text;
                Weight = cboWeight.Text;
                Grade = cboGrade.Text;
                Temp = txtTemperature.Text;
                axial = advancedInputs.txtAxialLoad.Text;
                Reftemp = advancedInputs.txtRefTemperature.Text;
                DFactor = advancedInputs.txtDeRatingFactor.Text;

                output.RetrieveValues(OuterD, InnerD, Weight, Grade, Temp, axial, Reftemp, DFactor);
                output.Output(outerD, weight, innerD, Wallthickness, ratio, yieldstrength, axialload, DeratedYS, ValMIYP, ValPBYS, ValCollapse);
                // This form is hidden rather than closed, so its controls and child forms keep
                // their state while the output form is shown.
                this.Hide();
                output.Show();
            }
        }

        private void butAbout_Click(object sender, EventArgs e)
        {
            // Starts an external browser process at a fixed web address.
            System.Diagnostics.Process.Start("iexplore.exe", "www.pipe-calc-vendor.example");
        }

        private void butExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void frmDesktopCalculator_LocationChanged(object sender, EventArgs e)
        {
            // Keeps the output form 25 px above and left of this form whenever this form moves,
            // matching the placement set in butRun_Click.
            output.Location = new Point(Location.X - 25, Location.Y - 25);
        }

        /// <summary>
        /// The Input resource holds "d" elements whose first child is the diameter text and whose
        /// later children are weight entries. Diameters are compared as numbers, so typing "7"
        /// matches a stored "7.000".
        /// </summary>
        private void LoadWeight(string od)
        {
            // Typing a diameter that is in the list also selects it, and the selection has loaded
            // its weights already.
            cboWeight.Items.Clear();
            if (od != "")
            {
                XmlDataDocument xmld = new XmlDataDocument();
                double v;
                v = Convert.ToDouble(od);

                xmld.LoadXml(Properties.Resources.Input.ToString());
                XmlNodeList xmlnodes = xmld.GetElementsByTagName("d");
                for (int i = 0; i <= xmlnodes.Count - 1; i++)
                {
                    if (xmlnodes[i].Name == "d")
                    {
                        double x = Convert.ToDouble(xmlnodes[i].FirstChild.Value.Trim());
                        if (x == v)
                        {
                            int count = xmlnodes[i].ChildNodes.Count;
                            // Starts at 1 because child 0 is the diameter text; each later child
                            // contributes its own first text as one weight item.
                            for (int j = 1; j <= count - 1; j++)
                                cboWeight.Items.Add((xmlnodes[i].ChildNodes[j].FirstChild.Value.Trim()));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans every "key" element: its first child is the weight and its parent's first child is
        /// the diameter. On the first element matching both numbers, its last child's text becomes
        /// the inner diameter.
        /// </summary>
        private void LoadID(string OD, string W)
        {
            if (OD != "" && W != "")
            {
                XmlDataDocument xmld = new XmlDataDocument();
                double v = Convert.ToDouble(OD), x, y, w;
                w = Convert.ToDouble(W);

                xmld.LoadXml(Properties.Resources.Input.ToString());
                XmlNodeList xmlnodes = xmld.GetElementsByTagName("key");
                for (int i = 0; i <= xmlnodes.Count - 1; i++)
                {
                    x = Convert.ToDouble(xmlnodes[i].FirstChild.Value.Trim());
                    y = Convert.ToDouble(xmlnodes[i].ParentNode.FirstChild.Value.Trim());
                    if (y == v && x == w)
                    {
                        this.txtID.Text = xmlnodes[i].LastChild.InnerText.Trim();
                        // Setting txtID.Text runs txtID_TextChanged, so the looked-up value passes
                        // through the same cleaning as typed input.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the YieldStrength resource and looks for elements named exactly like the grade,
        /// such as "L-80".
        /// </summary>
        private double GetYieldStrength(string grade)
        {
            XmlDataDocument xmlD = new XmlDataDocument();
            double y = 0;
            xmlD.LoadXml(Properties.Resources.YieldStrength.ToString());
            XmlNodeList xmlN = xmlD.GetElementsByTagName(grade);

            // When several elements match, the last one's value wins; with no match the result
            // stays 0.
            for (int i = 0; i <= xmlN.Count - 1; i++)
                if (xmlN[i].Name == grade)
                {
                    y = System.Convert.ToDouble(xmlN[i].InnerText.Trim());
                }
            return y;
        }

        /// <summary>
        /// Besides returning the derated value, this fills the refTemp, DeratingFactor, temp and
        /// axialload fields from the advanced inputs and the temperature box.
        /// </summary>
        private double deratedYieldStrength()
        {
            refTemp = Convert.ToDouble(advancedInputs.reftemp);
            DeratingFactor = Convert.ToDouble(advancedInputs.DF);
            temp = Convert.ToDouble(txtTemperature.Text);
            axialload = Convert.ToDouble(advancedInputs.axialload);

            return calculate.CalcDerateYield(temp, refTemp, yieldstrength, DeratingFactor);
        }

        /// <summary>
        /// Example: OD 7 and ID 6.276 give a wall of (7 - 6.276) / 2 = 0.362 and a ratio of 7 /
        /// 0.362 ≈ 19.34, which CalcMIYP combines with the field DeratedYS.
        /// </summary>
        private double MIYP(double OD, double ID)
        {
            this.Wallthickness = (OD - ID) / 2;
            this.ratio = OD / Wallthickness;
            return calculate.CalcMIYP(DeratedYS, ratio);
        }

        private double PBYS(double OD, double ID)
        {
            // Cross-section area using 3.14 for pi. Example: OD 7, ID 6.276 gives 3.14 × (49 -
            // 39.388) / 4 ≈ 7.545.
            this.area = (3.14 * (Math.Pow(OD, 2.0) - Math.Pow(ID, 2.0))) / 4;
            return calculate.CalcPBYS(DeratedYS, area);
        }

        private double Collapse(double OD, double ID, double DeratedYS, string axialload)
        {
            double appliedaxialload = Convert.ToDouble(axialload);
            // The derated strength is scaled by 1000 before use here only, so 80 becomes 80000;
            // MIYP and PBYS receive it unscaled.
            double actualDeratedYS = DeratedYS * 1000;
            // Recomputes the same wall thickness and ratio that MIYP already stored, so Collapse
            // does not depend on MIYP running first.
            this.Wallthickness = (OD - ID) / 2;
            this.ratio = OD / Wallthickness;

            return calculate.CalcCollapse(OD, ID, appliedaxialload, actualDeratedYS, ratio);
        }

        /// <summary>
        /// Restores the same defaults as the field initializers. Blanking txtID passes "" through
        /// txtID_TextChanged, where the parse fails and RemoveInvalidCharacters returns ""
        /// unchanged.
        /// </summary>
        public void ClearText()
        {
            cboOD.Text = "";
            cboWeight.Text = "";
            txtID.Text = "";
            cboGrade.Text = "";
            txtTemperature.Text = "68";
            advancedInputs.txtAxialLoad.Text = "0";
            advancedInputs.txtRefTemperature.Text = "68";
            advancedInputs.txtDeRatingFactor.Text = "0.03";
        }

        /// <summary>
        /// Writes a saved set of the eight input texts back into this form's controls and the
        /// advanced-inputs boxes, in the same order butRun_Click captures them.
        /// </summary>
        public void ResetControls(string OuterD, string Weight, string InnerD, string Grade, string Temp, string axial, string Reftemp, string DFactor)
        {
            cboOD.Text = OuterD;
            cboWeight.Text = Weight;
            txtID.Text = InnerD;
            cboGrade.Text = Grade;
            txtTemperature.Text = Temp;
            advancedInputs.txtAxialLoad.Text = axial;
            advancedInputs.txtRefTemperature.Text = Reftemp;
            advancedInputs.txtDeRatingFactor.Text = DFactor;
        }

        /// <summary>
        /// Accepts any text double.TryParse reads in the current culture with a value of zero or
        /// more. Example: "2.5" and "+3" pass, "-3" and "abc" fail, and "-0" passes because
        /// negative zero compares equal to 0.
        /// </summary>
        private bool CheckIfDecimal(string input)
        {
            double v;
            if (double.TryParse(input, out v))
            {
                if (v >= 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so only one message shows.
        /// Passing all of them ensures OD &gt; ID &gt; 0, so the wall thickness used later is
        /// positive and the ratio finite; weight is checked only for emptiness.
        /// </summary>
        private void CheckIfEmpty()
        {
            invalid = false;
            if (cboOD.Text == "")
            {
                MessageBox.Show("Outer Diameter value cannot be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                invalid = true;
            }
            else if (cboWeight.Text == "")
            {
                MessageBox.Show("Weight value cannot be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                invalid = true;
            }
            else if (txtID.Text == "")
            {
                MessageBox.Show("Inner Diameter value cannot be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                invalid = true;
            }
            else if (cboGrade.Text == "")
            {
                MessageBox.Show("Grade value cannot be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                invalid = true;
            }
            else if (txtTemperature.Text == "")
            {
                MessageBox.Show("Temperature value cannot be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                invalid = true;
            }
            else if (Convert.ToDouble(cboOD.Text) == 0)
            {
                MessageBox.Show("Outer Diameter value cannot be zero", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                invalid = true;
            }
            else if (Convert.ToDouble(txtID.Text) == 0)
            {
                MessageBox.Show("Inner Diameter value cannot be zero", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                invalid = true;
            }
            else if (Convert.ToDouble(cboOD.Text) <= Convert.ToDouble(txtID.Text))
            {
                MessageBox.Show("Outer Diameter value should be greater than Inner Diameter value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                invalid = true;
            }
        }

        /// <summary>
        /// Removes minus signs, spaces and any non-digit other than a decimal point from Input.
        /// Example: "12a.5" becomes "12.5"; "1.2.3" shows an error at its second point and returns
        /// ActualText instead.
        /// </summary>
        private string RemoveInvalidCharacters(string Input, string ActualText)
        {
            string text = Input;
            string newtext = "";
            int count = 0;
            for (int i = 0; i < text.Length; i++)
            {
                // The point is counted before the checks below, so the first point sees count 1
                // and the second sees count 2.
                if (text[i] == '.') count++;

                if (text[i] != '-' && text[i] != ' ')
                {
                    if (Char.IsNumber(text, i) && count < 2)
                        newtext += text[i];
                    else if (text[i] == '.' && count < 2)
                        newtext += text[i];
                    else if (count >= 2)
                    {
                        if (Char.IsNumber(text, i))
                            newtext += text[i];
                        else if (text[i] == '.')
                        {
                            MessageBox.Show("Enter a proper decimal value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // The caller writes this previous value back into its box, so the edit
                            // that added the second point is undone.
                            return ActualText;
                        }
                        else
                        {
                            text = text.Remove(i, 1);
                            // Removal shifts later characters left by one, so the index steps back
                            // to examine the character that moved into this slot.
                            i--;
                        }
                    }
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
            return text.Trim();
        }

        /// <summary>
        /// Disposes the designer component container when disposing explicitly, then defers to
        /// Form.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, fills the fixed diameter and grade lists, presets the
        /// temperature to "68" and wires the edit, click, activation and move handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDesktopCalculator));
            this.lblOD = new System.Windows.Forms.Label();
            this.cboOD = new System.Windows.Forms.ComboBox();
            this.cboWeight = new System.Windows.Forms.ComboBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.cboGrade = new System.Windows.Forms.ComboBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lblGrade = new System.Windows.Forms.Label();
            this.txtTemperature = new System.Windows.Forms.TextBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.butAdvancedInputs = new System.Windows.Forms.Button();
            this.butRun = new System.Windows.Forms.Button();
            this.butClear = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.butAbout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOD
            // 
            this.lblOD.AutoSize = true;
            this.lblOD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOD.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblOD.Location = new System.Drawing.Point(11, 17);
            this.lblOD.Name = "lblOD";
            this.lblOD.Size = new System.Drawing.Size(128, 13);
            this.lblOD.TabIndex = 0;
            this.lblOD.Text = "Select Outer Diameter (in)";
            // 
            // cboOD
            // 
            this.cboOD.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboOD.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboOD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOD.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboOD.FormattingEnabled = true;
            this.cboOD.Items.AddRange(new object[] {
            "2.875",
            "3.500",
            "4.000",
            "4.500",
            "5.000",
            "5.500",
            "5.625",
            "5.750",
            "6.000",
            "6.625",
            "7.000",
            "7.625",
            "7.750",
            "8.000",
            "8.125",
            "8.625",
            "8.750",
            "9.000",
            "9.625",
            "9.750",
            "9.875",
            "10.000",
            "10.750",
            "10.875",
            "11.750",
            "11.875",
            "12.000",
            "12.063",
            "12.750",
            "13.375",
            "13.500",
            "13.625",
            "14.000",
            "15.000",
            "16.000",
            "16.125",
            "17.000",
            "17.938",
            "18.000",
            "18.625",
            "20.000",
            "22.000",
            "24.000",
            "24.500",
            "26.000",
            "30.000",
            "32.000",
            "36.000",
            "40.000",
            "42.000"});
            this.cboOD.Location = new System.Drawing.Point(15, 38);
            this.cboOD.Name = "cboOD";
            this.cboOD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboOD.Size = new System.Drawing.Size(249, 21);
            this.cboOD.TabIndex = 0;
            this.cboOD.Tag = "";
            this.cboOD.TextUpdate += new System.EventHandler(this.cboOD_TextUpdate);
            this.cboOD.SelectedValueChanged += new System.EventHandler(this.cboOD_SelectedValueChanged);
            // 
            // cboWeight
            // 
            this.cboWeight.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboWeight.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboWeight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboWeight.FormattingEnabled = true;
            this.cboWeight.Location = new System.Drawing.Point(15, 90);
            this.cboWeight.Name = "cboWeight";
            this.cboWeight.Size = new System.Drawing.Size(249, 21);
            this.cboWeight.TabIndex = 1;
            this.cboWeight.TextUpdate += new System.EventHandler(this.cboWeight_TextUpdate);
            this.cboWeight.SelectedValueChanged += new System.EventHandler(this.cboWeight_SelectedValueChanged);
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWeight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblWeight.Location = new System.Drawing.Point(12, 68);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(98, 13);
            this.lblWeight.TabIndex = 2;
            this.lblWeight.Text = "Select Weight (ppf)";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblID.Location = new System.Drawing.Point(11, 120);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(121, 13);
            this.lblID.TabIndex = 3;
            this.lblID.Text = "Enter Inner Diameter (in)";
            // 
            // cboGrade
            // 
            this.cboGrade.BackColor = System.Drawing.SystemColors.Window;
            this.cboGrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGrade.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboGrade.FormattingEnabled = true;
            this.cboGrade.Items.AddRange(new object[] {
            "C-75",
            "X-56",
            "X-52",
            "X-46",
            "X-42",
            "B",
            "M-65",
            "H-40",
            "J-55",
            "K-55",
            "X-60",
            "L-80",
            "N-80",
            "C-90",
            "C-95",
            "T-95",
            "P-105",
            "P-110",
            "Q-125",
            "V-150",
            "HC-100"});
            this.cboGrade.Location = new System.Drawing.Point(17, 193);
            this.cboGrade.Name = "cboGrade";
            this.cboGrade.Size = new System.Drawing.Size(249, 21);
            this.cboGrade.TabIndex = 3;
            this.cboGrade.TextUpdate += new System.EventHandler(this.cboGrade_TextUpdate);
            this.cboGrade.SelectedValueChanged += new System.EventHandler(this.cboGrade_SelectedValueChanged);
            // 
            // txtID
            // 
            this.txtID.BackColor = System.Drawing.SystemColors.Window;
            this.txtID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID.Location = new System.Drawing.Point(15, 142);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(249, 20);
            this.txtID.TabIndex = 2;
            this.txtID.TextChanged += new System.EventHandler(this.txtID_TextChanged);
            // 
            // lblGrade
            // 
            this.lblGrade.AutoSize = true;
            this.lblGrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrade.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblGrade.Location = new System.Drawing.Point(13, 171);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new System.Drawing.Size(69, 13);
            this.lblGrade.TabIndex = 6;
            this.lblGrade.Text = "Select Grade";
            // 
            // txtTemperature
            // 
            this.txtTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTemperature.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTemperature.Location = new System.Drawing.Point(16, 245);
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.Size = new System.Drawing.Size(249, 20);
            this.txtTemperature.TabIndex = 4;
            this.txtTemperature.Text = "68";
            this.txtTemperature.TextChanged += new System.EventHandler(this.txtTemperature_TextChanged);
            // 
            // lblTemperature
            // 
            this.lblTemperature.AutoSize = true;
            this.lblTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemperature.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblTemperature.Location = new System.Drawing.Point(11, 223);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(114, 13);
            this.lblTemperature.TabIndex = 7;
            this.lblTemperature.Text = "Enter Temperature (°F)";
            // 
            // butAdvancedInputs
            // 
            this.butAdvancedInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butAdvancedInputs.ForeColor = System.Drawing.SystemColors.WindowText;
            this.butAdvancedInputs.Location = new System.Drawing.Point(12, 284);
            this.butAdvancedInputs.Name = "butAdvancedInputs";
            this.butAdvancedInputs.Size = new System.Drawing.Size(123, 23);
            this.butAdvancedInputs.TabIndex = 5;
            this.butAdvancedInputs.Text = "Advanced Inputs";
            this.butAdvancedInputs.UseVisualStyleBackColor = true;
            this.butAdvancedInputs.Click += new System.EventHandler(this.butAdvancedInputs_Click);
            // 
            // butRun
            // 
            this.butRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butRun.ForeColor = System.Drawing.SystemColors.WindowText;
            this.butRun.Location = new System.Drawing.Point(14, 322);
            this.butRun.Name = "butRun";
            this.butRun.Size = new System.Drawing.Size(58, 23);
            this.butRun.TabIndex = 6;
            this.butRun.Text = "Run";
            this.butRun.UseVisualStyleBackColor = true;
            this.butRun.Click += new System.EventHandler(this.butRun_Click);
            // 
            // butClear
            // 
            this.butClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butClear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.butClear.Location = new System.Drawing.Point(78, 322);
            this.butClear.Name = "butClear";
            this.butClear.Size = new System.Drawing.Size(56, 23);
            this.butClear.TabIndex = 7;
            this.butClear.Text = "Clear";
            this.butClear.UseVisualStyleBackColor = true;
            this.butClear.Click += new System.EventHandler(this.butClear_Click);
            // 
            // butExit
            // 
            this.butExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butExit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.butExit.Location = new System.Drawing.Point(206, 322);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(58, 23);
            this.butExit.TabIndex = 9;
            this.butExit.Text = "Exit";
            this.butExit.UseVisualStyleBackColor = true;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // butAbout
            // 
            this.butAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butAbout.ForeColor = System.Drawing.SystemColors.WindowText;
            this.butAbout.Location = new System.Drawing.Point(141, 322);
            this.butAbout.Name = "butAbout";
            this.butAbout.Size = new System.Drawing.Size(59, 23);
            this.butAbout.TabIndex = 8;
            this.butAbout.Text = "About";
            this.butAbout.UseVisualStyleBackColor = true;
            this.butAbout.Click += new System.EventHandler(this.butAbout_Click);
            // 
            // frmDesktopCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 357);
            this.Controls.Add(this.butAbout);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butClear);
            this.Controls.Add(this.butRun);
            this.Controls.Add(this.butAdvancedInputs);
            this.Controls.Add(this.txtTemperature);
            this.Controls.Add(this.lblTemperature);
            this.Controls.Add(this.lblGrade);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.cboGrade);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.lblWeight);
            this.Controls.Add(this.cboWeight);
            this.Controls.Add(this.cboOD);
            this.Controls.Add(this.lblOD);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDesktopCalculator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "";
            this.Text = "Branevo OCTG V1.0";
            this.Activated += new System.EventHandler(this.frmDesktopCalculator_Activated);
            this.LocationChanged += new System.EventHandler(this.frmDesktopCalculator_LocationChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// While the advanced-inputs window is visible, activating this form hands focus to that
        /// window so it stays in front; otherwise this form keeps activation.
        /// </summary>
        private void frmDesktopCalculator_Activated(object sender, EventArgs e)
        {
            if (!advancedInputs.Visible)
                this.Activate();
            else
                advancedInputs.Activate();
        }
    }
}
