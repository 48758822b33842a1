/*
 * Shows a read-only list of messages kept in pMsgGeni.g_MessageList and lets the user clear that
 * list or flip the stored "Open Window" setting. Loading sets pMsgGeni.g_FLoaded and checks the
 * main window's message button. Closing saves the window's bounds into pMsgGeni, clears g_FLoaded
 * and g_Form, and unchecks the button, so the shared state tracks whether this form is open. Saved
 * size and position are reused only when pUserPref.g_RemWindowLocAndSize is on and the values fit;
 * otherwise the form opens beside the main window's slider panel.
 */
using System; 
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;   // C Sharp Interop services

using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npMsgGeni;
using Ixromex.npUserPref;
using Ixromex.npMsgBox;

namespace Ixromex.nvMsgGeni
{
    internal class vMsgGeni : System.Windows.Forms.Form
    {

        //==================  Variables  =======================

        //----------------  Misc ----------------
        private System.ComponentModel.Container components = null;


        //===========  Windows Controls  ===========
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Multiline and read-only; its text is copied from pMsgGeni.g_MessageList at load and
        /// blanked along with it on clear, and ItxtMessage_Text lets other code replace it.
        /// </summary>
        private System.Windows.Forms.TextBox txtMessageList;
        private System.Windows.Forms.Button btnClear;
        /// <summary>
        /// AutoCheck is off, so a click does not toggle the mark; the click only flips the stored
        /// setting, and the mark changes only through IchkOpenWindow_Checked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkOpenWindow;
        private System.Windows.Forms.Button btnHelp;

        //=================== Functions =====================

        //------------- Windows DLL functions  -------------

        [DllImportAttribute("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImportAttribute("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        public vMsgGeni()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.ShowInTaskbar = false;
        }


        //===============================  Event Handelers  ================================

        private void vMsgGeni_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Lets the form's KeyDown and KeyPress handlers see keys before the focused
                // control does, so they reach uUtility.
                KeyPreview = true;
                setFormSizeAndLocation();
                // Stays true until FormClosed resets it.
                pMsgGeni.g_FLoaded = true;
                uMain.VUi.IbtnShowMsgGeni_Checked = true;
                pMsgGeni.SetIni_vMsgGeni();
                initControls();
            }
            catch (Exception err)
            {
                pException.ProcessException(err, true); // ReThrow
            }
        } // end function


        // This function sets the size and location of the form in pixels
        private void setFormSizeAndLocation()
        {
            Point p = new Point();
            Point gp = new Point();
            try
            {
                // The saved size is used only when remembering is on and both sides meet the 400
                // by 200 minimum; a saved 150 by 500 falls back to 200 by 400.
                if (pUserPref.g_RemWindowLocAndSize == true && (pMsgGeni.g_WindowHeight >= 200 && pMsgGeni.g_WindowWidth >= 400))
                {
                    this.Height = pMsgGeni.g_WindowHeight;
                    this.Width = pMsgGeni.g_WindowWidth;
                }                    
                else // Initial Form Size
                {
                    this.Height = 200;
                    this.Width = 400;
                }

                // The saved position must be non-negative and leave room for the form inside the
                // main window's size: with a main window 1000 wide and this form 400 wide, Left
                // must fall in 0..600.
                if (pUserPref.g_RemWindowLocAndSize == true && pMsgGeni.g_WindowTop >= 0 && pMsgGeni.g_WindowLeft >= 0 && pMsgGeni.g_WindowTop <= (uMain.VUi.Height - this.Height) && pMsgGeni.g_WindowLeft <= (uMain.VUi.Width - this.Width))
                {
                    this.Top = pMsgGeni.g_WindowTop;
                    this.Left = pMsgGeni.g_WindowLeft;
                }
                else // new location to the right of the thermal video slider
                { 
                    // The slider panel's right edge and top are in main-window client coordinates;
                    // PointToScreen converts them because a top-level form's Location is in screen
                    // coordinates.
                    p = new System.Drawing.Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    gp = uMain.VUi.PointToScreen(p);
                    this.Location = gp;
                    // This branch also resets the size, overriding a saved size chosen above.
                    this.Height = 200;
                    this.Width = 400;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err, true); // ReThrow
            }
        } // end function


        private void vMsgGeni_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Captured while the form still exists; setFormSizeAndLocation reads these values on
            // the next load.
            pMsgGeni.g_WindowTop = this.Top;
            pMsgGeni.g_WindowLeft = this.Left;
            pMsgGeni.g_WindowHeight = this.Height;
            pMsgGeni.g_WindowWidth = this.Width;
        }


        private void vMsgGeni_FormClosed(object sender, FormClosedEventArgs e)
        {
            pMsgGeni.g_FLoaded = false;
            // Drops the shared reference so pMsgGeni no longer points at the closed form.
            pMsgGeni.g_Form = null; 
            uMain.VUi.IbtnShowMsgGeni_Checked = false;
        }


        // This function is used as a means to limit the size of the form and to
        // move the controls
        private void vMsgGeni_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // Limit minimum from size
                if (this.Height < 200) { this.Height = 200; }
                // Setting Height or Width here raises Resize again, and that nested pass lays out
                // the controls at the clamped size.
                if (this.Width < 400) { this.Width = 400; }

                // Adjust the height
                if (this.Height >= 200)
                {
                    txtMessageList.Top = 5;
                    // The text box fills the client height minus one button row and 15 px of gaps
                    // (5 above, 5 between, 5 below): client height 161 with 23 px buttons gives
                    // 123, buttons at 133, ending 5 px above the bottom.
                    txtMessageList.Height = this.ClientRectangle.Height - btnClose.Height - 15;
                    btnClose.Top = txtMessageList.Top + txtMessageList.Height + 5;
                    btnClear.Top = btnClose.Top;
                    btnHelp.Top = btnClose.Top;
                    chkOpenWindow.Top = btnClose.Top;
                }

                // Adjust the width       
                if (this.Width >= 400)
                {
                    txtMessageList.Left = this.ClientRectangle.Left + 5;
                    txtMessageList.Width = this.ClientRectangle.Width - 10;
                    chkOpenWindow.Left = txtMessageList.Left;
                    // Help aligns with the text box's right edge, and Close then Clear stack
                    // leftward with 5 px gaps: client width 384 gives text box 5..379, Help at
                    // 356, Close at 291, Clear at 226.
                    btnHelp.Left = txtMessageList.Left + txtMessageList.Width - btnHelp.Width;
                    btnClose.Left = btnHelp.Left - btnClose.Width - 5;
                    btnClear.Left = btnClose.Left - btnClear.Width- 5;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err, true); // ReThrow
            }
        } // end function

        // Keyboard event
        private void vMsgGeni_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        } //end event

        // Keyboard event
        private void vMsgGeni_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        } //end event


        //===============================  Functions  ======================================

        private void initVariables()
        {
        } // end function


        private void initControls()
        {
            // Shows the shared message list as it stands when the form loads.
            txtMessageList.Text = pMsgGeni.g_MessageList;
        } // end function


        private void chkOpenWindow_Click(object sender, System.EventArgs e)
        {
            // Passes the negation of the stored flag rather than the box state, since the box does
            // not toggle itself.
            pMsgGeni.SetIni_OpenWindow(! pMsgGeni.g_OpenWindow);
        } // end event



        private void btnClear_Click(object sender, System.EventArgs e)
        {
            try {

                // With nothing to clear, an info box is shown and no confirmation is asked.
                if (pMsgGeni.g_MessageList == "")
                {
                    uUtility.ShowInfoMessage("No messages are listed.", "Clear All Messages"); 
                    return;
                }


                // Clears only when the answer is ok; the default is the second button (Cancel), so
                // pressing Enter keeps the list.
                if (pMsgBox.ShowformInvoke("Are you sure you want to clear the message list?", "Clear All Messages", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                {
                    // Shared list and text box are cleared together so they stay in step.
                    pMsgGeni.g_MessageList = "";
                    txtMessageList.Text = "";
                }

            }
            catch (Exception err)
            {
                pException.ProcessException(err, true); // ReThrow
            }
        } // end event


        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the named topic page inside the help file at uUtility.g_HelpFile.
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tools_messages.html");
        } // end event


        //===============================  Properties  =======================================

        //~~~~~~~~~~~~~~~~~~  Set and Get ~~~~~~~~~~~~~~~~~~


        public string ItxtMessage_Text
        {
            get { return txtMessageList.Text; }
            set { txtMessageList.Text = value; }
        } // end property

        /// <summary>
        /// Write-only, because the check box's state is not a source of truth here.
        /// </summary>
        public bool IchkOpenWindow_Checked
        {
            set
            {
                chkOpenWindow.Checked = value; 
            } 
        } // end property


        //==========================  Diagram Entry  =========================================


        public void btnClose_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing and then FormClosed, which save the bounds and reset the
            // shared flags.
            Close();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                if( disposing )
                {
                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                // Runs in finally so the base form is disposed even if disposing components
                // throws.
                base.Dispose( disposing );
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vMsgGeni));
            this.btnClose = new System.Windows.Forms.Button();
            this.txtMessageList = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.chkOpenWindow = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(283, 126);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtMessageList
            // 
            this.txtMessageList.Location = new System.Drawing.Point(12, 12);
            this.txtMessageList.Multiline = true;
            this.txtMessageList.Name = "txtMessageList";
            this.txtMessageList.ReadOnly = true;
            this.txtMessageList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessageList.Size = new System.Drawing.Size(360, 108);
            this.txtMessageList.TabIndex = 3;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(217, 126);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 23);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // chkOpenWindow
            // 
            this.chkOpenWindow.AutoCheck = false;
            this.chkOpenWindow.AutoSize = true;
            this.chkOpenWindow.Location = new System.Drawing.Point(12, 130);
            this.chkOpenWindow.Name = "chkOpenWindow";
            this.chkOpenWindow.Size = new System.Drawing.Size(94, 17);
            this.chkOpenWindow.TabIndex = 5;
            this.chkOpenWindow.Text = "Open Window";
            this.chkOpenWindow.UseVisualStyleBackColor = true;
            this.chkOpenWindow.Click += new System.EventHandler(this.chkOpenWindow_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(349, 126);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(23, 23);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // vMsgGeni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 161);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.chkOpenWindow);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtMessageList);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vMsgGeni";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Video Messages";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vMsgGeni_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vMsgGeni_FormClosed);
            this.Load += new System.EventHandler(this.vMsgGeni_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vMsgGeni_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vMsgGeni_KeyPress);
            this.Resize += new System.EventHandler(this.vMsgGeni_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

	}
}
