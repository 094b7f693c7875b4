/*
 * Edits the application configuration in three tabs: sensor and datalogging, calibration
 * procedure, and rotary table. All edits go to a private copy of the owning MainFrame's config,
 * and that copy is written back when the form closes. Load takes the owner, builds the working
 * copy and draws the selected tab, and each tab switch redraws the newly selected one, rebuilding
 * the two shared context menus for that tab's grid. Text box and grid handlers parse each edit
 * straight into the working copy, color the control white or red by a range or existence test, and
 * recompute the tab's status label. Import reads a whole file into a buffer config and copies over
 * only the section that belongs to the tab whose button was pressed. Both grids offer right-click
 * New, Copy, Paste and Remove through the system clipboard, each grid under its own data format.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ImuCalMainApp
{
    public partial class ConfigFrame : Form
    {
        /// <summary>
        /// Working copy that every handler edits; it is built from the owner's config in Load, and
        /// its three sections are assigned back to the owner when the form closes.
        /// </summary>
        private AppConfig.AppCfg _configAppCfg; 
        /// <summary>
        /// Receives a whole configuration loaded from an imported file; only the section for the
        /// tab that started the import is copied out of it.
        /// </summary>
        private AppConfig.AppCfg _tempAppCfg;   
        /// <summary>
        /// The owning MainFrame, taken from Owner in Load; later handlers reach the shared config
        /// and UpdateControls through it, so the form must be shown with a MainFrame as its owner.
        /// </summary>
        private MainFrame _main;                

        // Constructor.
        public ConfigFrame()
        {
            // Builds the controls and wires their handlers; the three config fields stay null
            // until the Load handler fills them.
            InitializeComponent();
        }
        
        // The form upon loading
        private void ConfigFrame_Load(object sender, EventArgs e)
        {
            // Get the owner of this form - MainFrame
            _main = (MainFrame)this.Owner;

            // Setup local config
            _configAppCfg = new AppConfig.AppCfg(_main.generalAppCfg);

            // set up buffers
            _tempAppCfg = new AppConfig.AppCfg();

            // Upon loading - refresh all tabs.
            RefreshAllTabs();
        }

        // The form upon closing - save changes back to the main frame.
        private void ConfigFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save old states and update controls.
            _main.generalAppCfg.calCfg     = _configAppCfg.calCfg;
            // Closing writes the working sections back with no prompt to discard them, so the
            // owner receives every edit made in the tabs, including values still shown in red;
            // calCfg is assigned just above and these two sections follow.
            _main.generalAppCfg.rotTabCfg  = _configAppCfg.rotTabCfg;
            _main.generalAppCfg.sensCfg    = _configAppCfg.sensCfg;
            // Lets the main frame redraw its own controls from the config it now holds.
            _main.UpdateControls();            
        }



        // BUTTON import settings (all tabs)
        private void BTimportCfg_Click(object sender, EventArgs e)
        {
            // Set per tab below to whether the working section differs, by !=, from the owner's; a
            // difference stands for unsaved edits that an import would replace.
            bool changed = false;
            // All three import buttons share this handler, and each sits directly on its tab page,
            // so the parent's name tells which section to import; for example BTimportCfg2 gives
            // "TPcalProc".
            string activeTab = ((Button)sender).Parent.Name;

            switch(activeTab)
            {
                case "TPsensAndLog":
                fileImportDialog.Title = "Import Sensor and datalogging settings from...";
                changed = (_configAppCfg.sensCfg != _main.generalAppCfg.sensCfg);
                break;

                case "TPcalProc":
                fileImportDialog.Title = "Import Calibration procedure settings from...";
                changed = (_configAppCfg.calCfg != _main.generalAppCfg.calCfg);
                break;

                // The rotary table page is named TProtTable in the designer, so this is the name
                // its import button reports.
                case "TProtTable":
                fileImportDialog.Title = "Import Rotary table settings from...";
                changed = (_configAppCfg.rotTabCfg != _main.generalAppCfg.rotTabCfg);
                break;

                default:
                // A button placed on any other parent imports nothing and shows no dialog.
                return;
            }

            // Check for unsaved edit.
            if (changed)
            {
                // Asks before overwriting; answering No ends the import with both the working copy
                // and the buffer untouched.
                DialogResult response = MessageBox.Show("Changes in current configuration will be discarded, continue?",
                    "", MessageBoxButtons.YesNo);

                if (response == DialogResult.No)
                {
                    return;
                }
            }

            // Ask information in a dialog box
            if (fileImportDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The branch follows the dialog's CheckFileExists setting, which is true by
                // default for an OpenFileDialog and is left at that default in the designer,
                // rather than a new test of the chosen path.
                if (fileImportDialog.CheckFileExists)
                {
                    // On failure LoadConfig has already shown the exception text; this second
                    // message names the file, and the import stops with the working copy
                    // unchanged.
                    if (!LoadConfig(ref _tempAppCfg, fileImportDialog.FileName))
                    {
                        MessageBox.Show("File " + fileImportDialog.FileName
                                                + " not loaded. Incompatible XML format !");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("File " + fileImportDialog.FileName
                                                + " not loaded. File does not exist !");
                }
            }
            else
            {
                // Cancelling the file dialog ends the import with nothing changed.
                return;
            }

            // Only the section belonging to the active tab is taken from the loaded file; its
            // other sections stay in the buffer and are ignored, so importing on the sensor tab
            // never touches calibration or rotary table settings.
            switch (activeTab)
            {
                case "TPsensAndLog":
                // The tab is redrawn only when the loaded section differs from the working one;
                // redrawing also reruns every field check of that tab.
                if (_configAppCfg.sensCfg != _tempAppCfg.sensCfg)
                {
                    _configAppCfg.sensCfg = _tempAppCfg.sensCfg;
                    refreshSensAndLogTab();
                }
                break;

                case "TPcalProc":
                if (_configAppCfg.calCfg != _tempAppCfg.calCfg)
                {
                    _configAppCfg.calCfg = _tempAppCfg.calCfg;
                    refreshCalProcTab();
                }
                break;

                case "TProtTable":
                if (_configAppCfg.rotTabCfg != _tempAppCfg.rotTabCfg)
                {
                    _configAppCfg.rotTabCfg = _tempAppCfg.rotTabCfg;
                    refreshRotTableTab();
                }
                break;
            }
        }

        /// <summary>
        /// Loads into a fresh AppCfg and assigns it to the caller's reference only after load
        /// returns, so on any exception the caller's config keeps its previous value and false is
        /// returned.
        /// </summary>
        private bool LoadConfig(ref AppConfig.AppCfg config, string path)
        {
            AppConfig.AppCfg temp = new AppConfig.AppCfg();
            try
            {
                temp.load(path);
                config = temp;
                return true;
            }
            catch (Exception e)
            {
                // Exception.ToString includes the type, message and stack trace, all shown in one
                // box before the caller's own message.
                MessageBox.Show(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Gets or selects the tab by page name, such as "TProtTable"; because Load draws whichever
        /// tab is selected, setting this before the form is shown decides which tab is drawn first.
        /// </summary>
        public string startUpTab
        {
            get { return TCconfig.SelectedTab.Name; }
            set { 
                try {
                    TCconfig.SelectTab(value);
                } catch {
                    // SelectTab throws for a null or unknown page name; any exception falls back
                    // to index 0, the sensor and datalogging page.
                    TCconfig.SelectTab(0);
                }}
        }

        // Rotary table tab - functions.
        private void refreshRotTableTab()
        {
            // printing config to the screen.
            TBmaxSpeed.Text   = _configAppCfg.rotTabCfg.maxspeed.ToString();
            // Writing Text raises TextChanged only when the text actually changes, so some
            // handlers run here already and store their parsed values back into the working copy.
            TBtravelSpeed.Text  = _configAppCfg.rotTabCfg.travelSpeed.ToString();
            TBmaxAccel.Text = _configAppCfg.rotTabCfg.maxaccel.ToString();
            TBmaxDecel.Text = _configAppCfg.rotTabCfg.maxdecel.ToString();
            TBmaxJerk.Text  = _configAppCfg.rotTabCfg.maxjerk.ToString();

            // Index 1 of limitPos holds the positive limits and index 0 the negative ones, for the
            // inner (IA) and outer (OA) axis alike.
            TBmaxPIA.Text  = _configAppCfg.rotTabCfg.limitPos[1].IA.ToString();
            TBmaxNIA.Text  = _configAppCfg.rotTabCfg.limitPos[0].IA.ToString();
            TBmaxPOA.Text  = _configAppCfg.rotTabCfg.limitPos[1].OA.ToString();
            TBmaxNOA.Text  = _configAppCfg.rotTabCfg.limitPos[0].OA.ToString();
            

            // absolute
            TBmaxSpeedABS.Text  = "<" + AppConfig.RotTabCfg.min.maxspeed.ToString() + ";" +         AppConfig.RotTabCfg.max.maxspeed.ToString() + ">";
            // The travel speed range shown is the same maxspeed pair as the max speed box, while
            // the travel speed handler itself tests against the current max speed.
            TBtravelSpeedABS.Text = "<" + AppConfig.RotTabCfg.min.maxspeed.ToString() + ";" +         AppConfig.RotTabCfg.max.maxspeed.ToString() + ">";
            TBmaxAccelABS.Text  = "<" + AppConfig.RotTabCfg.min.maxaccel.ToString() + ";" +         AppConfig.RotTabCfg.max.maxaccel.ToString() + ">";
            TBmaxDecelABS.Text  = "<" + AppConfig.RotTabCfg.min.maxdecel.ToString() + ";" +         AppConfig.RotTabCfg.max.maxdecel.ToString() + ">";
            TBmaxJerkABS.Text   = "<" + AppConfig.RotTabCfg.min.maxjerk.ToString() + ";" +          AppConfig.RotTabCfg.max.maxjerk.ToString() + ">";
            // Each limit box shows the span from the negative minimum to the positive maximum of
            // its axis, so the positive and negative boxes of one axis show identical text.
            TBmaxPIAABS.Text    = "<" + AppConfig.RotTabCfg.min.limitPos[0].IA.ToString() + ";" +   AppConfig.RotTabCfg.max.limitPos[1].IA.ToString() + ">";
            TBmaxNIAABS.Text    = "<" + AppConfig.RotTabCfg.min.limitPos[0].IA.ToString() + ";" +   AppConfig.RotTabCfg.max.limitPos[1].IA.ToString() + ">";
            TBmaxPOAABS.Text    = "<" + AppConfig.RotTabCfg.min.limitPos[0].OA.ToString() + ";" +   AppConfig.RotTabCfg.max.limitPos[1].OA.ToString() + ">";
            TBmaxNOAABS.Text    = "<" + AppConfig.RotTabCfg.min.limitPos[0].OA.ToString() + ";" +   AppConfig.RotTabCfg.max.limitPos[1].OA.ToString() + ">";

            // Show status
            if (_configAppCfg.rotTabCfg.isValid())
            {
                LrotTabStatus.ForeColor = System.Drawing.Color.Green;
                // Set here as well as in RotTabDisplayCheck, so the label is right even before any
                // field handler runs.
                LrotTabStatus.Text = "Status: Valid";
            }
            else
            {
                LrotTabStatus.ForeColor = System.Drawing.Color.Red;
                LrotTabStatus.Text = "Status: Invalid!";
            }

            // Force a check to see that each param is in range
            TBmaxSpeed_TextChanged(null, null);
            // These calls run every handler even where the text was unchanged and no TextChanged
            // fired, so each box gets its color and the cross checks between paired boxes run
            // against fully loaded values; the handlers ignore sender and e, so null is passed.
            TBtravelSpeed_TextChanged(null, null);
            TBmaxAccel_TextChanged(null, null);
            TBmaxDecel_TextChanged(null, null);
            TBmaxJerk_TextChanged(null, null);
            TBmaxPIA_TextChanged(null, null);
            TBmaxNIA_TextChanged(null, null);
            TBmaxPOA_TextChanged(null, null);
            TBmaxNOA_TextChanged(null, null);
        }

        // Marks the parameter box white if OK, red if not OK, 
        // and shows green sign in the page if the whole section is OK
        private void RotTabDisplayCheck(TextBox tb, bool status)
        {
            // Colors only the given box; the section label below comes from rotTabCfg.isValid over
            // the whole config, not from the colors of the boxes.
            if (status)
            {
                tb.BackColor = System.Drawing.Color.White;
            }
            else
            {
                tb.BackColor = System.Drawing.Color.Red;
            }

            // Show status
            if (_configAppCfg.rotTabCfg.isValid())
            {
                LrotTabStatus.ForeColor = System.Drawing.Color.Green;
                LrotTabStatus.Text = "Status: Valid";
            }
            else
            {
                LrotTabStatus.ForeColor = System.Drawing.Color.Red;
                LrotTabStatus.Text = "Status: Invalid!";
            }
        }

        // Parameter TextBox updated
        private void TBmaxSpeed_TextChanged(object sender, EventArgs e)
        {
            // Each rotary table handler follows one pattern: parse as Single, store into the
            // working config, mark the box red when out of range, and on a parse failure clear the
            // box and store 0.
            Single val = 0;
            bool flag = false;

            // try and convert text to float
            flag = Single.TryParse(TBmaxSpeed.Text, out val);

            if (flag)
            {
                // Stored before the range test, so an out-of-range value still reaches the config
                // and only the color and isValid flag it. Travel speed is bounded by this value,
                // so the travel speed box is re-colored too; with max speed 50 and travel speed 60
                // it turns red.
                _configAppCfg.rotTabCfg.maxspeed = val;

                // check if within range
                if (AppConfig.AppCfg.overLimit(AppConfig.RotTabCfg.min.maxspeed,
                                                   AppConfig.RotTabCfg.max.maxspeed, val))
                {
                    flag = false;
                }

                // check other control
                RotTabDisplayCheck(TBtravelSpeed,
                    !AppConfig.AppCfg.overLimit(
                    AppConfig.RotTabCfg.min.maxspeed,
                    _configAppCfg.rotTabCfg.maxspeed,
                    _configAppCfg.rotTabCfg.travelSpeed));
            }
            else
            {
                // Clearing the text raises TextChanged again; the empty string fails to parse and
                // the box is already empty, so the second pass only repeats the zero and the red
                // mark. A lone '-' or letter therefore empties this box at once.
                TBmaxSpeed.Text = String.Empty;
                _configAppCfg.rotTabCfg.maxspeed = 0;
            }

            RotTabDisplayCheck(TBmaxSpeed, flag);
        }

        private void TBtravelSpeed_TextChanged(object sender, EventArgs e)
        {
            Single val = 0;
            bool flag = false;

            // try and convert text to float
            flag = Single.TryParse(TBtravelSpeed.Text, out val);

            if (flag)
            {
                // Travel speed has the same lower bound as max speed, but its upper bound is the
                // max speed currently held in the working config; with max speed 40, a travel
                // speed of 45 turns red while 30 stays white.
                _configAppCfg.rotTabCfg.travelSpeed = val;
                // check if within range
                if (AppConfig.AppCfg.overLimit(AppConfig.RotTabCfg.min.maxspeed,
                                                   _configAppCfg.rotTabCfg.maxspeed, val))
                {
                    flag = false;
                }
            }
            else
            {
                TBtravelSpeed.Text = String.Empty;
                _configAppCfg.rotTabCfg.travelSpeed = 0;
            }

            RotTabDisplayCheck(TBtravelSpeed, flag);
        }

        private void TBmaxAccel_TextChanged(object sender, EventArgs e)
        {
            Single val = 0;
            bool flag = false;

            // try and convert text to float
            flag = Single.TryParse(TBmaxAccel.Text, out val);

            if (flag)
            {
                // Acceleration, deceleration and jerk are each checked only against their own
                // fixed min and max bounds, with no cross check to another box.
                _configAppCfg.rotTabCfg.maxaccel = val;

                // check if within range
                if (AppConfig.AppCfg.overLimit(AppConfig.RotTabCfg.min.maxaccel,
                                                   AppConfig.RotTabCfg.max.maxaccel, val))
                {
                    flag = false;
                }
            }
            else
            {
                TBmaxAccel.Text = String.Empty;
                _configAppCfg.rotTabCfg.maxaccel = 0;
            }

            RotTabDisplayCheck(TBmaxAccel, flag);
        }

        private void TBmaxDecel_TextChanged(object sender, EventArgs e)
        {
            Single val = 0;
            bool flag = false;

            // try and convert text to float
            flag = Single.TryParse(TBmaxDecel.Text, out val);

            if (flag)
            {
                // Deceleration follows the acceleration rule against its own maxdecel bounds.
                _configAppCfg.rotTabCfg.maxdecel = val;

                // check if within range
                if (AppConfig.AppCfg.overLimit(AppConfig.RotTabCfg.min.maxdecel,
                                                   AppConfig.RotTabCfg.max.maxdecel, val))
                {
                    flag = false;
                }
            }
            else
            {
                TBmaxDecel.Text = String.Empty;
                _configAppCfg.rotTabCfg.maxdecel = 0;
            }

            RotTabDisplayCheck(TBmaxDecel, flag);
        }

        private void TBmaxJerk_TextChanged(object sender, EventArgs e)
        {
            Single val = 0;
            bool flag = false;

            // try and convert text to float
            flag = Single.TryParse(TBmaxJerk.Text, out val);

            if (flag)
            {
                // Jerk follows the same rule against the maxjerk bounds.
                _configAppCfg.rotTabCfg.maxjerk = val;

                // check if within range
                if (AppConfig.AppCfg.overLimit(AppConfig.RotTabCfg.min.maxjerk,
                                                   AppConfig.RotTabCfg.max.maxjerk, val))
                {
                    flag = false;
                }
            }
            else
            {
                TBmaxJerk.Text = String.Empty;
                _configAppCfg.rotTabCfg.maxjerk = 0;
            }

            RotTabDisplayCheck(TBmaxJerk, flag);
        }

        private void TBmaxPIA_TextChanged(object sender, EventArgs e)
        {
            Single val = 0;
            bool flag = false;

            // try and convert text to float
            flag = Single.TryParse(TBmaxPIA.Text, out val);

            if (flag)
            {
                // Positive inner limit: its lower bound is the current negative inner limit plus
                // 90, and its upper bound is the fixed maximum. With a negative limit of -100, any
                // positive limit under -10 turns red, so the two limits must stay at least 90
                // apart.
                _configAppCfg.rotTabCfg.limitPos[1].IA = val;

                // check if within range
                if (AppConfig.AppCfg.overLimit(_configAppCfg.rotTabCfg.limitPos[0].IA + 90,
                                                   AppConfig.RotTabCfg.max.limitPos[1].IA, val))
                {
                    flag = false;
                }

                // check other control
                RotTabDisplayCheck(TBmaxNIA,
                    !AppConfig.AppCfg.overLimit(AppConfig.RotTabCfg.min.limitPos[0].IA,
                        _configAppCfg.rotTabCfg.limitPos[1].IA - 90,
                        _configAppCfg.rotTabCfg.limitPos[0].IA));
            }
            else
            {
                // A lone minus sign fails to parse but is left in the box, so a negative number
                // can be typed one key at a time; the stored limit keeps its previous value until
                // the text parses.
                if (TBmaxPIA.Text != "-")
                {
                    TBmaxPIA.Text = String.Empty;
                    _configAppCfg.rotTabCfg.limitPos[1].IA = 0;
                }
            }

            RotTabDisplayCheck(TBmaxPIA, flag);
        }

        private void TBmaxNIA_TextChanged(object sender, EventArgs e)
        {
            Single val = 0;
            bool flag = false;

            // try and convert text to float
            flag = Single.TryParse(TBmaxNIA.Text, out val);

            if (flag)
            {
                // Negative inner limit: bounded below by the fixed minimum and above by the
                // positive limit minus 90, so with a positive limit of 180 the negative limit may
                // go up to 90. Each limit handler re-colors its partner box, since a change on one
                // side moves the other side's bound.
                _configAppCfg.rotTabCfg.limitPos[0].IA = val;

                // check if within range
                if (AppConfig.AppCfg.overLimit(AppConfig.RotTabCfg.min.limitPos[0].IA,
                                                   _configAppCfg.rotTabCfg.limitPos[1].IA - 90, val))
                {
                    flag = false;
                }

                // check other control
                RotTabDisplayCheck(TBmaxPIA,
                    !AppConfig.AppCfg.overLimit(_configAppCfg.rotTabCfg.limitPos[0].IA + 90,
                    AppConfig.RotTabCfg.max.limitPos[1].IA,
                    _configAppCfg.rotTabCfg.limitPos[1].IA));
            }
            else
            {
                if (TBmaxNIA.Text != "-")
                {
                    TBmaxNIA.Text = String.Empty;
                    _configAppCfg.rotTabCfg.limitPos[0].IA = 0;
                }
            }

            RotTabDisplayCheck(TBmaxNIA, flag);
        }

        private void TBmaxPOA_TextChanged(object sender, EventArgs e)
        {
            Single val = 0;
            bool flag = false;

            // try and convert text to float
            flag = Single.TryParse(TBmaxPOA.Text, out val);

            if (flag)
            {
                // The outer axis repeats the inner-axis rule on the OA members: the positive limit
                // is at least the negative limit plus 90, and the negative limit at most the
                // positive limit minus 90.
                _configAppCfg.rotTabCfg.limitPos[1].OA = val;

                // check if within range
                if (AppConfig.AppCfg.overLimit(_configAppCfg.rotTabCfg.limitPos[0].OA + 90,
                                                   AppConfig.RotTabCfg.max.limitPos[1].OA, val))
                {
                    flag = false;
                }

                // check other control
                RotTabDisplayCheck(TBmaxNOA,
                    !AppConfig.AppCfg.overLimit(AppConfig.RotTabCfg.min.limitPos[0].OA,
                        _configAppCfg.rotTabCfg.limitPos[1].OA - 90,
                        _configAppCfg.rotTabCfg.limitPos[0].OA));
            }
            else
            {
                if (TBmaxPOA.Text != "-")
                {
                    TBmaxPOA.Text = String.Empty;
                    _configAppCfg.rotTabCfg.limitPos[1].OA = 0;
                }
            }

            RotTabDisplayCheck(TBmaxPOA, flag);
        }

        private void TBmaxNOA_TextChanged(object sender, EventArgs e)
        {
            Single val = 0;
            bool flag = false;

            // try and convert text to float
            flag = Single.TryParse(TBmaxNOA.Text, out val);

            if (flag)
            {
                // With a positive outer limit of 200, a negative outer limit of 120 passes and 130
                // turns red.
                _configAppCfg.rotTabCfg.limitPos[0].OA = val;

                // check if within range
                if (AppConfig.AppCfg.overLimit(AppConfig.RotTabCfg.min.limitPos[0].OA,
                                                   _configAppCfg.rotTabCfg.limitPos[1].OA - 90, val))
                {
                    flag = false;
                }

                // check other control
                RotTabDisplayCheck(TBmaxPOA,
                    !AppConfig.AppCfg.overLimit(_configAppCfg.rotTabCfg.limitPos[0].OA + 90,
                    AppConfig.RotTabCfg.max.limitPos[1].OA,
                    _configAppCfg.rotTabCfg.limitPos[1].OA));
            }
            else
            {
                // The same lone-minus exemption as the other limit boxes, so "-" can start a
                // negative outer limit.
                if (TBmaxNOA.Text != "-")
                {
                    TBmaxNOA.Text = String.Empty;
                    _configAppCfg.rotTabCfg.limitPos[0].OA = 0;
                }
            }

            RotTabDisplayCheck(TBmaxNOA, flag);
        }

        //Sensor and datalogging tab.
        private void refreshSensAndLogTab()
        {
            // general instantiatioins.
            DGVsensAndLog.AllowDrop = true;
            // Lets users add rows through the grid's trailing new-row line and delete rows with
            // the Delete key; these settings are reapplied on every refresh of the tab.
            DGVsensAndLog.AllowUserToAddRows = true;
            DGVsensAndLog.AllowUserToDeleteRows = true;
            DGVsensAndLog.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;

            // Context (right button click) menu.
            DatagridMenu = new ContextMenu();
            // Item order matters: the row header handler enables items by index, 0 New, 1 Copy, 2
            // Paste and 3 Remove. DatagridMenu and DatagridMenuEmpty are shared with the
            // calibration tab, which replaces them with its own handlers, so they belong to
            // whichever tab was refreshed last.
            DatagridMenu.MenuItems.Add("New", new System.EventHandler(ContextMenuNewClick));
            DatagridMenu.MenuItems.Add("Copy", new System.EventHandler(ContextMenuCopyClick));
            DatagridMenu.MenuItems.Add("Paste", new System.EventHandler(ContextMenuPasteClick));
            DatagridMenu.MenuItems.Add("Remove", new System.EventHandler(ContextMenuRemoveClick));

            // Context menu for empty datagrid.
            DatagridMenuEmpty = new ContextMenu();
            // Shown only while the list is empty; index 0 is New and index 1 is Paste.
            DatagridMenuEmpty.MenuItems.Add("New", new System.EventHandler(ContextMenuNewEmptyClick));
            DatagridMenuEmpty.MenuItems.Add("Paste", new System.EventHandler(ContextMenuPasteEmptyClick));

            // General settings.
            TBDLrootDir.Text = _configAppCfg.sensCfg.logPathRoot;
            // Setting these texts raises their TextChanged handlers, which write the values back
            // into sensCfg and color the boxes.
            TBdataRate.Text = _configAppCfg.sensCfg.dataRate.ToString();
            TBdataID.Text = _configAppCfg.sensCfg.moduleID;
            TBmodName.Text = _configAppCfg.sensCfg.moduleName;

            // Create data grid, if datasource is empty - create placeholder to avoid null reference.
            if (_configAppCfg.sensCfg.spec.Count == 0)
            {
                // The grid is bound once while the list holds one temporary item; the item is then
                // removed, leaving the list empty again before RebindDataSource binds it for real.
                _configAppCfg.sensCfg.spec.Add(new AppConfig.SensProtocol());
                DGVsensAndLog.DataSource = _configAppCfg.sensCfg.spec;
                _configAppCfg.sensCfg.spec.RemoveAt(0);
            }

            // Create datagrid from datasource.
            RebindDataSource();
        }

        // right click -> open context menu. 
        private void DGVsensAndLog_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reacts only to a right click on a row header; left clicks keep the grid's own row
            // selection.
            if (e.Button == MouseButtons.Right)
            {
                // Select the clicked cell when there is no selection.
                if (!DGVsensAndLog.Rows[e.RowIndex].Selected)
                {
                    // GetRowCount with None counts every row, so every row is deselected; with
                    // nothing selected, Copy and Remove are disabled because both act on the
                    // selection.
                    for (int i = 0; i < DGVsensAndLog.Rows.GetRowCount(DataGridViewElementStates.None); i++)
                    {
                        DGVsensAndLog.Rows[i].Selected = false;        // Ensure no other selections
                    }
                    DatagridMenu.MenuItems[0].Enabled = true;
                    DatagridMenu.MenuItems[1].Enabled = false;
                    DatagridMenu.MenuItems[2].Enabled = true;
                    DatagridMenu.MenuItems[3].Enabled = false;
                }

                // Normal situation.
                else
                {
                    DatagridMenu.MenuItems[0].Enabled = true;
                    DatagridMenu.MenuItems[1].Enabled = true;
                    DatagridMenu.MenuItems[2].Enabled = true;
                    DatagridMenu.MenuItems[3].Enabled = true;
                }

                // Context menu - paste is enabled if cliboard contains approved data
                if (Clipboard.ContainsData("data"))
                {
                    // The clipboard test runs after both branches and so overrides their choice
                    // for Paste: it is enabled only when a list stored under the "data" format is
                    // present.
                    DatagridMenu.MenuItems[2].Enabled = true;
                }
                else
                {
                    DatagridMenu.MenuItems[2].Enabled = false;
                }

                // Remember clicked row.
                row = e.RowIndex;

                // Show context menu
                DatagridMenu.Show(DGVsensAndLog, DGVsensAndLog.PointToClient(Cursor.Position));
            }
        }

        // Conect DGV to a datasource.
        private void RebindDataSource()
        {
            // Unbind data source
            DGVsensAndLog.DataSource = null;
            // Get the collumns
            DatagridFeedUp();

            // Bind data source & refresh.
            DGVsensAndLog.DataSource = _configAppCfg.sensCfg.spec;

            // Jump to originaly selected row.
            if (DGVsensAndLog.Rows.Count > 0 && DGVsensAndLog.CurrentCell != null)
            {
                // row is the index last right-clicked; when rows were removed and it now lies past
                // the end, the current cell moves to the last row instead. With row 5 and three
                // rows left, the cell goes to index 2.
                if (DGVsensAndLog.Rows.Count > row)
                {
                    DGVsensAndLog.CurrentCell = DGVsensAndLog.Rows[row].Cells[0];
                }
                else
                {
                    DGVsensAndLog.CurrentCell = DGVsensAndLog.Rows[DGVsensAndLog.Rows.Count-1].Cells[0];
                }
            }

            // Row numbers and ident.
            foreach (DataGridViewRow r in DGVsensAndLog.Rows)
            {
                // Header numbers are 1-based and rewritten after each rebind, so inserts and
                // removals renumber every row; index 0 shows "1".
                r.HeaderCell.Value = string.Format("{0}", r.Index + 1);
            }

            // The list type picks the sensor overload of checkAll, which colors duplicate and
            // incomplete rows and updates the status label.
            checkAll(DGVsensAndLog, _configAppCfg.sensCfg.spec);

        }

        // Check if row is empty - open context menu.
        private void DGVsensAndLog_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The empty-grid menu appears only while the list has no entries; once entries
                // exist, the row header handler supplies the menu instead, with Paste following
                // the clipboard in the same way.
                if (_configAppCfg.sensCfg.spec.Count == 0)
                {
                    if (Clipboard.ContainsData("data"))
                    {
                        DatagridMenuEmpty.MenuItems[1].Enabled = true;
                    }
                    else
                    {
                        DatagridMenuEmpty.MenuItems[1].Enabled = false;
                    }

                    DatagridMenuEmpty.Show(DGVsensAndLog, DGVsensAndLog.PointToClient(Cursor.Position));
                }
            }
        }

        // Chek after each row editted.
        void DGVsensAndLog_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Every row is re-colored after an edit, because a changed name can create or clear a
            // duplicate in another row.
            checkAll(DGVsensAndLog, _configAppCfg.sensCfg.spec);        
        }

        // Color rows bases on fault or not (dupllicates, incomplete params).
        private void checkAll(DataGridView datagrid, List<AppConfig.SensProtocol> data)
        {
            // Walks the data list, not the grid rows, so the grid's trailing new-row line is never
            // styled.
            for(int i = 0; i < data.Count; i++)
            {
                // AxisExists gives a count for the entry; a count above one means another row
                // matches it, and every matching row turns red: the two name cells by background
                // and the axis type cell by its text color.
                bool duplicate = _configAppCfg.sensCfg.AxisExists(data[i]) > 1;
                if (duplicate)
                {                   
                    datagrid.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Red;
                    datagrid.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                    datagrid.Rows[i].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    datagrid.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    datagrid.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.White;
                    datagrid.Rows[i].Cells[2].Style.ForeColor = System.Drawing.Color.Black;

                }
                // Rows with no sensor name or no axis name get a red cell; a duplicate stays red.
                if(data[i].SensorName == null)
                {
                    datagrid.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Red;
                }
                else if (!duplicate)
                {
                    datagrid.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.White;
                }
                if(data[i].AxisName == null)
                {
                    datagrid.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                }
                else if (!duplicate)
                {
                    datagrid.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.White;
                }
            }

            // The label follows sensCfg.isValid rather than the cell colors set above.
            SensTabConfigCheck();
        }

        // Prepare collumns
        private void DatagridFeedUp()
        {
            // Create columns
            DataGridViewTextBoxColumn sensorNameColumn = new DataGridViewTextBoxColumn();
            // Each column is tied to a SensProtocol property by its DataPropertyName, so renaming
            // a property needs the matching name here.
            sensorNameColumn.DataPropertyName = "SensorName";
            sensorNameColumn.HeaderText = "Sensor Name";

            DataGridViewTextBoxColumn axisNameColumn = new DataGridViewTextBoxColumn();
            axisNameColumn.DataPropertyName = "AxisName";
            axisNameColumn.HeaderText = "Axis Name";

            DataGridViewTextBoxColumn logFilePathColumn = new DataGridViewTextBoxColumn();
            logFilePathColumn.DataPropertyName = "LogFilePath";
            logFilePathColumn.HeaderText = "Log file path";

            DataGridViewCheckBoxColumn showColumn = new DataGridViewCheckBoxColumn();
            showColumn.DataPropertyName = "Show";
            showColumn.HeaderText = "Show";

            DataGridViewComboBoxColumn axisTypeColumn = new DataGridViewComboBoxColumn();
            // The combo lists every value of the sensType enum, and the chosen value is bound to
            // SensType.
            axisTypeColumn.DataSource = Enum.GetValues(typeof(AppConfig.sensType));
            axisTypeColumn.DataPropertyName = "SensType";
            axisTypeColumn.HeaderText = "Axis Type";


            // The cell indices used in checkAll depend on this order: 0 is the sensor name, 1 the
            // axis name, 2 the axis type, then Show and the log file path. The columns of an
            // earlier binding go first, so each rebind leaves one set.
            DGVsensAndLog.Columns.Clear();
            DGVsensAndLog.Columns.AddRange(new DataGridViewColumn[] {sensorNameColumn,axisNameColumn,axisTypeColumn,showColumn,logFilePathColumn});            
        }

        // context menus click functions.
        private void ContextMenuNewClick(Object sender, EventArgs e)
        {
            // insert row
            AppConfig.SensProtocol item = new AppConfig.SensProtocol();
            // Inserts an empty entry at the last right-clicked row, pushing that row down; a click
            // on the new-row line gives row equal to the list count, which List.Insert accepts as
            // an append.
            _configAppCfg.sensCfg.spec.Insert(row, item);

            // refresh datagrid
            RebindDataSource();
        }

        /// <summary>
        /// Stores the selected entries on the system clipboard under the "data" format, which only
        /// this grid's Paste and menu checks read.
        /// </summary>
        private void ContextMenuCopyClick(Object sender, EventArgs e)
        {        
            // Make a copy 
            List<AppConfig.SensProtocol> ListToSave = new List<AppConfig.SensProtocol>();

            // clear system clipboard.
            Clipboard.Clear();

            // Go throug entire selection and store this in buffer, in row order.
            foreach (DataGridViewRow item in DGVsensAndLog.Rows)
            {
                if (item.Selected)
                {
                    // Grid row index and list index agree because the grid is bound straight to
                    // this list.
                    ListToSave.Add(_configAppCfg.sensCfg.spec[item.Index]);
                }
            }            
 
            // Save to the clipboard
            if(ListToSave != null)Clipboard.SetData("data", ListToSave);
        }

        /// <summary>
        /// Inserts the clipboard list at the remembered row and then empties the clipboard, so each
        /// copy can be pasted only once.
        /// </summary>
        private void ContextMenuPasteClick(Object sender, EventArgs e)
        {
            // Make a copy
            List<AppConfig.SensProtocol> ListToSave = null;

            // Retrieve and delete on demand
            if (Clipboard.ContainsData("data"))
            {
                // The cast expects the "data" format to hold a List of SensProtocol, which is what
                // the sensor Copy writes.
                ListToSave = (List<AppConfig.SensProtocol>)Clipboard.GetData("data");
                Clipboard.Clear();  // Only Paste once                
                // Insert on desired position
                int at = row;
                foreach (AppConfig.SensProtocol item in ListToSave)
                {
                    // Each item goes after the one before it, so the pasted block keeps its order.
                    // For example, copying A,B and pasting at row 2 gives A at 2 and B at 3.
                    _configAppCfg.sensCfg.spec.Insert(at++, item);
                }
            }

            // Unselect everything (might cause trouble when deselcting by mouse button not intended)
            for (int i = 0; i < DGVsensAndLog.Rows.GetRowCount(DataGridViewElementStates.None); i++)
            {
                // Clears the selection so a following Copy or Remove acts only on rows the user
                // selects anew.
                DGVsensAndLog.Rows[i].Selected = false;        // Ensure no other selections
            }

            // refresh datagrid
            RebindDataSource();
        }

        /// <summary>
        /// Removes the entry of every selected row and rebinds; row keeps its old value, and
        /// RebindDataSource moves the current cell to the last row if that value now lies past the
        /// end.
        /// </summary>
        private void ContextMenuRemoveClick(Object sender, EventArgs e)
        {          
            // deleted all selected
            for (int i = _configAppCfg.sensCfg.spec.Count - 1; i >= 0; i--)
            {
                // Each selected row's index is used to remove the matching list entry, from the
                // last up, so the entries not yet removed keep their indices.
                if (DGVsensAndLog.Rows[i].Selected)
                    _configAppCfg.sensCfg.spec.RemoveAt(i);
            }

            // refresh datagrid.
            RebindDataSource();
        }

        /// <summary>
        /// Reached only from the empty-grid menu, so the new entry becomes the only one in the
        /// list.
        /// </summary>
        private void ContextMenuNewEmptyClick(Object sender, EventArgs e)
        {
            _configAppCfg.sensCfg.spec.Add(new AppConfig.SensProtocol());
            RebindDataSource();
        }

        private void ContextMenuPasteEmptyClick(Object sender, EventArgs e)
        {
            row = 0;    // zero out option, make sure it inserts at the begining.
            // The shared paste handler inserts at row, which is now 0, and then rebinds.
            ContextMenuPasteClick(sender, e);
        }

        // Marks the parameter box white if OK, red if not OK, 
        // and shows green sign in the page if the whole section is OK
        private void SensTabDisplayCheck(TextBox tb, bool status)
        {
            // As in the rotary table version, the box color comes from the caller's test while the
            // status label comes from sensCfg.isValid.
            if (status)
            {
                tb.BackColor = System.Drawing.Color.White;
            }
            else
            {
                tb.BackColor = System.Drawing.Color.Red;
            }

            SensTabConfigCheck();
        }

        // Displays the current state of completeness for the sensors tab.
        private void SensTabConfigCheck()
        {
            if (_configAppCfg.sensCfg.isValid())
            {
                LsensTabStatus.ForeColor = System.Drawing.Color.Green;
                LsensTabStatus.Text = "Status: Valid";
            }
            else
            {
                LsensTabStatus.ForeColor = System.Drawing.Color.Red;
                LsensTabStatus.Text = "Status: Invalid!";
            }
        }

        // some button click functions
        private void BTbrowseDLroot_Click(object sender, EventArgs e)
        {
            // The folder browser opens rooted at the Desktop, as set in the designer.
            DialogResult result = DLrootBrowserDialog.ShowDialog();

            // When everything is ok then prepare config.
            if (result == DialogResult.OK)
            {
                _configAppCfg.sensCfg.logPathRoot = DLrootBrowserDialog.SelectedPath;
                // Setting the text also raises TBDLrootDir_TextChanged, which stores the path
                // again and re-tests it with Directory.Exists.
                TBDLrootDir.Text = DLrootBrowserDialog.SelectedPath;
                SensTabDisplayCheck(TBDLrootDir, true);
            }
        }

        private void TBDLrootDir_TextChanged(object sender, EventArgs e)
        {
            // Stored even when the folder does not exist; only the box color and the status label
            // reflect the check.
            _configAppCfg.sensCfg.logPathRoot = TBDLrootDir.Text;
            SensTabDisplayCheck(TBDLrootDir, Directory.Exists(_configAppCfg.sensCfg.logPathRoot));
        }

        private void TBdataID_TextChanged(object sender, EventArgs e)
        {
            // Stored trimmed, so text of only spaces counts as empty and turns the box red.
            _configAppCfg.sensCfg.moduleID = TBdataID.Text.Trim();
            SensTabDisplayCheck(TBdataID, (_configAppCfg.sensCfg.moduleID != String.Empty));
        }

        private void TBmodName_TextChanged(object sender, EventArgs e)
        {
            // The module name follows the same trim-and-non-empty rule as the data frame ID.
            _configAppCfg.sensCfg.moduleName = TBmodName.Text.Trim();
            SensTabDisplayCheck(TBmodName, (_configAppCfg.sensCfg.moduleName != String.Empty));
        }

        private void TBdataRate_TextChanged(object sender, EventArgs e)
        {
            Single val = 0;
            bool flag = false;

            // try and convert text to float
            flag = Single.TryParse(TBdataRate.Text, out val);

            if (flag)
            {
                // Stored before the sign check, so a rate of 0 or below still reaches sensCfg and
                // is shown red.
                _configAppCfg.sensCfg.dataRate = val;

                // check if within range: a rate must be positive, as SensCfg.isValid wants it.
                if (val <= 0)
                {
                    flag = false;
                }
            }
            else
            {
                // A failed parse clears the text, which re-enters this handler with an empty
                // string; the stored rate keeps its last parsed value.
                TBdataRate.Text = String.Empty;
            }

            SensTabDisplayCheck(TBdataRate, flag);
        }

        // Callibrarion procedure tab functions.
        private void refreshCalProcTab()
        {

            // Configure the button
            CHBcalUt.Checked = _configAppCfg.calCfg.runExe;
            // Setting Checked raises CHBcalUt_CheckedChanged only when the value changes; the
            // utility box and its Browse button start disabled in the designer and are enabled
            // through that handler.
            TBCalData.Text = _configAppCfg.calCfg.logPath;
            TBCalUt.Text = _configAppCfg.calCfg.calExePath;

            // Called directly so both path boxes get their color and the status refreshes even
            // when the text set above was unchanged.
            TBCalUt_TextChanged(null, null);
            TBCalData_TextChanged(null, null);

            // general instantiatioins.
            DGVcalProc.AllowDrop = true;
            DGVcalProc.AllowUserToAddRows = true;
            DGVcalProc.AllowUserToDeleteRows = true;
            DGVcalProc.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;

            // Context (right button click) menu.
            DatagridMenu = new ContextMenu();
            // Replaces the sensor tab's menus in the shared fields with calibration handlers; the
            // item order 0 New, 1 Copy, 2 Paste, 3 Remove is kept, so the row header code
            // addresses them alike.
            DatagridMenu.MenuItems.Add("New", new System.EventHandler(this.cContextMenuNewClick));
            DatagridMenu.MenuItems.Add("Copy", new System.EventHandler(this.cContextMenuCopyClick));
            DatagridMenu.MenuItems.Add("Paste", new System.EventHandler(this.cContextMenuPasteClick));
            DatagridMenu.MenuItems.Add("Remove", new System.EventHandler(this.cContextMenuRemoveClick));

            // Context menu for empty datagrid.
            DatagridMenuEmpty = new ContextMenu();
            DatagridMenuEmpty.MenuItems.Add("New", new System.EventHandler(this.cContextMenuNewEmptyClick));
            DatagridMenuEmpty.MenuItems.Add("Paste", new System.EventHandler(this.cContextMenuPasteEmptyClick));

            // Create data grid, if datasource is empty - create placeholder to avoid null reference.
            if (_configAppCfg.calCfg.procedure.Count == 0)
            {
                // Same one-item bind as the sensor tab, leaving the procedure list empty before
                // RebindCalDataSource binds it.
                _configAppCfg.calCfg.procedure.Add(new AppConfig.CalStep());
                DGVcalProc.DataSource = _configAppCfg.calCfg.procedure;
                _configAppCfg.calCfg.procedure.RemoveAt(0);
            }

            // Create datagrid from datasource.
            RebindCalDataSource();
        }

        // right click -> open context menu. 
        private void DGVcalProc_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Ignored while a cell is in edit mode, so a right click during typing does not open
            // the menu over the editor.
            if (e.Button == MouseButtons.Right && !DGVcalProc.IsCurrentCellInEditMode)
            {
                // Select the clicked cell when there is no selection.
                if (!DGVcalProc.Rows[e.RowIndex].Selected)
                {
                    for (int i = 0; i < DGVcalProc.Rows.GetRowCount(DataGridViewElementStates.None); i++)
                    {
                        DGVcalProc.Rows[i].Selected = false;        // Ensure no other selections
                    }
                    DatagridMenu.MenuItems[0].Enabled = true;
                    DatagridMenu.MenuItems[1].Enabled = false;
                    DatagridMenu.MenuItems[2].Enabled = true;
                    DatagridMenu.MenuItems[3].Enabled = false;
                }

                // Normal situation.
                else
                {
                    DatagridMenu.MenuItems[0].Enabled = true;
                    DatagridMenu.MenuItems[1].Enabled = true;
                    DatagridMenu.MenuItems[2].Enabled = true;
                    DatagridMenu.MenuItems[3].Enabled = true;
                }

                // Context menu - paste is enabled if cliboard contains approved data
                if (Clipboard.ContainsData("cdata"))
                {
                    // Procedure steps use the "cdata" format, separate from the sensor grid's
                    // "data", so rows copied in one grid never enable Paste in the other.
                    DatagridMenu.MenuItems[2].Enabled = true;
                }
                else
                {
                    DatagridMenu.MenuItems[2].Enabled = false;
                }

                // Remember clicked row.
                row = e.RowIndex;

                // Show context menu
                DatagridMenu.Show(DGVcalProc, DGVcalProc.PointToClient(Cursor.Position));
            }
        }

        // Conect DGV to a datasource.
        private void RebindCalDataSource()
        {
            // Unbind data source
            DGVcalProc.DataSource = null;
            // Get the collumns
            cDatagridFeedUp();

            // Bind data source & refresh.
            DGVcalProc.DataSource = _configAppCfg.calCfg.procedure;

            // Jump to originaly selected row.
            if (DGVcalProc.Rows.Count > 0 && DGVcalProc.CurrentCell != null)
            {
                // Same current-cell restore as the sensor grid, falling back to the last row when
                // row lies past the end.
                if (DGVcalProc.Rows.Count > row)
                {
                    DGVcalProc.CurrentCell = DGVcalProc.Rows[row].Cells[0];
                }
                else
                {
                    DGVcalProc.CurrentCell = DGVcalProc.Rows[DGVcalProc.Rows.Count - 1].Cells[0];
                }
            }

            // Row numbers and ident.
            foreach (DataGridViewRow r in DGVcalProc.Rows)
            {
                r.HeaderCell.Value = string.Format("{0}", r.Index + 1);
            }

            // With a List of CalStep the calibration overload of checkAll runs, which calls
            // checkRow for each grid row.
            checkAll(DGVcalProc, _configAppCfg.calCfg.procedure);
        }

        // Callibrarion procedure - data grid views.
        void DGVcalProc_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A change to any cell re-runs that row's rules, so picking a new command at once
            // changes which columns are editable and grayed.
            checkRow(e.RowIndex);
        }

        // Check if row is empty - open context menu.
        private void DGVcalProc_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (_configAppCfg.calCfg.procedure.Count == 0)
                {
                    if (Clipboard.ContainsData("cdata"))
                    {
                        DatagridMenuEmpty.MenuItems[1].Enabled = true;
                    }
                    else
                    {
                        DatagridMenuEmpty.MenuItems[1].Enabled = false;
                    }

                    DatagridMenuEmpty.Show(DGVcalProc, DGVcalProc.PointToClient(Cursor.Position));
                }
            }
        }

        // Chek after each row editted.
        void DGVcalProc_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Rechecks every row after an edit ends, in addition to the per-row check on each
            // value change.
            checkAll(DGVcalProc, _configAppCfg.calCfg.procedure);
        }

        // On editting a cell - check data input.
        void DGVcalProc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Columns 0 and 8 skip the numeric key filter. Every other column gets it. The grid
            // reuses its editing control, so the filter is taken off first and is never added twice.
            (e.Control).KeyPress -= new KeyPressEventHandler(DGVcalProc_KeyPress);
            if(DGVcalProc.CurrentCell.ColumnIndex != 0 && DGVcalProc.CurrentCell.ColumnIndex != 8)
            {
                (e.Control).KeyPress += new KeyPressEventHandler(DGVcalProc_KeyPress);
            } 
        }

        // Input a valid value.
        void DGVcalProc_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Repeats the column test of the attaching handler, so command and note cells accept
            // any key.
            if(DGVcalProc.CurrentCell.ColumnIndex != 0 && DGVcalProc.CurrentCell.ColumnIndex != 8)
            {
                // At the caret's first position a sign is allowed along with digits, '.' and
                // control keys such as Backspace; anywhere else only digits, '.' and control keys
                // pass. Typing "-2.5" works, while a '-' typed after "2" is swallowed.
                if (((TextBox)(sender)).SelectionStart == 0)
                {
                    if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != '-') && (e.KeyChar != '+'))
                    {
                        // Handled set to true discards the key before it reaches the text box.
                        e.Handled = true;
                    }
                }
                else
                {
                    if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.'))
                    {
                        e.Handled = true;
                    }
                }
            }        
        }

        // Force data type - not to have errors and force user to click again.
        void DGVcalProc_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {            
            // Handling DataError stops the grid's default error dialog; clearing the cell makes
            // the user enter the value again instead of keeping text that could not be converted.
            DGVcalProc.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;                
        }

        // On each row, change to appropriate permissions when a command is selected
        private void checkRow(int row_index)
        {
            // Each command picks which columns stay editable, black on white, and which are locked
            // and grayed with both text and background LightGray so locked values don't show; then
            // it marks invalid inputs red. Command (0) and note (8) stay editable for every
            // handled command, a command matching no case leaves the row's styles as they were,
            // and the status label is refreshed after the switch in every case.
            switch (_configAppCfg.calCfg.procedure[row_index].command)
            {
                case AppConfig.CalCmd.HOME:
                    // HOME keeps only the command and note columns editable.
                    for (int j = 0; j < DGVcalProc.Columns.Count; j++)
                    {
                        if (j == 0 || j == 8)
                        {
                            DGVcalProc.Rows[row_index].Cells[j].Style.ForeColor = System.Drawing.Color.Black;
                            DGVcalProc.Rows[row_index].Cells[j].Style.BackColor = System.Drawing.Color.White;
                            DGVcalProc.Rows[row_index].Cells[j].ReadOnly = false;
                        }
                        else
                        {
                            DGVcalProc.Rows[row_index].Cells[j].Style.ForeColor = System.Drawing.Color.LightGray;
                            DGVcalProc.Rows[row_index].Cells[j].Style.BackColor = System.Drawing.Color.LightGray;
                            DGVcalProc.Rows[row_index].Cells[j].ReadOnly = true;
                        }
                    }
                    // HOME, MOVE, WAIT and REMOVE_OFFSET each write their own fixed negative row
                    // number into the step: -1, -2, -3 and -4 respectively.
                    _configAppCfg.calCfg.procedure[row_index].calFileLineNo = -1;
                    break;

                case AppConfig.CalCmd.MOVE:
                    // MOVE adds the two position columns, 1 and 2.
                    for (int j = 0; j < DGVcalProc.Columns.Count; j++)
                    {
                        if (j == 0 || j == 8 || j == 1 || j == 2)
                        {
                            DGVcalProc.Rows[row_index].Cells[j].Style.ForeColor = System.Drawing.Color.Black;
                            DGVcalProc.Rows[row_index].Cells[j].Style.BackColor = System.Drawing.Color.White;
                            DGVcalProc.Rows[row_index].Cells[j].ReadOnly = false;
                        }
                        else
                        {
                            DGVcalProc.Rows[row_index].Cells[j].Style.ForeColor = System.Drawing.Color.LightGray;
                            DGVcalProc.Rows[row_index].Cells[j].Style.BackColor = System.Drawing.Color.LightGray;
                            DGVcalProc.Rows[row_index].Cells[j].ReadOnly = true;
                        }
                    }
                    _configAppCfg.calCfg.procedure[row_index].calFileLineNo = -2;

                    // Position can't be 0.
                    if (_configAppCfg.rotTabCfg.posInRange(_configAppCfg.calCfg.procedure[row_index].possition).IA <= 0)
                    {
                        // A posInRange result of zero or below on an axis marks that axis's
                        // position cell red, IA in column 1 and OA in column 2.
                        DGVcalProc.Rows[row_index].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                    }
                    if (_configAppCfg.rotTabCfg.posInRange(_configAppCfg.calCfg.procedure[row_index].possition).OA <= 0)
                    {
                        DGVcalProc.Rows[row_index].Cells[2].Style.BackColor = System.Drawing.Color.Red;
                    }

                    break;


                case AppConfig.CalCmd.REMOVE_OFFSET:
                    // REMOVE_OFFSET and WAIT share one layout that adds only time, column 7; they
                    // differ in the row number written and in nothing else.
                    for (int j = 0; j < DGVcalProc.Columns.Count; j++)
                    {
                        if (j == 0 || j == 8 || j == 7)
                        {
                            DGVcalProc.Rows[row_index].Cells[j].Style.ForeColor = System.Drawing.Color.Black;
                            DGVcalProc.Rows[row_index].Cells[j].Style.BackColor = System.Drawing.Color.White;
                            DGVcalProc.Rows[row_index].Cells[j].ReadOnly = false;
                        }
                        else
                        {
                            DGVcalProc.Rows[row_index].Cells[j].Style.ForeColor = System.Drawing.Color.LightGray;
                            DGVcalProc.Rows[row_index].Cells[j].Style.BackColor = System.Drawing.Color.LightGray;
                            DGVcalProc.Rows[row_index].Cells[j].ReadOnly = true;
                        }
                    }
                    _configAppCfg.calCfg.procedure[row_index].calFileLineNo = -4;

                    // Positive time 
                    if (_configAppCfg.calCfg.procedure[row_index].time <= 0)
                    {
                        // A time of zero or below marks the time cell red.
                        DGVcalProc.Rows[row_index].Cells[7].Style.BackColor = System.Drawing.Color.Red;
                    }

                    break;

                case AppConfig.CalCmd.WAIT:
                    for (int j = 0; j < DGVcalProc.Columns.Count; j++)
                    {
                        if (j == 0 || j == 8 || j == 7)
                        {
                            DGVcalProc.Rows[row_index].Cells[j].Style.ForeColor = System.Drawing.Color.Black;
                            DGVcalProc.Rows[row_index].Cells[j].Style.BackColor = System.Drawing.Color.White;
                            DGVcalProc.Rows[row_index].Cells[j].ReadOnly = false;
                        }
                        else
                        {
                            DGVcalProc.Rows[row_index].Cells[j].Style.ForeColor = System.Drawing.Color.LightGray;
                            DGVcalProc.Rows[row_index].Cells[j].Style.BackColor = System.Drawing.Color.LightGray;
                            DGVcalProc.Rows[row_index].Cells[j].ReadOnly = true;
                        }
                    }
                    _configAppCfg.calCfg.procedure[row_index].calFileLineNo = -3;

                    // Positive time 
                    if (_configAppCfg.calCfg.procedure[row_index].time <= 0)
                    {
                        DGVcalProc.Rows[row_index].Cells[7].Style.BackColor = System.Drawing.Color.Red;
                    }

                    break;

                case AppConfig.CalCmd.ROTATE:
                    // ROTATE makes the two speeds, 3 and 4, time, and the row-number column 9
                    // editable, and does not overwrite the row number as the fixed commands do.
                    for (int j = 0; j < DGVcalProc.Columns.Count; j++)
                    {
                        if (j == 0 || j == 8 || j == 7 || j == 3 || j == 4 || j == 9)
                        {
                            DGVcalProc.Rows[row_index].Cells[j].Style.ForeColor = System.Drawing.Color.Black;
                            DGVcalProc.Rows[row_index].Cells[j].Style.BackColor = System.Drawing.Color.White;
                            DGVcalProc.Rows[row_index].Cells[j].ReadOnly = false;
                        }
                        else
                        {
                            DGVcalProc.Rows[row_index].Cells[j].Style.ForeColor = System.Drawing.Color.LightGray;
                            DGVcalProc.Rows[row_index].Cells[j].Style.BackColor = System.Drawing.Color.LightGray;
                            DGVcalProc.Rows[row_index].Cells[j].ReadOnly = true;
                        }
                    }

                    // Repeats must be a positive number
                    if (!_configAppCfg.calCfg.ProcStepNumIsOk(row_index))
                    {
                        // ProcStepNumIsOk judges this step's row-number column; when it fails,
                        // cell 9 turns red.
                        DGVcalProc.Rows[row_index].Cells[9].Style.BackColor = System.Drawing.Color.Red;
                    }

                    // Positive time not enough to turn
                    if (_configAppCfg.calCfg.procedure[row_index].time > _configAppCfg.rotTabCfg.rotTime(_configAppCfg.calCfg.procedure[row_index].speed).OA && _configAppCfg.calCfg.procedure[row_index].speed.OA != 0 ||
                        _configAppCfg.calCfg.procedure[row_index].time > _configAppCfg.rotTabCfg.rotTime(_configAppCfg.calCfg.procedure[row_index].speed).IA && _configAppCfg.calCfg.procedure[row_index].speed.IA != 0 ||
                        _configAppCfg.calCfg.procedure[row_index].time <= 0)
                    {
                        // && binds tighter than ||, so cell 7 turns red in three cases: time above
                        // rotTime's OA value while the OA speed is nonzero, the same test for IA,
                        // or a time of zero or below. If rotTime gave 36 for OA with an OA speed
                        // of 10, a time of 40 is red and 30 is not.
                        DGVcalProc.Rows[row_index].Cells[7].Style.BackColor = System.Drawing.Color.Red;
                    }

                    // Speed cant be 0.
                    if (_configAppCfg.rotTabCfg.speedInRange(_configAppCfg.calCfg.procedure[row_index].speed).IA <= 0 &&
                        _configAppCfg.calCfg.procedure[row_index].speed.IA != 0)
                    {
                        // Only a nonzero speed is range-checked; a zero speed on one axis passes
                        // here and is caught below only when the other axis is zero too.
                        DGVcalProc.Rows[row_index].Cells[3].Style.BackColor = System.Drawing.Color.Red;
                    }

                    if (_configAppCfg.rotTabCfg.speedInRange(_configAppCfg.calCfg.procedure[row_index].speed).OA <= 0 &&
                        _configAppCfg.calCfg.procedure[row_index].speed.OA != 0)
                    {
                        DGVcalProc.Rows[row_index].Cells[4].Style.BackColor = System.Drawing.Color.Red;
                    }

                    if (_configAppCfg.calCfg.procedure[row_index].speed.OA == 0 && _configAppCfg.calCfg.procedure[row_index].speed.IA == 0)
                    {
                        // At least one axis needs a nonzero speed; with both at zero, both speed
                        // cells turn red.
                        DGVcalProc.Rows[row_index].Cells[3].Style.BackColor = System.Drawing.Color.Red;
                        DGVcalProc.Rows[row_index].Cells[4].Style.BackColor = System.Drawing.Color.Red;
                    }

                    break;

                case AppConfig.CalCmd.STATIC:
                    // STATIC makes positions, time and the row-number column editable and checks
                    // all three, with the same rules MOVE, WAIT and ROTATE use.
                    for (int j = 0; j < DGVcalProc.Columns.Count; j++)
                    {
                        if (j == 0 || j == 8 || j == 7 || j == 1 || j == 2 || j == 9)
                        {
                            DGVcalProc.Rows[row_index].Cells[j].Style.ForeColor = System.Drawing.Color.Black;
                            DGVcalProc.Rows[row_index].Cells[j].Style.BackColor = System.Drawing.Color.White;
                            DGVcalProc.Rows[row_index].Cells[j].ReadOnly = false;
                        }
                        else
                        {
                            DGVcalProc.Rows[row_index].Cells[j].Style.ForeColor = System.Drawing.Color.LightGray;
                            DGVcalProc.Rows[row_index].Cells[j].Style.BackColor = System.Drawing.Color.LightGray;
                            DGVcalProc.Rows[row_index].Cells[j].ReadOnly = true;
                        }
                    }

                    // Repeats must be a positive number
                    if (!_configAppCfg.calCfg.ProcStepNumIsOk(row_index))
                    {
                        DGVcalProc.Rows[row_index].Cells[9].Style.BackColor = System.Drawing.Color.Red;
                    }

                    // Position can't be 0.
                    if (_configAppCfg.rotTabCfg.posInRange(_configAppCfg.calCfg.procedure[row_index].possition).IA <= 0)
                    {
                        DGVcalProc.Rows[row_index].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                    }
                    if (_configAppCfg.rotTabCfg.posInRange(_configAppCfg.calCfg.procedure[row_index].possition).OA <= 0)
                    {
                        DGVcalProc.Rows[row_index].Cells[2].Style.BackColor = System.Drawing.Color.Red;
                    }

                    // Positive time 
                    if (_configAppCfg.calCfg.procedure[row_index].time <= 0)
                    {
                        DGVcalProc.Rows[row_index].Cells[7].Style.BackColor = System.Drawing.Color.Red;
                    }
                    break;
            }

            // The label follows CalSetupIsValid on the whole config, not the cell colors set
            // above.
            CalTabConfigCheck();
        }

        // Go through all rows and check their status.
        private void checkAll(DataGridView datagrid, List<AppConfig.CalStep> data)
        {
            // Styles each grid row in turn through checkRow, which reads the step from the
            // procedure list by the same index.
            for (int i = 0; i < datagrid.Rows.Count; i++)
            {
                checkRow(i);
            }
        }

        // Prepare collumns
        private void cDatagridFeedUp()
        {
            // Create columns
            DataGridViewComboBoxColumn commandColumn = new DataGridViewComboBoxColumn();
            commandColumn.DataSource = Enum.GetValues(typeof(AppConfig.CalCmd));
            // Each column is tied to a CalStep property by its DataPropertyName, so a renamed
            // property needs the matching name here.
            commandColumn.DataPropertyName = "command";
            commandColumn.HeaderText = "Command";

            DataGridViewTextBoxColumn posIAColumn = new DataGridViewTextBoxColumn();
            posIAColumn.DataPropertyName = "possitionIA";
            posIAColumn.HeaderText = "Pos IA [dg]";

            DataGridViewTextBoxColumn posOAColumn = new DataGridViewTextBoxColumn();
            posOAColumn.DataPropertyName = "possitionOA";
            posOAColumn.HeaderText = "Pos OA [dg]";

            DataGridViewTextBoxColumn speedIAColumn = new DataGridViewTextBoxColumn();
            speedIAColumn.DataPropertyName = "speedIA";
            speedIAColumn.HeaderText = "Speed IA [dg/s]";


            DataGridViewTextBoxColumn speedOAColumn = new DataGridViewTextBoxColumn();
            speedOAColumn.DataPropertyName = "speedOA";
            speedOAColumn.HeaderText = "Speed OA [dg/s]";

            DataGridViewTextBoxColumn timeColumn = new DataGridViewTextBoxColumn();
            timeColumn.DataPropertyName = "time";
            timeColumn.HeaderText = "Time [s]";

            DataGridViewTextBoxColumn noteColumn = new DataGridViewTextBoxColumn();
            noteColumn.DataPropertyName = "note";
            noteColumn.HeaderText = "Note";

            DataGridViewTextBoxColumn rowNumColumn = new DataGridViewTextBoxColumn();
            rowNumColumn.DataPropertyName = "calFileLineNo";
            rowNumColumn.HeaderText = "Row num";

            DataGridViewTextBoxColumn positionColumn = new DataGridViewTextBoxColumn();
            positionColumn.DataPropertyName = "possition";
            positionColumn.HeaderText = "pos";
            // The pos and sp columns bind the possition and speed members but stay hidden; they
            // occupy indices 5 and 6, so the visible columns after them keep the numbers checkRow
            // uses.
            positionColumn.Visible = false;

            DataGridViewTextBoxColumn speedColumn = new DataGridViewTextBoxColumn();
            speedColumn.DataPropertyName = "speed";
            speedColumn.HeaderText = "sp";
            speedColumn.Visible = false;


            // The resulting column order is the one checkRow reads: 0 command, 1 and 2 positions,
            // 3 and 4 speeds, 5 pos and 6 sp (both hidden), 7 time, 8 note and 9 row number. The
            // columns of an earlier binding go first, so each rebind leaves one set.
            DGVcalProc.Columns.Clear();
            DGVcalProc.Columns.AddRange(new DataGridViewColumn[] { commandColumn, posIAColumn, posOAColumn, speedIAColumn, speedOAColumn, positionColumn, speedColumn, timeColumn, noteColumn, rowNumColumn});
        }

        // context menus click functions.
        private void cContextMenuNewClick(Object sender, EventArgs e)
        {
            // insert row
            AppConfig.CalStep item = new AppConfig.CalStep();
            // Inserts an empty step at the last right-clicked row; a click on the new-row line
            // gives row equal to the count, which appends.
            _configAppCfg.calCfg.procedure.Insert(row, item);

            // refresh datagrid
            RebindCalDataSource();
        }

        /// <summary>
        /// Mirrors the sensor Copy, storing the selected steps in row order under the "cdata"
        /// format.
        /// </summary>
        private void cContextMenuCopyClick(Object sender, EventArgs e)
        {
            // Make a copy 
            List<AppConfig.CalStep> ListToSave = new List<AppConfig.CalStep>();

            // clear system clipboard.
            Clipboard.Clear();

            // Go throug entire selection and store this in buffer, in row order.
            foreach (DataGridViewRow item in DGVcalProc.Rows)
            {
                if (item.Selected)
                {
                    ListToSave.Add(_configAppCfg.calCfg.procedure[item.Index]);
                }
            }

            // Save to the clipboard
            if (ListToSave != null) Clipboard.SetData("cdata", ListToSave);
        }

        /// <summary>
        /// Mirrors the sensor Paste with the "cdata" format; the clipboard is cleared after reading
        /// so each copy pastes once.
        /// </summary>
        private void cContextMenuPasteClick(Object sender, EventArgs e)
        {
            // Make a copy
            List<AppConfig.CalStep> ListToSave = new List<AppConfig.CalStep>();

            // Retrieve and delete on demand
            if (Clipboard.ContainsData("cdata"))
            {
                // The cast expects the "cdata" format to hold a List of CalStep, which is what the
                // procedure Copy writes.
                ListToSave = (List<AppConfig.CalStep>)Clipboard.GetData("cdata");
                Clipboard.Clear();  // Only Paste once                
                // Insert on desired position
                int at = row;
                foreach (AppConfig.CalStep item in ListToSave)
                {
                    // The pasted block keeps its order, just as in the sensor grid.
                    _configAppCfg.calCfg.procedure.Insert(at++, item);
                }
            }

            // Unselect everything (might cause trouble when deselcting by mouse button not intended)
            for (int i = 0; i < DGVcalProc.Rows.GetRowCount(DataGridViewElementStates.None); i++)
            {
                // Clears the selection so a following Copy or Remove acts only on rows the user
                // selects anew.
                DGVcalProc.Rows[i].Selected = false;        // Ensure no other selections
            }

            // refresh datagrid
            RebindCalDataSource();
        }

        private void cContextMenuRemoveClick(Object sender, EventArgs e)
        {
            // deleted all selected, from the last up, so the steps not yet removed keep their
            // indices.
            for (int i = _configAppCfg.calCfg.procedure.Count - 1; i >= 0; i--)
            {
                if (DGVcalProc.Rows[i].Selected)
                    _configAppCfg.calCfg.procedure.RemoveAt(i);
            }

            // refresh datagrid.
            RebindCalDataSource();
        }

        private void cContextMenuNewEmptyClick(Object sender, EventArgs e)
        {
            // Reached only from the empty-grid menu, so the new step becomes the first and only
            // one.
            _configAppCfg.calCfg.procedure.Add(new AppConfig.CalStep());
            RebindCalDataSource();
        }

        private void cContextMenuPasteEmptyClick(Object sender, EventArgs e)
        {
            // Reuses the row menu's paste, which then inserts at the start of the empty list.
            row = 0;    // zero out option, make sure it inserts at the begining.
            cContextMenuPasteClick(sender, e);
        }

        // Marks the parameter box white if OK, red if not OK, 
        // and shows green sign in the page if the whole section is OK
        private void CalProcTabDisplayCheck(TextBox tb, bool status)
        {
            // The box color comes from the caller's test; the status label comes from
            // CalSetupIsValid through CalTabConfigCheck.
            if (status)
            {
                tb.BackColor = System.Drawing.Color.White;
            }
            else
            {
                tb.BackColor = System.Drawing.Color.Red;
            }

            CalTabConfigCheck();
        }

        // Callibrarion procedure - Status display.
        private void CalTabConfigCheck()
        {
            if (_configAppCfg.CalSetupIsValid())
            {
                LcalCfgStatus.ForeColor = System.Drawing.Color.Green;
                LcalCfgStatus.Text = "Status: Valid";
            }
            else
            {
                LcalCfgStatus.ForeColor = System.Drawing.Color.Red;
                LcalCfgStatus.Text = "Status: Invalid!";
            }
        }

        // Callibrarion procedure - buttons & textboxes.
        private void CHBcalUt_CheckedChanged(object sender, EventArgs e)
        {
            // runExe is stored at once; the utility path box and its Browse button are enabled
            // only while the box is checked, and the status label is recomputed.
            _configAppCfg.calCfg.runExe = CHBcalUt.Checked;

            if (CHBcalUt.Checked)
            {
                TBCalUt.Enabled = true;
                BTbrowseCalUt.Enabled = true;
            }
            else
            {
                TBCalUt.Enabled = false;
                BTbrowseCalUt.Enabled = false;
            }

            CalTabConfigCheck();
        }

        private void TBCalData_TextChanged(object sender, EventArgs e)
        {
            bool flag = false;
            // Stored as typed; only the folder part is tested, because the file is the output
            // picked in a save dialog and need not exist yet. For "C:\data\calData.csv" the test
            // is on "C:\data".
            _configAppCfg.calCfg.logPath = TBCalData.Text;

            // Try chck
            try
            {
                // Path.GetDirectoryName throws on a path with invalid characters; the catch turns
                // that into a red box.
                flag = Directory.Exists(Path.GetDirectoryName(_configAppCfg.calCfg.logPath));
            }
            catch
            {
                flag = false; 
            }

            CalProcTabDisplayCheck(TBCalData, flag);
        }

        private void BTbrowseCalData_Click(object sender, EventArgs e)
        {
            if (saveCalDataFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Setting the text runs TBCalData_TextChanged, which stores and tests the new
                // path.
                TBCalData.Text = saveCalDataFileDialog.FileName;
            }
        }

        private void BTbrowseCalUt_Click(object sender, EventArgs e)
        {
            if (openCalUtilityDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Setting the text runs TBCalUt_TextChanged, which stores the path and checks that
                // the file exists.
                TBCalUt.Text = openCalUtilityDialog.FileName;
            }
        }

        private void TBCalUt_TextChanged(object sender, EventArgs e)
        {
            bool flag = false;
            // The utility path must name an existing file; File.Exists returns false rather than
            // throwing for bad paths, and the catch covers anything else.
            _configAppCfg.calCfg.calExePath = TBCalUt.Text;

            // Try chck
            try
            {
                flag = File.Exists(_configAppCfg.calCfg.calExePath);
            }
            catch
            {
                flag = false;
            }
            CalProcTabDisplayCheck(TBCalUt, flag);
        }

        // Refresh the tab depending on the one currently slelected.
        private void RefreshAllTabs()
        {
            // Indices 0, 1 and the rest follow the order the pages were added to TCconfig: sensor
            // and datalogging, calibration procedure, rotary table. Only the visible tab is
            // redrawn, which also rebuilds the shared context menus for its grid.
            if (TCconfig.SelectedIndex == 0)
            {
                refreshSensAndLogTab();
            }
            else if (TCconfig.SelectedIndex == 1)
            {
                refreshCalProcTab();
            }
            else
            {
                refreshRotTableTab();
            }
        }

        private void TCconfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every tab switch redraws the new tab from the working config and discards nothing,
            // since each edit was stored as it was typed.
            RefreshAllTabs();
        }

    }
}
