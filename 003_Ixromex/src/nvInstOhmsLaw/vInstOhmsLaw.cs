/*
 * Runs an Ohm's law calculator window with four numeric inputs (voltage, current, power,
 * resistance) and four read-only result labels. A user edit in any input is forwarded with its
 * value to the matching pInstOhmsLaw.SetIni_ method. Public write-only properties let other code
 * set each input's range, step, value and colour and each label's text. The shared
 * p_nudValueChangedByCode flag keeps values set from code from being forwarded back as user edits.
 * On load the form positions itself, raises pInstOhmsLaw.g_FLoaded and asks pInstOhmsLaw to
 * initialise and calculate; on close it stores its position and lowers the flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixromex.npInstOhmsLaw;
using Ixromex.npException;
using Ixromex.nuUtility;

namespace Ixromex.nvInstOhmsLaw
{
    class vInstOhmsLaw : Form
    {
        /// <summary>
        /// Shared by all four inputs: while true, every ValueChanged handler returns at once, so a
        /// change made by one of the property setters below is not sent to pInstOhmsLaw as if the
        /// user had typed it.
        /// </summary>
        bool p_nudValueChangedByCode;

        private System.ComponentModel.Container components = null;
        private CustomMenuStrip.cusMenuStrip mstInstOhmsLaw;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuHelp;
        private Label label8;
        private NumericUpDown nudVoltage;
        private Label label2;
        private NumericUpDown nudCurrent;
        private Label label3;
        private Label label4;
        private Label label6;
        private NumericUpDown nudPower;
        private Label label9;
        private NumericUpDown nudResistance;
        private Label lblVoltage;
        private Label lblCurrent;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label lblPower;
        private Label lblResistance;
        private Button btnClearVoltage;
        private Button btnClearCurrent;
        private Button btnClearPower;
        private Button btnClearResistance;

        /// <summary>
        /// The window title and taskbar setting repeat what InitializeComponent already sets.
        /// </summary>
        public vInstOhmsLaw()
        {
            InitializeComponent();

            this.Text = "Ohm's Law Calculator";
            this.ShowInTaskbar = false;

            // The wheel handlers are attached here rather than in InitializeComponent, so each
            // wheel notch moves an input by exactly one Increment instead of the control's default
            // wheel step.
            this.nudVoltage.MouseWheel += new MouseEventHandler(nudVoltage_MouseWheel);
            this.nudCurrent.MouseWheel += new MouseEventHandler(nudCurrent_MouseWheel);
            this.nudPower.MouseWheel += new MouseEventHandler(nudPower_MouseWheel);
            this.nudResistance.MouseWheel += new MouseEventHandler(nudResistance_MouseWheel);
        }

        /// <summary>
        /// Any exception from positioning or from the pInstOhmsLaw calls is passed to
        /// pException.ProcessException rather than escaping the Load event.
        /// </summary>
        private void vInstOhmsLaw_Load(object sender, EventArgs e)
        {
            try
            {
                this.KeyPreview = true;

                this.setFormSizeAndLocation();
                // g_FLoaded is raised before SetIni_vInstOhmsLaw and CalculateValues, so it
                // already reads true while those two calls run.
                pInstOhmsLaw.g_FLoaded = true;

                pInstOhmsLaw.SetIni_vInstOhmsLaw(false);
                pInstOhmsLaw.CalculateValues();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Chooses between the remembered position and a default position next to the slider panel
        /// of uMain.VUi; the form's StartPosition is Manual, so the Location set here is the one
        /// used.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            Point point = new Point();
            Point screenPoint = new Point();

            try
            {
                // use remembered window location and size if they are valid
                if (npUserPref.pUserPref.g_RemWindowLocAndSize
                 && pInstOhmsLaw.g_WindowTop >= 0 && pInstOhmsLaw.g_WindowLeft >= 0
                 && pInstOhmsLaw.g_WindowTop <= uMain.VUi.Height - this.Height
                 && pInstOhmsLaw.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    // The remembered position must keep the whole form inside VUi's size, e.g.
                    // with VUi 800 high and this form 200 high, a stored top of 0 to 600 passes
                    // and 650 falls back to the default.
                    this.Top = pInstOhmsLaw.g_WindowTop;
                    this.Left = pInstOhmsLaw.g_WindowLeft;
                }
                else
                {
                    // The point is the slider panel's right edge and top in VUi's client
                    // coordinates, converted to screen coordinates because a top-level form's
                    // Location is in screen coordinates.
                    point = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    screenPoint = uMain.VUi.PointToScreen(point);
                    this.Location = screenPoint;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the position while the form still exists, so setFormSizeAndLocation can reuse it
        /// the next time the form opens.
        /// </summary>
        private void vInstOhmsLaw_FormClosing(object sender, FormClosingEventArgs e)
        {
            pInstOhmsLaw.g_WindowTop = this.Top;
            pInstOhmsLaw.g_WindowLeft = this.Left;
        }

        private void vInstOhmsLaw_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lowered only after the form has closed, so g_FLoaded stays true through FormClosing.
            pInstOhmsLaw.g_FLoaded = false;
        }

        /// <summary>
        /// KeyPreview is true, so the form receives keys before the focused control and hands them
        /// to uUtility.
        /// </summary>
        private void vInstOhmsLaw_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vInstOhmsLaw_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// Fires for typed edits, spinner clicks and wheel steps alike, but not for values set
        /// through InudVoltage_Value or the range setters, which raise p_nudValueChangedByCode
        /// first.
        /// </summary>
        private void nudVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            pInstOhmsLaw.SetIni_Voltage((double)nudVoltage.Value, true);
        }

        /// <summary>
        /// Moves the value one Increment per wheel event whatever the size of e.Delta, and only
        /// when the result stays inside Minimum..Maximum, because assigning a Value outside that
        /// range throws.
        /// </summary>
        private void nudVoltage_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    // Example: with Minimum 1 and Increment 0.00001, a value of 1.00001 steps down
                    // to 1, but a value of 1.000005 stays where it is.
                    if (nudVoltage.Value >= nudVoltage.Minimum + nudVoltage.Increment)
                    {
                        nudVoltage.Value -= nudVoltage.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudVoltage.Value <= nudVoltage.Maximum - nudVoltage.Increment)
                    {
                        // Setting Value here raises nudVoltage_ValueChanged with the flag clear,
                        // so a wheel step reaches pInstOhmsLaw like a typed edit.
                        nudVoltage.Value += nudVoltage.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same scheme as voltage: user changes go to SetIni_Current unless p_nudValueChangedByCode
        /// is set.
        /// </summary>
        private void nudCurrent_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            pInstOhmsLaw.SetIni_Current((double)nudCurrent.Value, true);
        }

        /// <summary>
        /// Same one-Increment-per-event wheel stepping as nudVoltage_MouseWheel, bounded by this
        /// control's Minimum and Maximum.
        /// </summary>
        private void nudCurrent_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudCurrent.Value >= nudCurrent.Minimum + nudCurrent.Increment)
                    {
                        nudCurrent.Value -= nudCurrent.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudCurrent.Value <= nudCurrent.Maximum - nudCurrent.Increment)
                    {
                        nudCurrent.Value += nudCurrent.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same scheme as voltage: user changes go to SetIni_Power unless p_nudValueChangedByCode
        /// is set.
        /// </summary>
        private void nudPower_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            pInstOhmsLaw.SetIni_Power((double)nudPower.Value, true);
        }

        private void nudPower_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudPower.Value >= nudPower.Minimum + nudPower.Increment)
                    {
                        nudPower.Value -= nudPower.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudPower.Value <= nudPower.Maximum - nudPower.Increment)
                    {
                        nudPower.Value += nudPower.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same scheme as voltage: user changes go to SetIni_Resistance unless
        /// p_nudValueChangedByCode is set.
        /// </summary>
        private void nudResistance_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            pInstOhmsLaw.SetIni_Resistance((double)nudResistance.Value, true);
        }

        private void nudResistance_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudResistance.Value >= nudResistance.Minimum + nudResistance.Increment)
                    {
                        nudResistance.Value -= nudResistance.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudResistance.Value <= nudResistance.Maximum - nudResistance.Increment)
                    {
                        nudResistance.Value += nudResistance.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Zero goes straight to pInstOhmsLaw without touching nudVoltage, whose designer Minimum
        /// of 1 would reject 0 unless that minimum has been lowered.
        /// </summary>
        private void btnClearVoltage_Click(object sender, EventArgs e)
        {
            pInstOhmsLaw.SetIni_Voltage(0.0, true);
        }

        private void btnClearCurrent_Click(object sender, EventArgs e)
        {
            pInstOhmsLaw.SetIni_Current(0.0, true);
        }

        private void btnClearPower_Click(object sender, EventArgs e)
        {
            pInstOhmsLaw.SetIni_Power(0.0, true);
        }

        private void btnClearResistance_Click(object sender, EventArgs e)
        {
            pInstOhmsLaw.SetIni_Resistance(0.0, true);
        }

        /// <summary>
        /// The DecimalPlaces and Increment setters do not raise the flag; the ones that can change
        /// Value (Maximum, Minimum and Value) do.
        /// </summary>
        public int InudVoltage_DecimalPlaces 
        {
            set { this.nudVoltage.DecimalPlaces = value; }
        }

        public decimal InudVoltage_Increment
        {
            set { this.nudVoltage.Increment = value; }
        }

        /// <summary>
        /// Lowering Maximum below the current value makes the control clamp Value and raise
        /// ValueChanged, which the flag suppresses.
        /// </summary>
        public decimal InudVoltage_Maximum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true;

                    this.nudVoltage.Maximum = value;

                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    // If the assignment throws, the exception is swallowed and the flag is still
                    // cleared, so later user edits keep being forwarded.
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Raising Minimum above the current value clamps Value upward, so the flag is raised here
        /// as for Maximum.
        /// </summary>
        public decimal InudVoltage_Minimum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true;

                    this.nudVoltage.Minimum = value;

                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// A value outside Minimum..Maximum throws inside the try, and the control keeps its
        /// previous value.
        /// </summary>
        public decimal InudVoltage_Value
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true;

                    this.nudVoltage.Value = value;

                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Changes only the appearance and never raises ValueChanged, so no flag handling is
        /// needed.
        /// </summary>
        public Color InudVoltage_BackColor
        {
            set { this.nudVoltage.BackColor = value; }
        }

        public int InudCurrent_DecimalPlaces
        {
            set { this.nudCurrent.DecimalPlaces = value; }
        }

        public decimal InudCurrent_Increment
        {
            set { this.nudCurrent.Increment = value; }
        }

        public decimal InudCurrent_Maximum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true;

                    this.nudCurrent.Maximum = value;

                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCurrent_Minimum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true;

                    this.nudCurrent.Minimum = value;

                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCurrent_Value
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true;

                    this.nudCurrent.Value = value;

                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public Color InudCurrent_BackColor
        {
            set { this.nudCurrent.BackColor = value; }
        }

        public int InudPower_DecimalPlaces
        {
            set { this.nudPower.DecimalPlaces = value; }
        }

        public decimal InudPower_Increment
        {
            set { this.nudPower.Increment = value; }
        }

        public decimal InudPower_Maximum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true;

                    this.nudPower.Maximum = value;

                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudPower_Minimum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true;

                    this.nudPower.Minimum = value;

                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudPower_Value
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true;

                    this.nudPower.Value = value;

                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public Color InudPower_BackColor
        {
            set { this.nudPower.BackColor = value; }
        }

        public int InudResistance_DecimalPlaces
        {
            set { this.nudResistance.DecimalPlaces = value; }
        }

        public decimal InudResistance_Increment
        {
            set { this.nudResistance.Increment = value; }
        }

        public decimal InudResistance_Maximum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true;

                    this.nudResistance.Maximum = value;

                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudResistance_Minimum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true;

                    this.nudResistance.Minimum = value;

                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudResistance_Value
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true;

                    this.nudResistance.Value = value;

                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public Color InudResistance_BackColor
        {
            set { this.nudResistance.BackColor = value; }
        }

        /// <summary>
        /// The four result labels are display-only; their text comes only through these setters and
        /// is never read back by this form.
        /// </summary>
        public string IlblVoltage_Text 
        {
            set { this.lblVoltage.Text = value; }
        }

        public string IlblCurrent_Text
        {
            set { this.lblCurrent.Text = value; }
        }

        public string IlblPower_Text
        {
            set { this.lblPower.Text = value; }
        }

        public string IlblResistance_Text
        {
            set { this.lblResistance.Text = value; }
        }

        #region " Menu "
        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the inst_ohms_law.html topic of the help file named by uUtility.g_HelpFile, with
        /// this form as the parent.
        /// </summary>
        private void mnuHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "inst_ohms_law.html");
        }
        #endregion

        /// <summary>
        /// Disposes the components container when it exists, and base.Dispose runs in the finally
        /// block even if that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The decimal constructor keeps its scale in bits 16 to 23 of the fourth int: 327680 is 5
        /// &lt;&lt; 16, giving an Increment of 0.00001 to match 5 decimal places, and 196608 is 3
        /// &lt;&lt; 16, giving 0.001. Each ValueChanged handler is attached after the initial Value
        /// of 30 is assigned, so that design-time value is never forwarded to pInstOhmsLaw.
        /// </summary>
        private void InitializeComponent()
        {
            this.mstInstOhmsLaw = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new ToolStripMenuItem();
            this.mnuExit = new ToolStripMenuItem();
            this.mnuHelp = new ToolStripMenuItem();
            this.label8 = new Label();
            this.nudVoltage = new NumericUpDown();
            this.label2 = new Label();
            this.nudCurrent = new NumericUpDown();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label6 = new Label();
            this.nudPower = new NumericUpDown();
            this.label9 = new Label();
            this.nudResistance = new NumericUpDown();
            this.lblVoltage = new Label();
            this.lblCurrent = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.lblPower = new Label();
            this.lblResistance = new Label();
            this.btnClearVoltage = new Button();
            this.btnClearCurrent = new Button();
            this.btnClearPower = new Button();
            this.btnClearResistance = new Button();
            this.mstInstOhmsLaw.SuspendLayout();
            ((ISupportInitialize)(this.nudVoltage)).BeginInit();
            ((ISupportInitialize)(this.nudCurrent)).BeginInit();
            ((ISupportInitialize)(this.nudPower)).BeginInit();
            ((ISupportInitialize)(this.nudResistance)).BeginInit();
            this.SuspendLayout();
            // 
            // mstInstOhmsLaw
            // 
            this.mstInstOhmsLaw.Items.AddRange(new ToolStripItem[] { this.mnuFile, this.mnuHelp });
            this.mstInstOhmsLaw.Location = new Point(0, 0);
            this.mstInstOhmsLaw.Name = "mstInstOhmsLaw";
            this.mstInstOhmsLaw.Size = new Size(402, 24);
            this.mstInstOhmsLaw.TabIndex = 0;
            this.mstInstOhmsLaw.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] { this.mnuExit });
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new Size(93, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new Size(44, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Click += new EventHandler(this.mnuHelp_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(6, 52);
            this.label8.Name = "label8";
            this.label8.Size = new Size(43, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Voltage";
            // 
            // nudVoltage
            // 
            this.nudVoltage.BackColor = SystemColors.Window;
            this.nudVoltage.DecimalPlaces = 5;
            this.nudVoltage.Increment = new decimal(new int[] { 1, 0, 0, 327680 });
            this.nudVoltage.Location = new Point(67, 50);
            this.nudVoltage.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudVoltage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudVoltage.Name = "nudVoltage";
            this.nudVoltage.Size = new Size(120, 20);
            this.nudVoltage.TabIndex = 6;
            this.nudVoltage.TextAlign = HorizontalAlignment.Right;
            this.nudVoltage.ThousandsSeparator = true;
            this.nudVoltage.UpDownAlign = LeftRightAlignment.Left;
            this.nudVoltage.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudVoltage.ValueChanged += new EventHandler(this.nudVoltage_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 78);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Current";
            // 
            // nudCurrent
            // 
            this.nudCurrent.DecimalPlaces = 5;
            this.nudCurrent.Increment = new decimal(new int[] { 1, 0, 0, 327680 });
            this.nudCurrent.Location = new Point(67, 76);
            this.nudCurrent.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudCurrent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCurrent.Name = "nudCurrent";
            this.nudCurrent.Size = new Size(120, 20);
            this.nudCurrent.TabIndex = 9;
            this.nudCurrent.TextAlign = HorizontalAlignment.Right;
            this.nudCurrent.ThousandsSeparator = true;
            this.nudCurrent.UpDownAlign = LeftRightAlignment.Left;
            this.nudCurrent.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudCurrent.ValueChanged += new EventHandler(this.nudCurrent_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(64, 29);
            this.label3.Name = "label3";
            this.label3.Size = new Size(40, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Known";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(244, 29);
            this.label4.Name = "label4";
            this.label4.Size = new Size(51, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Calculate";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 104);
            this.label6.Name = "label6";
            this.label6.Size = new Size(37, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Power";
            // 
            // nudPower
            // 
            this.nudPower.DecimalPlaces = 3;
            this.nudPower.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudPower.Location = new Point(67, 102);
            this.nudPower.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudPower.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPower.Name = "nudPower";
            this.nudPower.Size = new Size(120, 20);
            this.nudPower.TabIndex = 14;
            this.nudPower.TextAlign = HorizontalAlignment.Right;
            this.nudPower.ThousandsSeparator = true;
            this.nudPower.UpDownAlign = LeftRightAlignment.Left;
            this.nudPower.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudPower.ValueChanged += new EventHandler(this.nudPower_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(6, 130);
            this.label9.Name = "label9";
            this.label9.Size = new Size(60, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Resistance";
            // 
            // nudResistance
            // 
            this.nudResistance.DecimalPlaces = 3;
            this.nudResistance.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudResistance.Location = new Point(67, 128);
            this.nudResistance.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudResistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudResistance.Name = "nudResistance";
            this.nudResistance.Size = new Size(120, 20);
            this.nudResistance.TabIndex = 17;
            this.nudResistance.TextAlign = HorizontalAlignment.Right;
            this.nudResistance.ThousandsSeparator = true;
            this.nudResistance.UpDownAlign = LeftRightAlignment.Left;
            this.nudResistance.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudResistance.ValueChanged += new EventHandler(this.nudResistance_ValueChanged);
            // 
            // lblVoltage
            // 
            this.lblVoltage.BorderStyle = BorderStyle.FixedSingle;
            this.lblVoltage.Location = new Point(244, 50);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new Size(120, 20);
            this.lblVoltage.TabIndex = 19;
            this.lblVoltage.Text = "voltage";
            // 
            // lblCurrent
            // 
            this.lblCurrent.BorderStyle = BorderStyle.FixedSingle;
            this.lblCurrent.Location = new Point(244, 76);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new Size(120, 20);
            this.lblCurrent.TabIndex = 20;
            this.lblCurrent.Text = "current";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(367, 129);
            this.label12.Name = "label12";
            this.label12.Size = new Size(29, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "Ohm";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(367, 103);
            this.label13.Name = "label13";
            this.label13.Size = new Size(24, 13);
            this.label13.TabIndex = 23;
            this.label13.Text = "uW";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(367, 77);
            this.label14.Name = "label14";
            this.label14.Size = new Size(22, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "mA";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(367, 51);
            this.label15.Name = "label15";
            this.label15.Size = new Size(14, 13);
            this.label15.TabIndex = 21;
            this.label15.Text = "V";
            // 
            // lblPower
            // 
            this.lblPower.BorderStyle = BorderStyle.FixedSingle;
            this.lblPower.Location = new Point(244, 102);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new Size(120, 20);
            this.lblPower.TabIndex = 25;
            this.lblPower.Text = "power";
            // 
            // lblResistance
            // 
            this.lblResistance.BorderStyle = BorderStyle.FixedSingle;
            this.lblResistance.Location = new Point(244, 128);
            this.lblResistance.Name = "lblResistance";
            this.lblResistance.Size = new Size(120, 20);
            this.lblResistance.TabIndex = 26;
            this.lblResistance.Text = "resistance";
            // 
            // btnClearVoltage
            // 
            this.btnClearVoltage.Location = new Point(193, 48);
            this.btnClearVoltage.Name = "btnClearVoltage";
            this.btnClearVoltage.Size = new Size(40, 23);
            this.btnClearVoltage.TabIndex = 28;
            this.btnClearVoltage.Text = "Clear";
            this.btnClearVoltage.UseVisualStyleBackColor = true;
            this.btnClearVoltage.Click += new EventHandler(this.btnClearVoltage_Click);
            // 
            // btnClearCurrent
            // 
            this.btnClearCurrent.Location = new Point(193, 74);
            this.btnClearCurrent.Name = "btnClearCurrent";
            this.btnClearCurrent.Size = new Size(40, 23);
            this.btnClearCurrent.TabIndex = 29;
            this.btnClearCurrent.Text = "Clear";
            this.btnClearCurrent.UseVisualStyleBackColor = true;
            this.btnClearCurrent.Click += new EventHandler(this.btnClearCurrent_Click);
            // 
            // btnClearPower
            // 
            this.btnClearPower.Location = new Point(193, 100);
            this.btnClearPower.Name = "btnClearPower";
            this.btnClearPower.Size = new Size(40, 23);
            this.btnClearPower.TabIndex = 30;
            this.btnClearPower.Text = "Clear";
            this.btnClearPower.UseVisualStyleBackColor = true;
            this.btnClearPower.Click += new EventHandler(this.btnClearPower_Click);
            // 
            // btnClearResistance
            // 
            this.btnClearResistance.Location = new Point(193, 126);
            this.btnClearResistance.Name = "btnClearResistance";
            this.btnClearResistance.Size = new Size(40, 23);
            this.btnClearResistance.TabIndex = 31;
            this.btnClearResistance.Text = "Clear";
            this.btnClearResistance.UseVisualStyleBackColor = true;
            this.btnClearResistance.Click += new EventHandler(this.btnClearResistance_Click);
            // 
            // vInstOhmsLaw
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(402, 160);
            this.Controls.Add(this.btnClearResistance);
            this.Controls.Add(this.btnClearPower);
            this.Controls.Add(this.btnClearCurrent);
            this.Controls.Add(this.btnClearVoltage);
            this.Controls.Add(this.lblResistance);
            this.Controls.Add(this.lblPower);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.lblVoltage);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.nudResistance);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nudPower);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudCurrent);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.nudVoltage);
            this.Controls.Add(this.mstInstOhmsLaw);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstInstOhmsLaw;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vInstOhmsLaw";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Ohm's Law Calculator";
            this.FormClosing += new FormClosingEventHandler(this.vInstOhmsLaw_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vInstOhmsLaw_FormClosed);
            this.Load += new EventHandler(this.vInstOhmsLaw_Load);
            this.KeyDown += new KeyEventHandler(this.vInstOhmsLaw_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vInstOhmsLaw_KeyPress);
            this.mstInstOhmsLaw.ResumeLayout(false);
            this.mstInstOhmsLaw.PerformLayout();
            ((ISupportInitialize)(this.nudVoltage)).EndInit();
            ((ISupportInitialize)(this.nudCurrent)).EndInit();
            ((ISupportInitialize)(this.nudPower)).EndInit();
            ((ISupportInitialize)(this.nudResistance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
