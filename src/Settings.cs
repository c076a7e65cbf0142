/*
 * Lets the user view and edit the program's persisted settings: the constructor copies each value
 * into a check box or text box, and closing the form parses them back and saves them. Three
 * numeric ranges are stored as an offset and a width but shown as a from/to pair, so loading and
 * saving convert between the two forms. Every value stays as text while the form is open, and
 * nothing is checked or written until the form closes.
 */
namespace GArphics
{
    using System;
    using System.Windows.Forms;

    public class SettingsForm : Form
    {
        public SettingsForm()
        {
            // Must run first, because the lines below write into controls that it creates.
            InitializeComponent();

            cbxRandomizeColors.Checked = global::GArphics.Properties.Settings.Default.RandomizeColors;
            cbxRandomizeCoordinates.Checked = global::GArphics.Properties.Settings.Default.RandomizeCoordinates;
            // Numbers are formatted with the current culture, which matches the Convert calls on
            // closing, so a value that is not edited parses back to the same number under the same
            // culture.
            tbxColorModifierProbability.Text = global::GArphics.Properties.Settings.Default.ColorChannelModifierProbability.ToString();
            tbxConstantValueProbability.Text = global::GArphics.Properties.Settings.Default.ConstantValueProbability.ToString();
            tbxFailValue.Text = global::GArphics.Properties.Settings.Default.FailValue.ToString();
            tbxMaxTreeDepth.Text = global::GArphics.Properties.Settings.Default.MaxTreeDepth.ToString();
            tbxMinTreeDepth.Text = global::GArphics.Properties.Settings.Default.MinTreeDepth.ToString();
            tbxOperandXProbability.Text = global::GArphics.Properties.Settings.Default.OperandXProbability.ToString();
            tbxOperatorProbability.Text = global::GArphics.Properties.Settings.Default.OperatorProbability.ToString();
            tbxThreads.Text = global::GArphics.Properties.Settings.Default.NumberOfThreads.ToString();

            // Each stored range is an offset subtracted from a width-scaled value, so it is shown
            // as from = -Substraction and to = from + Multiplier; for example, Substraction 5 and
            // Multiplier 10 show as from -5 to 5.
            tbxRandomizeXfrom.Text = (-global::GArphics.Properties.Settings.Default.RandomizeXSubstraction).ToString();
            tbxRandomizeXto.Text = ((-global::GArphics.Properties.Settings.Default.RandomizeXSubstraction) +
                global::GArphics.Properties.Settings.Default.RandomizeXMultiplier).ToString();

            tbxRandomizeYfrom.Text = (-global::GArphics.Properties.Settings.Default.RandomizeYSubstraction).ToString();
            tbxRandomizeYto.Text = ((-global::GArphics.Properties.Settings.Default.RandomizeYSubstraction) +
                global::GArphics.Properties.Settings.Default.RandomizeYMultiplier).ToString();

            tbxRandomizeConstantFrom.Text = (-global::GArphics.Properties.Settings.Default.ConstantValueSubstraction).ToString();
            tbxRandomizeConstantTo.Text = ((-global::GArphics.Properties.Settings.Default.ConstantValueSubstraction) +
                global::GArphics.Properties.Settings.Default.ConstantValueMultiplier).ToString();

            tbxMutateAmountMin.Text = global::GArphics.Properties.Settings.Default.MutateAmountMin.ToString();
            tbxMutateAmountMax.Text = global::GArphics.Properties.Settings.Default.MutateAmountMax.ToString();

            tbxMutateNewBranchProbability.Text = global::GArphics.Properties.Settings.Default.MutateNewBranchProbability.ToString();
            tbxMutateChangeOperatorOperandProbability.Text = global::GArphics.Properties.Settings.Default.MutateChangeOperatorOperandProbability.ToString();
            tbxMutateChangeColorProbability.Text = global::GArphics.Properties.Settings.Default.MutateChangeColorProbability.ToString();
            tbxMutateChangeCoordinateProbability.Text = global::GArphics.Properties.Settings.Default.MutateChangeCoordinateProbability.ToString();

            tbxAnimationStepMax.Text = global::GArphics.Properties.Settings.Default.AnimationStepMax.ToString();
        }

        /// <summary>
        /// Runs on every close, however the form is dismissed, and does not cancel the close, so
        /// the form closes even when saving fails. Each field is parsed in turn and assigned
        /// straight to Settings.Default, so a parse error partway through leaves the earlier fields
        /// changed in memory but unsaved.
        /// </summary>
        private void Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                global::GArphics.Properties.Settings.Default.RandomizeColors = cbxRandomizeColors.Checked;
                global::GArphics.Properties.Settings.Default.RandomizeCoordinates = cbxRandomizeCoordinates.Checked;
                global::GArphics.Properties.Settings.Default.ColorChannelModifierProbability = Convert.ToDouble(tbxColorModifierProbability.Text);
                global::GArphics.Properties.Settings.Default.ConstantValueProbability = Convert.ToDouble(tbxConstantValueProbability.Text);
                global::GArphics.Properties.Settings.Default.FailValue = Convert.ToDouble(tbxFailValue.Text);
                // An empty or non-numeric box throws FormatException, and a value beyond the int
                // range throws OverflowException; both fall into the catch below.
                global::GArphics.Properties.Settings.Default.MaxTreeDepth = Convert.ToInt32(tbxMaxTreeDepth.Text);
                global::GArphics.Properties.Settings.Default.MinTreeDepth = Convert.ToInt32(tbxMinTreeDepth.Text);
                global::GArphics.Properties.Settings.Default.OperandXProbability = Convert.ToDouble(tbxOperandXProbability.Text);
                global::GArphics.Properties.Settings.Default.OperatorProbability = Convert.ToDouble(tbxOperatorProbability.Text);
                global::GArphics.Properties.Settings.Default.NumberOfThreads = Convert.ToInt32(tbxThreads.Text);

                // All six range ends are parsed before any range setting is written, so a bad
                // entry in one box leaves all three stored ranges unchanged.
                int iXFrom = Convert.ToInt32(tbxRandomizeXfrom.Text);
                int iXTo = Convert.ToInt32(tbxRandomizeXto.Text);
                int iYFrom = Convert.ToInt32(tbxRandomizeYfrom.Text);
                int iYTo = Convert.ToInt32(tbxRandomizeYto.Text);
                int iConstantFrom = Convert.ToInt32(tbxRandomizeConstantFrom.Text);
                int iConstantTo = Convert.ToInt32(tbxRandomizeConstantTo.Text);
                // Reverses the display conversion: from -5 and to 5 give Substraction 5 and
                // Multiplier 10. There is no check on the order of the ends, so a "to" below
                // "from" is stored as a negative Multiplier.
                global::GArphics.Properties.Settings.Default.RandomizeXSubstraction = -iXFrom;
                global::GArphics.Properties.Settings.Default.RandomizeXMultiplier = -iXFrom + iXTo;
                global::GArphics.Properties.Settings.Default.RandomizeYSubstraction = -iYFrom;
                global::GArphics.Properties.Settings.Default.RandomizeYMultiplier = -iYFrom + iYTo;
                global::GArphics.Properties.Settings.Default.ConstantValueSubstraction = -iConstantFrom;
                global::GArphics.Properties.Settings.Default.ConstantValueMultiplier = -iConstantFrom + iConstantTo;

                // The minimum and maximum are stored as typed, with no check that the minimum is
                // not above the maximum.
                global::GArphics.Properties.Settings.Default.MutateAmountMin = Convert.ToInt32(tbxMutateAmountMin.Text);
                global::GArphics.Properties.Settings.Default.MutateAmountMax = Convert.ToInt32(tbxMutateAmountMax.Text);

                global::GArphics.Properties.Settings.Default.MutateNewBranchProbability = Convert.ToDouble (tbxMutateNewBranchProbability.Text);
                global::GArphics.Properties.Settings.Default.MutateChangeOperatorOperandProbability = Convert.ToDouble(tbxMutateChangeOperatorOperandProbability.Text);
                global::GArphics.Properties.Settings.Default.MutateChangeColorProbability = Convert.ToDouble(tbxMutateChangeColorProbability.Text);
                global::GArphics.Properties.Settings.Default.MutateChangeCoordinateProbability = Convert.ToDouble(tbxMutateChangeCoordinateProbability.Text);

                global::GArphics.Properties.Settings.Default.AnimationStepMax = Convert.ToInt32(tbxAnimationStepMax.Text);


                // This line is reached only if every conversion above succeeded, so the saved
                // settings always come from a complete set of parsed values.
                global::GArphics.Properties.Settings.Default.Save();
            }
            catch (Exception xc)
            {
                // Shows the exception text so the user can see which kind of input failed, but
                // does not say which box caused it.
                System.Windows.Forms.MessageBox.Show("Saving settings failed.\n" + xc.Message);
            }
        }

        /// <summary>
        /// Disposes the container of non-control components only when called with disposing true
        /// and when the container exists, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, places the mutation fields inside their group box, and connects
        /// the closing handler that saves the settings. Layout is suspended while the controls are
        /// added and resumed at the end, so positions are calculated once. The form's Name is
        /// "Settings", which differs from the class name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.cbxRandomizeColors = new System.Windows.Forms.CheckBox();
            this.cbxRandomizeCoordinates = new System.Windows.Forms.CheckBox();
            this.tbxRandomizeXfrom = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxRandomizeXto = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxRandomizeYfrom = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxRandomizeYto = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxFailValue = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxColorModifierProbability = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxOperatorProbability = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbxConstantValueProbability = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbxOperandXProbability = new System.Windows.Forms.TextBox();
            this.tbxRandomizeConstantFrom = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbxRandomizeConstantTo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbxMinTreeDepth = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbxMaxTreeDepth = new System.Windows.Forms.TextBox();
            this.tbxThreads = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.gbxMutations = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbxMutateChangeColorProbability = new System.Windows.Forms.TextBox();
            this.tbxMutateAmountMin = new System.Windows.Forms.TextBox();
            this.tbxMutateChangeOperatorOperandProbability = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbxMutateNewBranchProbability = new System.Windows.Forms.TextBox();
            this.tbxMutateAmountMax = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbxMutateChangeCoordinateProbability = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbxAnimationStepMax = new System.Windows.Forms.TextBox();
            this.gbxMutations.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxRandomizeColors
            // 
            this.cbxRandomizeColors.AutoSize = true;
            this.cbxRandomizeColors.Location = new System.Drawing.Point(12, 12);
            this.cbxRandomizeColors.Name = "cbxRandomizeColors";
            this.cbxRandomizeColors.Size = new System.Drawing.Size(110, 17);
            this.cbxRandomizeColors.TabIndex = 0;
            this.cbxRandomizeColors.Text = "Randomize colors";
            this.cbxRandomizeColors.UseVisualStyleBackColor = true;
            // 
            // cbxRandomizeCoordinates
            // 
            this.cbxRandomizeCoordinates.AutoSize = true;
            this.cbxRandomizeCoordinates.Location = new System.Drawing.Point(12, 65);
            this.cbxRandomizeCoordinates.Name = "cbxRandomizeCoordinates";
            this.cbxRandomizeCoordinates.Size = new System.Drawing.Size(137, 17);
            this.cbxRandomizeCoordinates.TabIndex = 0;
            this.cbxRandomizeCoordinates.Text = "Randomize coordinates";
            this.cbxRandomizeCoordinates.UseVisualStyleBackColor = true;
            // 
            // tbxRandomizeXfrom
            // 
            this.tbxRandomizeXfrom.Location = new System.Drawing.Point(74, 88);
            this.tbxRandomizeXfrom.Name = "tbxRandomizeXfrom";
            this.tbxRandomizeXfrom.Size = new System.Drawing.Size(40, 20);
            this.tbxRandomizeXfrom.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "X from:";
            // 
            // tbxRandomizeXto
            // 
            this.tbxRandomizeXto.Location = new System.Drawing.Point(142, 88);
            this.tbxRandomizeXto.Name = "tbxRandomizeXto";
            this.tbxRandomizeXto.Size = new System.Drawing.Size(40, 20);
            this.tbxRandomizeXto.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(120, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "to:";
            // 
            // tbxRandomizeYfrom
            // 
            this.tbxRandomizeYfrom.Location = new System.Drawing.Point(74, 114);
            this.tbxRandomizeYfrom.Name = "tbxRandomizeYfrom";
            this.tbxRandomizeYfrom.Size = new System.Drawing.Size(40, 20);
            this.tbxRandomizeYfrom.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Y from:";
            // 
            // tbxRandomizeYto
            // 
            this.tbxRandomizeYto.Location = new System.Drawing.Point(142, 114);
            this.tbxRandomizeYto.Name = "tbxRandomizeYto";
            this.tbxRandomizeYto.Size = new System.Drawing.Size(40, 20);
            this.tbxRandomizeYto.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(120, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "to:";
            // 
            // tbxFailValue
            // 
            this.tbxFailValue.Location = new System.Drawing.Point(160, 296);
            this.tbxFailValue.Name = "tbxFailValue";
            this.tbxFailValue.Size = new System.Drawing.Size(40, 20);
            this.tbxFailValue.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 299);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Fail value:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(123, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Color modifier probability:";
            // 
            // tbxColorModifierProbability
            // 
            this.tbxColorModifierProbability.Location = new System.Drawing.Point(160, 35);
            this.tbxColorModifierProbability.Name = "tbxColorModifierProbability";
            this.tbxColorModifierProbability.Size = new System.Drawing.Size(40, 20);
            this.tbxColorModifierProbability.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 143);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Operator probability:";
            // 
            // tbxOperatorProbability
            // 
            this.tbxOperatorProbability.Location = new System.Drawing.Point(160, 140);
            this.tbxOperatorProbability.Name = "tbxOperatorProbability";
            this.tbxOperatorProbability.Size = new System.Drawing.Size(40, 20);
            this.tbxOperatorProbability.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 169);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(131, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Constant value probability:";
            // 
            // tbxConstantValueProbability
            // 
            this.tbxConstantValueProbability.Location = new System.Drawing.Point(160, 166);
            this.tbxConstantValueProbability.Name = "tbxConstantValueProbability";
            this.tbxConstantValueProbability.Size = new System.Drawing.Size(40, 20);
            this.tbxConstantValueProbability.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 221);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Operand X probability:";
            // 
            // tbxOperandXProbability
            // 
            this.tbxOperandXProbability.Location = new System.Drawing.Point(160, 218);
            this.tbxOperandXProbability.Name = "tbxOperandXProbability";
            this.tbxOperandXProbability.Size = new System.Drawing.Size(40, 20);
            this.tbxOperandXProbability.TabIndex = 6;
            // 
            // tbxRandomizeConstantFrom
            // 
            this.tbxRandomizeConstantFrom.Location = new System.Drawing.Point(74, 192);
            this.tbxRandomizeConstantFrom.Name = "tbxRandomizeConstantFrom";
            this.tbxRandomizeConstantFrom.Size = new System.Drawing.Size(40, 20);
            this.tbxRandomizeConstantFrom.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(38, 195);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "From:";
            // 
            // tbxRandomizeConstantTo
            // 
            this.tbxRandomizeConstantTo.Location = new System.Drawing.Point(142, 192);
            this.tbxRandomizeConstantTo.Name = "tbxRandomizeConstantTo";
            this.tbxRandomizeConstantTo.Size = new System.Drawing.Size(40, 20);
            this.tbxRandomizeConstantTo.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(120, 195);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "to:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 247);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(102, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Minimum tree depth:";
            // 
            // tbxMinTreeDepth
            // 
            this.tbxMinTreeDepth.Location = new System.Drawing.Point(160, 244);
            this.tbxMinTreeDepth.Name = "tbxMinTreeDepth";
            this.tbxMinTreeDepth.Size = new System.Drawing.Size(40, 20);
            this.tbxMinTreeDepth.TabIndex = 6;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 273);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(105, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "Maximum tree depth:";
            // 
            // tbxMaxTreeDepth
            // 
            this.tbxMaxTreeDepth.Location = new System.Drawing.Point(160, 270);
            this.tbxMaxTreeDepth.Name = "tbxMaxTreeDepth";
            this.tbxMaxTreeDepth.Size = new System.Drawing.Size(40, 20);
            this.tbxMaxTreeDepth.TabIndex = 6;
            // 
            // tbxThreads
            // 
            this.tbxThreads.Location = new System.Drawing.Point(160, 322);
            this.tbxThreads.Name = "tbxThreads";
            this.tbxThreads.Size = new System.Drawing.Size(40, 20);
            this.tbxThreads.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 325);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(142, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Maximum number of threads:";
            // 
            // gbxMutations
            // 
            this.gbxMutations.Controls.Add(this.label17);
            this.gbxMutations.Controls.Add(this.tbxMutateChangeColorProbability);
            this.gbxMutations.Controls.Add(this.tbxMutateAmountMin);
            this.gbxMutations.Controls.Add(this.tbxMutateChangeOperatorOperandProbability);
            this.gbxMutations.Controls.Add(this.label15);
            this.gbxMutations.Controls.Add(this.tbxMutateNewBranchProbability);
            this.gbxMutations.Controls.Add(this.tbxMutateAmountMax);
            this.gbxMutations.Controls.Add(this.label22);
            this.gbxMutations.Controls.Add(this.label16);
            this.gbxMutations.Controls.Add(this.label20);
            this.gbxMutations.Controls.Add(this.label21);
            this.gbxMutations.Controls.Add(this.tbxMutateChangeCoordinateProbability);
            this.gbxMutations.Controls.Add(this.label18);
            this.gbxMutations.Location = new System.Drawing.Point(218, 12);
            this.gbxMutations.Name = "gbxMutations";
            this.gbxMutations.Size = new System.Drawing.Size(212, 182);
            this.gbxMutations.TabIndex = 7;
            this.gbxMutations.TabStop = false;
            this.gbxMutations.Text = "Mutation-settings";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(154, 13);
            this.label17.TabIndex = 5;
            this.label17.Text = "Amount of mutations per round:";
            // 
            // tbxMutateAmountMin
            // 
            this.tbxMutateAmountMin.Location = new System.Drawing.Point(68, 49);
            this.tbxMutateAmountMin.Name = "tbxMutateAmountMin";
            this.tbxMutateAmountMin.Size = new System.Drawing.Size(40, 20);
            this.tbxMutateAmountMin.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(32, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(33, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "From:";
            // 
            // tbxMutateAmountMax
            // 
            this.tbxMutateAmountMax.Location = new System.Drawing.Point(136, 49);
            this.tbxMutateAmountMax.Name = "tbxMutateAmountMax";
            this.tbxMutateAmountMax.Size = new System.Drawing.Size(40, 20);
            this.tbxMutateAmountMax.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(114, 52);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "to:";
            // 
            // tbxMutateChangeCoordinateProbability
            // 
            this.tbxMutateChangeCoordinateProbability.Location = new System.Drawing.Point(154, 154);
            this.tbxMutateChangeCoordinateProbability.Name = "tbxMutateChangeCoordinateProbability";
            this.tbxMutateChangeCoordinateProbability.Size = new System.Drawing.Size(40, 20);
            this.tbxMutateChangeCoordinateProbability.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 157);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "Coordinate change probability:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 79);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(118, 13);
            this.label20.TabIndex = 5;
            this.label20.Text = "New branch probability:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 105);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(146, 13);
            this.label21.TabIndex = 5;
            this.label21.Text = "Opera(tor/rand) change prob:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 131);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(123, 13);
            this.label22.TabIndex = 5;
            this.label22.Text = "Color change probability:";
            // 
            // tbxMutateNewBranchProbability
            // 
            this.tbxMutateNewBranchProbability.Location = new System.Drawing.Point(154, 76);
            this.tbxMutateNewBranchProbability.Name = "tbxMutateNewBranchProbability";
            this.tbxMutateNewBranchProbability.Size = new System.Drawing.Size(40, 20);
            this.tbxMutateNewBranchProbability.TabIndex = 6;
            // 
            // tbxMutateChangeOperatorOperandProbability
            // 
            this.tbxMutateChangeOperatorOperandProbability.Location = new System.Drawing.Point(154, 102);
            this.tbxMutateChangeOperatorOperandProbability.Name = "tbxMutateChangeOperatorOperandProbability";
            this.tbxMutateChangeOperatorOperandProbability.Size = new System.Drawing.Size(40, 20);
            this.tbxMutateChangeOperatorOperandProbability.TabIndex = 6;
            // 
            // tbxMutateChangeColorProbability
            // 
            this.tbxMutateChangeColorProbability.Location = new System.Drawing.Point(154, 128);
            this.tbxMutateChangeColorProbability.Name = "tbxMutateChangeColorProbability";
            this.tbxMutateChangeColorProbability.Size = new System.Drawing.Size(40, 20);
            this.tbxMutateChangeColorProbability.TabIndex = 6;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(224, 221);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(101, 13);
            this.label19.TabIndex = 5;
            this.label19.Text = "Animation step max:";
            // 
            // tbxAnimationStepMax
            // 
            this.tbxAnimationStepMax.Location = new System.Drawing.Point(372, 218);
            this.tbxAnimationStepMax.Name = "tbxAnimationStepMax";
            this.tbxAnimationStepMax.Size = new System.Drawing.Size(40, 20);
            this.tbxAnimationStepMax.TabIndex = 6;
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 355);
            this.Controls.Add(this.gbxMutations);
            this.Controls.Add(this.tbxMaxTreeDepth);
            this.Controls.Add(this.tbxMinTreeDepth);
            this.Controls.Add(this.tbxAnimationStepMax);
            this.Controls.Add(this.tbxOperandXProbability);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbxConstantValueProbability);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbxOperatorProbability);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbxColorModifierProbability);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxThreads);
            this.Controls.Add(this.tbxFailValue);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxRandomizeYto);
            this.Controls.Add(this.tbxRandomizeConstantTo);
            this.Controls.Add(this.tbxRandomizeXto);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxRandomizeYfrom);
            this.Controls.Add(this.tbxRandomizeConstantFrom);
            this.Controls.Add(this.tbxRandomizeXfrom);
            this.Controls.Add(this.cbxRandomizeCoordinates);
            this.Controls.Add(this.cbxRandomizeColors);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Settings";
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Settings_FormClosing);
            this.gbxMutations.ResumeLayout(false);
            this.gbxMutations.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Holds non-control components for Dispose; none are added in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The check boxes and text boxes below hold the settings as text while the form is open,
        /// and only Settings_FormClosing reads them back.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxRandomizeColors;
        private System.Windows.Forms.CheckBox cbxRandomizeCoordinates;
        private System.Windows.Forms.TextBox tbxRandomizeXfrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxRandomizeXto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxRandomizeYfrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxRandomizeYto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxFailValue;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbxColorModifierProbability;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbxOperatorProbability;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbxConstantValueProbability;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbxOperandXProbability;
        private System.Windows.Forms.TextBox tbxRandomizeConstantFrom;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbxRandomizeConstantTo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbxMinTreeDepth;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbxMaxTreeDepth;
        private System.Windows.Forms.TextBox tbxThreads;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox gbxMutations;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbxMutateAmountMin;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbxMutateAmountMax;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbxMutateChangeColorProbability;
        private System.Windows.Forms.TextBox tbxMutateChangeOperatorOperandProbability;
        private System.Windows.Forms.TextBox tbxMutateNewBranchProbability;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbxMutateChangeCoordinateProbability;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbxAnimationStepMax;
    }
}
