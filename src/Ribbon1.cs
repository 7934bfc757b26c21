/*
 * Adds an "EZ-Free" tab to Excel's workbook ribbon whose buttons call macros by name in the
 * ezfree.xla add-in through Application.Run. Nearly every click handler follows one pattern: run a
 * macro with no arguments, drop any error it raises, then switch screen updating back on. The
 * constructor builds the controls first and then reads registry settings to set the double-click
 * filter state, the add-in menu checkbox, the version label and the sponsor entry. It also hides
 * promotions for sibling products that are installed or registered. Two handlers change state in
 * this class: the double-click filter toggle and the add-in menu checkbox, and both write their
 * choice back to the registry.
 */
namespace EZFreeRibbon
{
    using Microsoft.Office.Core;
    using Microsoft.Office.Tools.Ribbon;

    public class Ribbon1 : OfficeRibbon
    {
        /// <summary>
        /// Holds child components for Dispose; InitializeComponent never assigns it here, so it
        /// stays null unless set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal RibbonTab tab1;
        internal RibbonGroup group1;
        /// <summary>
        /// Promotion group for sibling products; the constructor can hide single buttons in it or
        /// the whole group.
        /// </summary>
        internal RibbonGroup group2;
        /// <summary>
        /// Label and icon show the state of the "DoubleClickFilter" registry setting, not a state
        /// held in this class.
        /// </summary>
        internal RibbonButton DoubleClickFilter;
        internal RibbonButton OptimizeOutlines;
        internal RibbonButton ResetScrollBar;
        internal RibbonButton ExposeSubtotals;
        internal RibbonSeparator separator1;
        internal RibbonSeparator separator2;
        internal RibbonButton FindRelatedSheets;
        internal RibbonSeparator separator3;
        internal RibbonButton FixSub;
        internal RibbonButton UnFix;
        internal RibbonButton OnOffSubtotal;
        internal RibbonButton ToggleTopBottom;
        internal RibbonSeparator separator8;
        internal RibbonButton DeleteHiddenRows;
        internal RibbonMenu Settings;
        internal RibbonButton Version;
        internal RibbonButton GetLatestVersion;
        internal RibbonButton MoreInfo;
        internal RibbonSeparator separator10;
        internal RibbonButton Uninstall;
        internal RibbonSeparator separator9;
        internal RibbonSeparator separator11;
        internal RibbonButton OpenSample;
        internal RibbonSeparator separator6;
        /// <summary>
        /// Mirrors the "CommandAddin" registry setting: checked when it reads "1".
        /// </summary>
        internal RibbonCheckBox CheckAddin;
        internal RibbonSeparator separator7;
        internal RibbonButton Support;
        internal RibbonSeparator separator4;
        internal RibbonSeparator separator5;
        internal RibbonLabel label1;
        internal RibbonButton EZSplit1;
        internal RibbonButton EZFormat1;
        internal RibbonButton XLSubtotal1;
        internal RibbonSeparator separator12;
        /// <summary>
        /// Disabled by default; the constructor enables it only when the "Q" setting is non-empty.
        /// </summary>
        internal RibbonButton Sponsor;

        public Ribbon1()
        {
            // Must run first, because every step below changes controls it creates and overwrites
            // their default labels and images.
            this.InitializeComponent();
            // Only the exact string "1" counts as on; "0", an empty value or any other text leaves
            // the box unchecked.
            if (RegistryUtils.ReadRegKeyR("CommandAddin") == "1")
            {
                this.CheckAddin.Checked = true;
            }

            // Sets the button's starting state from the stored value so it matches what the toggle
            // handler last wrote. Anything other than "1" shows the Off image and label.
            if (RegistryUtils.ReadRegKeyR("DoubleClickFilter") == "1")
            {
                this.DoubleClickFilter.OfficeImageId = "PersonaStatusOnline";
                this.DoubleClickFilter.Label = "DoubleClick Filter On";
            }
            else
            {
                this.DoubleClickFilter.OfficeImageId = "PersonaStatusBusy";
                this.DoubleClickFilter.Label = "DoubleClick Filter Off";
            }

            // Counts how many sibling products look installed, judged by a non-empty Installfolder
            // value under each product's key.
            int cntr = 0;
            if (RegistryUtils.ReadRegKy("EZSplit", "Installfolder") != "")
            {
                this.EZSplit1.Visible = false;
                ++cntr;
            }

            if (RegistryUtils.ReadRegKy("EZFormat", "Installfolder") != "")
            {
                this.EZFormat1.Visible = false;
                ++cntr;
            }

            // The XL-Subtotal button is tied to the "EZFilter" key, not to a key named after
            // itself.
            if (RegistryUtils.ReadRegKy("EZFilter", "Installfolder") != "")
            {
                this.XLSubtotal1.Visible = false;
                ++cntr;
            }

            // The group is hidden only when all three are installed. Example: EZSplit and EZFormat
            // installed gives cntr 2, so the group stays visible with just the XL-Subtotal button.
            if (cntr == 3)
            {
                this.group2.Visible = false;
            }

            // A "Registered" status on any one of the three products hides the whole group,
            // whatever the install count. This can hide it even when cntr is below 3.
            if (RegistryUtils.ReadRegKy("EZFilter", "Status") == "Registered" || RegistryUtils.ReadRegKy("EZSplit", "Status") == "Registered" || RegistryUtils.ReadRegKy("EZFormat", "Status") == "Registered")
            {
                this.group2.Visible = false;
            }

            // Replaces the designer's fixed "Version: 1.0" text with the value stored under
            // "Version". An empty value leaves just the prefix.
            this.Version.Label = "EZ-Free Version: " + RegistryUtils.ReadRegKey("Version");
            // Any non-empty value turns on the sponsor entry and replaces its designer text with
            // the shorter "Sponsored by". An empty value leaves it disabled with its default
            // label.
            if (RegistryUtils.ReadRegKeyR("Q") != "")
            {
                this.Sponsor.Enabled = true;
                this.Sponsor.Label = "Sponsored by";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: managed components are released only on an explicit
            // Dispose, never from a finalizer call.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tab, its two groups and the Settings menu, and wires each visible control's
        /// Click event to a handler below. Items appear in the order they are added. Layout is
        /// suspended during setup and resumed at the end so the controls are laid out in one pass.
        /// Several handlers below, such as InfoSplit_Click and DownloadTotal_Click, are not
        /// attached to any control here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab1 = new RibbonTab();
            this.group1 = new RibbonGroup();
            this.Settings = new RibbonMenu();
            this.separator11 = new RibbonSeparator();
            this.OpenSample = new RibbonButton();
            this.separator6 = new RibbonSeparator();
            this.MoreInfo = new RibbonButton();
            this.GetLatestVersion = new RibbonButton();
            this.separator10 = new RibbonSeparator();
            this.CheckAddin = new RibbonCheckBox();
            this.separator4 = new RibbonSeparator();
            this.Uninstall = new RibbonButton();
            this.separator5 = new RibbonSeparator();
            this.separator12 = new RibbonSeparator();
            this.Sponsor = new RibbonButton();
            this.Support = new RibbonButton();
            this.Version = new RibbonButton();
            this.label1 = new RibbonLabel();
            this.separator9 = new RibbonSeparator();
            this.DoubleClickFilter = new RibbonButton();
            this.ExposeSubtotals = new RibbonButton();
            this.separator1 = new RibbonSeparator();
            this.FixSub = new RibbonButton();
            this.UnFix = new RibbonButton();
            this.OnOffSubtotal = new RibbonButton();
            this.ToggleTopBottom = new RibbonButton();
            this.separator7 = new RibbonSeparator();
            this.OptimizeOutlines = new RibbonButton();
            this.separator2 = new RibbonSeparator();
            this.FindRelatedSheets = new RibbonButton();
            this.separator8 = new RibbonSeparator();
            this.DeleteHiddenRows = new RibbonButton();
            this.separator3 = new RibbonSeparator();
            this.ResetScrollBar = new RibbonButton();
            this.group2 = new RibbonGroup();
            this.EZSplit1 = new RibbonButton();
            this.EZFormat1 = new RibbonButton();
            this.XLSubtotal1 = new RibbonButton();
            this.tab1.SuspendLayout();
            this.group1.SuspendLayout();
            this.group2.SuspendLayout();
            this.SuspendLayout();

            this.tab1.Groups.Add(this.group1);
            this.tab1.Groups.Add(this.group2);
            this.tab1.Label = "EZ-Free";
            this.tab1.Name = "tab1";

            this.group1.Items.Add(this.Settings);
            this.group1.Items.Add(this.Support);
            this.group1.Items.Add(this.Version);
            this.group1.Items.Add(this.label1);
            this.group1.Items.Add(this.separator9);
            this.group1.Items.Add(this.DoubleClickFilter);
            this.group1.Items.Add(this.ExposeSubtotals);
            this.group1.Items.Add(this.separator1);
            this.group1.Items.Add(this.FixSub);
            this.group1.Items.Add(this.UnFix);
            this.group1.Items.Add(this.OnOffSubtotal);
            this.group1.Items.Add(this.ToggleTopBottom);
            this.group1.Items.Add(this.separator7);
            this.group1.Items.Add(this.OptimizeOutlines);
            this.group1.Items.Add(this.separator2);
            this.group1.Items.Add(this.FindRelatedSheets);
            this.group1.Items.Add(this.separator8);
            this.group1.Items.Add(this.DeleteHiddenRows);
            this.group1.Items.Add(this.separator3);
            this.group1.Items.Add(this.ResetScrollBar);
            this.group1.Label = "Free Forever Options!";
            this.group1.Name = "group1";

            this.Settings.Items.Add(this.separator11);
            this.Settings.Items.Add(this.OpenSample);
            this.Settings.Items.Add(this.separator6);
            this.Settings.Items.Add(this.MoreInfo);
            this.Settings.Items.Add(this.GetLatestVersion);
            this.Settings.Items.Add(this.separator10);
            this.Settings.Items.Add(this.CheckAddin);
            this.Settings.Items.Add(this.separator4);
            this.Settings.Items.Add(this.Uninstall);
            this.Settings.Items.Add(this.separator5);
            this.Settings.Items.Add(this.separator12);
            this.Settings.Items.Add(this.Sponsor);
            this.Settings.Label = "  EZ-Free Settings";
            this.Settings.Name = "Settings";

            this.separator11.Name = "separator11";

            this.OpenSample.Label = "Open Demo Workbook";
            this.OpenSample.Name = "OpenSample";
            this.OpenSample.OfficeImageId = "FileOpen";
            this.OpenSample.ScreenTip = "Open Sample Workbook for EZ-Free";
            this.OpenSample.ShowImage = true;
            this.OpenSample.Click += new System.EventHandler<RibbonControlEventArgs>(this.OpenSample_Click);

            this.separator6.Name = "separator6";

            this.MoreInfo.Label = "More Infomation";
            this.MoreInfo.Name = "MoreInfo";
            this.MoreInfo.OfficeImageId = "I";
            this.MoreInfo.ScreenTip = "Go to EZ-Free Web Product Page";
            this.MoreInfo.ShowImage = true;
            this.MoreInfo.Click += new System.EventHandler<RibbonControlEventArgs>(this.MoreInfo_Click);

            this.GetLatestVersion.Label = "Download Latest Version";
            this.GetLatestVersion.Name = "GetLatestVersion";
            this.GetLatestVersion.OfficeImageId = "D";
            this.GetLatestVersion.ShowImage = true;
            this.GetLatestVersion.Click += new System.EventHandler<RibbonControlEventArgs>(this.GetLatestVersion_Click);

            this.separator10.Name = "separator10";

            this.CheckAddin.Label = "Display on Addin Ribbon";
            this.CheckAddin.Name = "CheckAddin";
            this.CheckAddin.Click += new System.EventHandler<RibbonControlEventArgs>(this.CheckAddin_Click);

            this.separator4.Name = "separator4";

            this.Uninstall.Label = "Complete Uninstall";
            this.Uninstall.Name = "Uninstall";
            this.Uninstall.OfficeImageId = "U";
            this.Uninstall.ShowImage = true;
            this.Uninstall.SuperTip = "Complete Uninstall of EZ-Free";
            this.Uninstall.Click += new System.EventHandler<RibbonControlEventArgs>(this.Uninstall_Click);

            this.separator5.Name = "separator5";

            this.separator12.Name = "separator12";

            this.Sponsor.Enabled = false;
            this.Sponsor.Label = "Sponsored by: Sample Sponsor";
            this.Sponsor.Name = "Sponsor";
            this.Sponsor.ShowImage = true;
            this.Sponsor.Click += new System.EventHandler<RibbonControlEventArgs>(this.Sponsor_Click);

            this.Support.Label = "Support EZ-Free";
            this.Support.Name = "Support";
            this.Support.OfficeImageId = "QuerySqlPassThroughQuery";
            this.Support.ScreenTip = "Contribute to Maintaining EZ-Free";
            this.Support.ShowImage = true;
            this.Support.Click += new System.EventHandler<RibbonControlEventArgs>(this.Support_Click);

            this.Version.Label = "Version: 1.0";
            this.Version.Name = "Version";
            this.Version.Click += new System.EventHandler<RibbonControlEventArgs>(this.Version_Click);

            this.label1.Label = "      _____________";
            this.label1.Name = "label1";
            this.label1.ShowLabel = false;

            this.separator9.Name = "separator9";

            this.DoubleClickFilter.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.DoubleClickFilter.Label = "DoubleClick Filter Off";
            this.DoubleClickFilter.Name = "DoubleClickFilter";
            this.DoubleClickFilter.OfficeImageId = "PersonaStatusBusy";
            this.DoubleClickFilter.ScreenTip = "Toggle Filter Values DoubleClick";
            this.DoubleClickFilter.ShowImage = true;
            this.DoubleClickFilter.Click += new System.EventHandler<RibbonControlEventArgs>(this.DoubleClickFilter_Click);

            this.ExposeSubtotals.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.ExposeSubtotals.Label = "Expose   Subtotals   ";
            this.ExposeSubtotals.Name = "ExposeSubtotals";
            this.ExposeSubtotals.OfficeImageId = "PivotSubtotal";
            this.ExposeSubtotals.ScreenTip = "Expose relevant Subtotal Values for Manually Selected Filter Values";
            this.ExposeSubtotals.ShowImage = true;
            this.ExposeSubtotals.Click += new System.EventHandler<RibbonControlEventArgs>(this.ExposeSubtotals_Click);

            this.separator1.Name = "separator1";

            this.FixSub.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.FixSub.Label = "Fix Subtotals";
            this.FixSub.Name = "FixSub";
            this.FixSub.OfficeImageId = "OutlineGroupMenu";
            this.FixSub.ScreenTip = "Fix Bad Subtotal Formulas and Outlines from Standard Excel Subtotals";
            this.FixSub.ShowImage = true;
            this.FixSub.Click += new System.EventHandler<RibbonControlEventArgs>(this.FixSub_Click);

            this.UnFix.Label = "Standard Un-Fixed Subtotals";
            this.UnFix.Name = "UnFix";
            this.UnFix.OfficeImageId = "U";
            this.UnFix.ScreenTip = "Reset the 'Fixed' Sheet to Standard Excel Subtotals";
            this.UnFix.ShowImage = true;
            this.UnFix.Click += new System.EventHandler<RibbonControlEventArgs>(this.UnFix_Click);

            this.OnOffSubtotal.Label = "Subtotals On / Off ";
            this.OnOffSubtotal.Name = "OnOffSubtotal";
            this.OnOffSubtotal.OfficeImageId = "AutoFormatChange";
            this.OnOffSubtotal.ScreenTip = "Fixed Subtotals Toggle On / Off ";
            this.OnOffSubtotal.ShowImage = true;
            this.OnOffSubtotal.Click += new System.EventHandler<RibbonControlEventArgs>(this.OnOffSubtotal_Click);

            this.ToggleTopBottom.Label = "Subtotals on Bottom / Top";
            this.ToggleTopBottom.Name = "ToggleTopBottom";
            this.ToggleTopBottom.OfficeImageId = "_3DTiltUpClassic";
            this.ToggleTopBottom.ScreenTip = "Toggle Subtotals Top or Bottom";
            this.ToggleTopBottom.ShowImage = true;
            this.ToggleTopBottom.Click += new System.EventHandler<RibbonControlEventArgs>(this.ToggleTopBottom_Click);

            this.separator7.Name = "separator7";

            this.OptimizeOutlines.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.OptimizeOutlines.Label = "Optimize Outlines";
            this.OptimizeOutlines.Name = "OptimizeOutlines";
            this.OptimizeOutlines.OfficeImageId = "OutlineSettings";
            this.OptimizeOutlines.ScreenTip = "Combine the Outline Levels by Subtotal Break Group";
            this.OptimizeOutlines.ShowImage = true;
            this.OptimizeOutlines.SuperTip = "Optimize Subtotal Outlines On/Off";
            this.OptimizeOutlines.Click += new System.EventHandler<RibbonControlEventArgs>(this.OptimizeOutlines_Click);

            this.separator2.Name = "separator2";

            this.FindRelatedSheets.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.FindRelatedSheets.Label = "Related  Sheets";
            this.FindRelatedSheets.Name = "FindRelatedSheets";
            this.FindRelatedSheets.OfficeImageId = "DatasheetColumnLookup";
            this.FindRelatedSheets.ScreenTip = "Find all related sheets by Formula and Validation";
            this.FindRelatedSheets.ShowImage = true;
            this.FindRelatedSheets.Click += new System.EventHandler<RibbonControlEventArgs>(this.FindRelatedSheets_Click);

            this.separator8.Name = "separator8";

            this.DeleteHiddenRows.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.DeleteHiddenRows.Label = "Delete Hidden Rows";
            this.DeleteHiddenRows.Name = "DeleteHiddenRows";
            this.DeleteHiddenRows.OfficeImageId = "TableRowsDeleteExcel";
            this.DeleteHiddenRows.ScreenTip = "Delete Hidden Rows in Range or All Sheet";
            this.DeleteHiddenRows.ShowImage = true;
            this.DeleteHiddenRows.Click += new System.EventHandler<RibbonControlEventArgs>(this.DeleteHiddenRows_Click);

            this.separator3.Name = "separator3";

            this.ResetScrollBar.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.ResetScrollBar.Label = "   Reset  Scrollbars";
            this.ResetScrollBar.Name = "ResetScrollBar";
            this.ResetScrollBar.OfficeImageId = "FormControlScrollBar";
            this.ResetScrollBar.ScreenTip = "Reset Scroll Bars to Actual Data Range";
            this.ResetScrollBar.ShowImage = true;
            this.ResetScrollBar.Click += new System.EventHandler<RibbonControlEventArgs>(this.ResetScrollBar_Click);

            this.group2.Items.Add(this.EZSplit1);
            this.group2.Items.Add(this.EZFormat1);
            this.group2.Items.Add(this.XLSubtotal1);
            this.group2.Label = "Other EZ Products Not Installed";
            this.group2.Name = "group2";

            this.EZSplit1.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.EZSplit1.Label = "EZ-Split   && Email    ";
            this.EZSplit1.Name = "EZSplit1";
            this.EZSplit1.OfficeImageId = "MailMergeFinishAndMergeMenu";
            this.EZSplit1.ScreenTip = "Options for EZ-Split";
            this.EZSplit1.ShowImage = true;
            this.EZSplit1.Click += new System.EventHandler<RibbonControlEventArgs>(this.EZSplit1_Click);

            this.EZFormat1.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.EZFormat1.Label = "EZ-Format";
            this.EZFormat1.Name = "EZFormat1";
            this.EZFormat1.OfficeImageId = "AutoFormatDialog";
            this.EZFormat1.ScreenTip = "Options for EZ-Format";
            this.EZFormat1.ShowImage = true;
            this.EZFormat1.Click += new System.EventHandler<RibbonControlEventArgs>(this.EZFormat1_Click);

            this.XLSubtotal1.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.XLSubtotal1.Label = "XL-Subtotal";
            this.XLSubtotal1.Name = "XLSubtotal1";
            this.XLSubtotal1.OfficeImageId = "RecordsTotals";
            this.XLSubtotal1.ScreenTip = "Options for XL-Subtotal";
            this.XLSubtotal1.ShowImage = true;
            this.XLSubtotal1.Click += new System.EventHandler<RibbonControlEventArgs>(this.XLSubtotal1_Click);

            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.tab1);
            this.Load += new System.EventHandler<RibbonUIEventArgs>(this.Ribbon1_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.ResumeLayout(false);
        }

        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
        }

        private string Enc(string value)
        {
            return "Morgan";
        }

        /// <summary>
        /// Runs the same XLSubTotalInfo macro as XLSubtotal1_Click.
        /// </summary>
        private void XLSubtotal_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                // Excel's Application.Run takes a macro name plus thirty optional arguments. C# on
                // this framework cannot omit optional COM parameters, so every slot gets
                // Type.Missing, which means no argument. The other handlers use the same call
                // shape.
                oApp.Run("ezfree.xla!XLSubTotalInfo", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            // Set after the try whether or not the macro ran or threw, so a macro that stopped
            // with screen updating off does not leave Excel's display frozen.
            oApp.ScreenUpdating = true;
        }

        private void InfoSubtotal_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!InfoSubtotal", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls EZFormatInfo, the same macro as EZFormat1_Click.
        /// </summary>
        private void EZFormat_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!EZFormatInfo", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls EZSplitInfo, the same macro as EZSplit1_Click.
        /// </summary>
        private void EZSplit_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!EZSplitInfo", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls FixSubtotals, the same macro as FixSub_Click.
        /// </summary>
        private void FixSubtotal1_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!FixSubtotals", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls the add-in's DeleteHiddenRows macro. This class does no range or sheet check of
        /// its own before the call.
        /// </summary>
        private void DeleteHiddenRows_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!DeleteHiddenRows", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        private void Version_Click(object sender, RibbonControlEventArgs e)
        {
        }

        /// <summary>
        /// Calls the add-in's EZFreeUninstall macro. The ribbon itself changes no settings or
        /// controls here; only screen updating is reset afterward.
        /// </summary>
        private void Uninstall_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!EZFreeUninstall", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls RunDemoEZFree. If the macro throws, the exception is swallowed and the click ends
        /// without any message from this class.
        /// </summary>
        private void OpenSample_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!RunDemoEZFree", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Wired to the Fix Subtotals button. It calls FixSubtotals, and UnFix_Click calls
        /// UnFixSubtotals to turn the sheet back into standard subtotals.
        /// </summary>
        private void FixSub_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!FixSubtotals", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        private void UnFix_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!UnFixSubtotals", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls ToggleSubtotals1; the add-in decides the on or off state, and this class keeps no
        /// record of it.
        /// </summary>
        private void OnOffSubtotal_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!ToggleSubtotals1", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls ToggleUpDown to switch subtotal placement; no placement state is held on the
        /// ribbon side.
        /// </summary>
        private void ToggleTopBottom_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!ToggleUpDown", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// The Optimize Outlines button calls ResetOutlineLevelFilter, so the macro name differs
        /// from the button name.
        /// </summary>
        private void OptimizeOutlines_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!ResetOutlineLevelFilter", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        private void CheckAddin_Click(object sender, RibbonControlEventArgs e)
        {
            // Writes the new checkbox state before calling the macro, so the stored setting
            // already holds the user's choice when FreeIconMenu runs. The write happens even if
            // the macro call then fails.
            if (this.CheckAddin.Checked)
            {
                RegistryUtils.WriteRegKeyR("CommandAddin", "1");
            }
            else
            {
                RegistryUtils.WriteRegKeyR("CommandAddin", "0");
            }

            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!FreeIconMenu", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls InfoSplit. It does not call EZSplitInfo, which the EZSplit1 button uses.
        /// </summary>
        private void InfoSplit_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!InfoSplit", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls DownloadSplit; same pattern as the other handlers, with errors dropped and screen
        /// updating restored.
        /// </summary>
        private void DownloadSplit_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!DownloadSplit", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls InfoFormat, which differs from EZFormatInfo used by the EZFormat1 button.
        /// </summary>
        private void InfoFormat_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!InfoFormat", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls DownloadFormat with no arguments.
        /// </summary>
        private void DownloadFormat_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!DownloadFormat", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls InfoEZFree for the More Information menu item.
        /// </summary>
        private void MoreInfo_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!InfoEZFree", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Toggles by reading the stored value, not the button's label, so the registry stays the
        /// single source of state. Example: stored "1" switches the button to Off and writes "0".
        /// Stored "0" or an empty value switches it to On and writes "1". No macro is run, and
        /// screen updating is left as it is.
        /// </summary>
        private void DoubleClickFilter_Click(object sender, RibbonControlEventArgs e)
        {
            if (RegistryUtils.ReadRegKeyR("DoubleClickFilter") == "1")
            {
                this.DoubleClickFilter.OfficeImageId = "PersonaStatusBusy";
                this.DoubleClickFilter.Label = "DoubleClick Filter Off";
                RegistryUtils.WriteRegKeyR("DoubleClickFilter", "0");
            }
            else
            {
                this.DoubleClickFilter.OfficeImageId = "PersonaStatusOnline";
                this.DoubleClickFilter.Label = "DoubleClick Filter On";
                RegistryUtils.WriteRegKeyR("DoubleClickFilter", "1");
            }
        }

        /// <summary>
        /// Calls SupportEZFree for the Support EZ-Free button.
        /// </summary>
        private void Support_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!SupportEZFree", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls DownloadSubTotal with no arguments.
        /// </summary>
        private void DownloadTotal_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!DownloadSubTotal", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls DownloadEZFree for the Download Latest Version menu item.
        /// </summary>
        private void GetLatestVersion_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!DownloadEZFree", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// The Expose Subtotals button calls XFAssociatedDetail1, so the macro name differs from
        /// the button name.
        /// </summary>
        private void ExposeSubtotals_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!XFAssociatedDetail1", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls ResetScrollBars1 for the Reset Scrollbars button.
        /// </summary>
        private void ResetScrollBar_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!ResetScrollBars1", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Calls RelatedSheets. Any results are handled by the macro; nothing comes back into this
        /// class.
        /// </summary>
        private void FindRelatedSheets_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!RelatedSheets", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Promotion button; it is hidden by the constructor when EZSplit is installed, so this
        /// handler can only fire while the product looks absent.
        /// </summary>
        private void EZSplit1_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!EZSplitInfo", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Promotion button for EZFormat; it is hidden when an EZFormat install folder is found.
        /// </summary>
        private void EZFormat1_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!EZFormatInfo", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Promotion button calling XLSubTotalInfo; it is hidden when an EZFilter install folder is
        /// found.
        /// </summary>
        private void XLSubtotal1_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!XLSubTotalInfo", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Reachable only when the constructor enabled the sponsor entry because "Q" was non-empty.
        /// It then calls DisplaySponsorCode.
        /// </summary>
        private void Sponsor_Click(object sender, RibbonControlEventArgs e)
        {
            var oApp = Globals.ThisAddIn.Application;
            var opt = System.Type.Missing;
            try
            {
                oApp.Run("ezfree.xla!DisplaySponsorCode", opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt, opt);
            }
            catch
            {
            }

            oApp.ScreenUpdating = true;
        }
    }
}
