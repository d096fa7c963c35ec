using Cobra.Custom;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using System.Drawing;

namespace CalendarTray
{
    public partial class XCalendar
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Calendar.Calendar calendar;
        private System.Windows.Forms.Calendar.MonthView monthView;
        private System.Windows.Forms.GroupBox monthGroupBox;
        private System.Windows.Forms.GroupBox dayGroupBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem otherColorTagToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator102;
        private System.Windows.Forms.ToolStripMenuItem patternToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diagonalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hatchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timescaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hourToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minutesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minutestoolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem minutesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem minutesToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem minutesToolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator103;
        private System.Windows.Forms.ToolStripMenuItem selectImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageAlignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem northToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem southToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem westToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator100;
        private System.Windows.Forms.ToolStripMenuItem editItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageDeleteToolStripMenuItem;
        private System.Windows.Forms.Panel ItemTextPanel;
        private System.Windows.Forms.TextBox ItemTextBox;
        private System.Windows.Forms.Panel SepPanel;
        private System.Windows.Forms.GroupBox CategoryGroupBox;
        private System.Windows.Forms.ToolStripMenuItem deleteItemToolStripMenuItem;
        private System.Windows.Forms.Label noteLabel;
        private Cobra.Custom.CBrowserGrid Browser;
        private System.Windows.Forms.BindingSource lorlaliaCategoryBindingSource;
        private System.Windows.Forms.BindingSource lorlaliaCalendarBindingSource;
        private XCalendarDataSet xCalendarDataSet;
		private System.Windows.Forms.BindingSource browserTableBindingSource;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colorColumn;
        private Cobra.Custom.IdentityColumn backGroundColorColumn;
        private IdentityColumn idColumn;
        private CategoryFormDataSet categoryFormDataSet;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator101;
		private System.Windows.Forms.ToolStripMenuItem repeatItemMenu;
		private System.Windows.Forms.ToolStripMenuItem dailyBtn;
		private System.Windows.Forms.ToolStripMenuItem oneWeekBtn;
		private System.Windows.Forms.ToolStripMenuItem twoWeekBtn;
		private System.Windows.Forms.ToolStripMenuItem fourWeekBtn;
		private System.Windows.Forms.ToolStripMenuItem monthlyBtn;
		private System.Windows.Forms.ToolStripMenuItem quarterYearlyBtn;
		private System.Windows.Forms.Panel labelPanel;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_old;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem36;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem37;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem38;
		private System.Windows.Forms.ToolStripMenuItem newItemToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem emailSendingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hourBeforeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dayBeforeToolStripMenuItem;
		private System.Windows.Forms.Button searchBackBtn;
        private System.Windows.Forms.Label label2;
        private DateEdit fromDateEdit;
        private System.Windows.Forms.Label fromDateLabel;
        private System.Windows.Forms.Label filterLabel;
        private System.Windows.Forms.TextBox filterEdit;
        private System.Windows.Forms.ToolStrip miniToolStrip;
		private System.Windows.Forms.Button searchNextBtn;
        private System.Windows.Forms.GroupBox reklamGroupBox;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.ToolStripButton printCalendarBtn;
        private System.Windows.Forms.Panel orderPanel;
        private System.Windows.Forms.Label licenceNameLabel;
        private System.Windows.Forms.Label userLabel;
        private System.Windows.Forms.Label thankLabel;
        private System.Windows.Forms.Panel orderLinkPanel;
        private System.Windows.Forms.LinkLabel orderLinkLabel;
		private System.Windows.Forms.ToolStripMenuItem newItem2HoursBtn;
		private System.Windows.Forms.ToolStripMenuItem newItem4HoursBtn;
		private System.Windows.Forms.ToolStripMenuItem newItem8HoursBtn;
		private System.Windows.Forms.ToolStripMenuItem newItem1HoursBtn;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripDropDownButton settingsMenu;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripBtn;
		private System.Windows.Forms.ToolStripMenuItem emailToolStripBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripDropDownButton maintenanceMenu;
		private System.Windows.Forms.ToolStripMenuItem categoryBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem restoreMenu;
        private System.Windows.Forms.ToolStripMenuItem downloadMenu;
		private System.Windows.Forms.ToolStripMenuItem unworkingDaysBtn;
		private System.Windows.Forms.ToolStripMenuItem namedaysBtn;
        private System.Windows.Forms.ToolStripMenuItem familyCelebrationLoadingBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem contactListBtn;
        private System.Windows.Forms.ToolStripMenuItem familyCelebrationBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripDropDownButton helpMenu;
		private System.Windows.Forms.ToolStripMenuItem descriptionToolStripBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem LicenceCheckingBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem openLogToolStripBtn;
		private System.Windows.Forms.ToolStripMenuItem deleteLogToolStripBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripMenuItem checkNewVersionBtn;
        private System.Windows.Forms.Label relatedNameLabel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox relatedGroupBox;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox searchGroupBox;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox menuGroupBox;
        private System.Windows.Forms.LinkLabel relatedDataLinkLabel;
		private System.Windows.Forms.ToolStripMenuItem googleKüldésToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeCategoryToolStripMenuItem;

		/// <summary>
		/// Minden használt erőforrás takarítása.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region VisualClassDesigner generated code
		
		/// <summary>
		/// This method is required for Windows Forms Visual Class Designer support.
		/// Alter its contents with the Visual Class Designer.
		/// WARNING: Do not modify the content of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.Calendar.CalendarHighlightRange calendarHighlightRange1 = new System.Windows.Forms.Calendar.CalendarHighlightRange();
            System.Windows.Forms.Calendar.CalendarHighlightRange calendarHighlightRange2 = new System.Windows.Forms.Calendar.CalendarHighlightRange();
            System.Windows.Forms.Calendar.CalendarHighlightRange calendarHighlightRange3 = new System.Windows.Forms.Calendar.CalendarHighlightRange();
            System.Windows.Forms.Calendar.CalendarHighlightRange calendarHighlightRange4 = new System.Windows.Forms.Calendar.CalendarHighlightRange();
            System.Windows.Forms.Calendar.CalendarHighlightRange calendarHighlightRange5 = new System.Windows.Forms.Calendar.CalendarHighlightRange();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.CategoryGroupBox = new System.Windows.Forms.GroupBox();
            this.Browser = new Cobra.Custom.CBrowserGrid();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backGroundColorColumn = new Cobra.Custom.IdentityColumn();
            this.idColumn = new Cobra.Custom.IdentityColumn();
            this.browserTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.xCalendarDataSet = new CalendarTray.XCalendarDataSet();
            this.reklamGroupBox = new System.Windows.Forms.GroupBox();
            this.orderPanel = new System.Windows.Forms.Panel();
            this.orderLinkPanel = new System.Windows.Forms.Panel();
            this.orderLinkLabel = new System.Windows.Forms.LinkLabel();
            this.thankLabel = new System.Windows.Forms.Label();
            this.licenceNameLabel = new System.Windows.Forms.Label();
            this.userLabel = new System.Windows.Forms.Label();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.monthGroupBox = new System.Windows.Forms.GroupBox();
            this.monthView = new System.Windows.Forms.Calendar.MonthView();
            this.dayGroupBox = new System.Windows.Forms.GroupBox();
            this.calendar = new System.Windows.Forms.Calendar.Calendar();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newItem1HoursBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.newItem2HoursBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.newItem4HoursBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.newItem8HoursBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.editItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator100 = new System.Windows.Forms.ToolStripSeparator();
            this.otherColorTagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.patternToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagonalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator101 = new System.Windows.Forms.ToolStripSeparator();
            this.repeatItemMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.oneWeekBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.twoWeekBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.fourWeekBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.quarterYearlyBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator102 = new System.Windows.Forms.ToolStripSeparator();
            this.timescaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minutesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minutestoolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.minutesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.minutesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.minutesToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator103 = new System.Windows.Forms.ToolStripSeparator();
            this.selectImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.northToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.southToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.westToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.emailSendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hourBeforeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayBeforeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.googleKüldésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SepPanel = new System.Windows.Forms.Panel();
            this.ItemTextPanel = new System.Windows.Forms.Panel();
            this.ItemTextBox = new System.Windows.Forms.TextBox();
            this.lorlaliaCalendarBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelPanel = new System.Windows.Forms.Panel();
            this.noteLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lorlaliaCategoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.categoryFormDataSet = new CalendarTray.CategoryFormDataSet();
            this.contextMenuStrip_old = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.filterEdit = new System.Windows.Forms.TextBox();
            this.filterLabel = new System.Windows.Forms.Label();
            this.fromDateLabel = new System.Windows.Forms.Label();
            this.searchNextBtn = new System.Windows.Forms.Button();
            this.searchBackBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.fromDateEdit = new Cobra.Custom.DateEdit();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.settingsMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.settingsToolStripBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.emailToolStripBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.maintenanceMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.categoryBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.unworkingDaysBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.namedaysBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.familyCelebrationLoadingBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.contactListBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.familyCelebrationBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.helpMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.descriptionToolStripBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.LicenceCheckingBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.openLogToolStripBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteLogToolStripBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.checkNewVersionBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.relatedNameLabel = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.relatedGroupBox = new System.Windows.Forms.GroupBox();
            this.relatedDataLinkLabel = new System.Windows.Forms.LinkLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.searchGroupBox = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.menuGroupBox = new System.Windows.Forms.GroupBox();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.CategoryGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xCalendarDataSet)).BeginInit();
            this.reklamGroupBox.SuspendLayout();
            this.orderPanel.SuspendLayout();
            this.orderLinkPanel.SuspendLayout();
            this.monthGroupBox.SuspendLayout();
            this.dayGroupBox.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.ItemTextPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lorlaliaCalendarBindingSource)).BeginInit();
            this.labelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lorlaliaCategoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryFormDataSet)).BeginInit();
            this.contextMenuStrip_old.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panel6.SuspendLayout();
            this.relatedGroupBox.SuspendLayout();
            this.searchGroupBox.SuspendLayout();
            this.menuGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.splitContainer1);
            this.MainPanel.Controls.Add(this.panel1);
            this.MainPanel.Controls.Add(this.panel6);
            this.MainPanel.Size = new System.Drawing.Size(984, 606);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 41);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.CategoryGroupBox);
            this.splitContainer1.Panel1.Controls.Add(this.reklamGroupBox);
            this.splitContainer1.Panel1.Controls.Add(this.monthGroupBox);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(6, 0, 3, 6);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dayGroupBox);
            this.splitContainer1.Panel2.Controls.Add(this.SepPanel);
            this.splitContainer1.Panel2.Controls.Add(this.ItemTextPanel);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3, 0, 6, 6);
            this.splitContainer1.Size = new System.Drawing.Size(984, 565);
            this.splitContainer1.SplitterDistance = 264;
            this.splitContainer1.TabIndex = 0;
            // 
            // CategoryGroupBox
            // 
            this.CategoryGroupBox.Controls.Add(this.Browser);
            this.CategoryGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CategoryGroupBox.Location = new System.Drawing.Point(6, 302);
            this.CategoryGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.CategoryGroupBox.Name = "CategoryGroupBox";
            this.CategoryGroupBox.Size = new System.Drawing.Size(255, 137);
            this.CategoryGroupBox.TabIndex = 1;
            this.CategoryGroupBox.TabStop = false;
            // 
            // Browser
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Browser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.Browser.AutoGenerateColumns = false;
            this.Browser.BackgroundColor = System.Drawing.Color.White;
            this.Browser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.colorColumn,
            this.backGroundColorColumn,
            this.idColumn});
            this.Browser.DataSource = this.browserTableBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(3, 17);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpen = false;
            this.Browser.ShowRefresh = false;
            this.Browser.Size = new System.Drawing.Size(249, 117);
            this.Browser.TabIndex = 8;
            this.Browser.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Browser_CellClick);
            this.Browser.SelectionChanged += new System.EventHandler(this.Browser_SelectionChanged);
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Kategória";
            this.nameColumn.Name = "nameColumn";
            // 
            // colorColumn
            // 
            this.colorColumn.DataPropertyName = "Color";
            this.colorColumn.HeaderText = "Szín";
            this.colorColumn.Name = "colorColumn";
            this.colorColumn.Width = 35;
            // 
            // backGroundColorColumn
            // 
            this.backGroundColorColumn.DataPropertyName = "BackGroundColor";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.backGroundColorColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.backGroundColorColumn.HeaderText = "BackGroundColor";
            this.backGroundColorColumn.Name = "backGroundColorColumn";
            this.backGroundColorColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.backGroundColorColumn.Visible = false;
            this.backGroundColorColumn.Width = 60;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idColumn.Visible = false;
            this.idColumn.Width = 30;
            // 
            // browserTableBindingSource
            // 
            this.browserTableBindingSource.DataMember = "BrowserTable";
            this.browserTableBindingSource.DataSource = this.xCalendarDataSet;
            // 
            // xCalendarDataSet
            // 
            this.xCalendarDataSet.DataSetName = "XCalendarDataSet";
            this.xCalendarDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reklamGroupBox
            // 
            this.reklamGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.reklamGroupBox.Controls.Add(this.orderPanel);
            this.reklamGroupBox.Controls.Add(this.webBrowser);
            this.reklamGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.reklamGroupBox.Location = new System.Drawing.Point(6, 439);
            this.reklamGroupBox.Name = "reklamGroupBox";
            this.reklamGroupBox.Size = new System.Drawing.Size(255, 120);
            this.reklamGroupBox.TabIndex = 9;
            this.reklamGroupBox.TabStop = false;
            // 
            // orderPanel
            // 
            this.orderPanel.Controls.Add(this.orderLinkPanel);
            this.orderPanel.Controls.Add(this.thankLabel);
            this.orderPanel.Controls.Add(this.licenceNameLabel);
            this.orderPanel.Controls.Add(this.userLabel);
            this.orderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderPanel.Location = new System.Drawing.Point(3, 17);
            this.orderPanel.Name = "orderPanel";
            this.orderPanel.Size = new System.Drawing.Size(249, 100);
            this.orderPanel.TabIndex = 1;
            this.orderPanel.Visible = false;
            // 
            // orderLinkPanel
            // 
            this.orderLinkPanel.Controls.Add(this.orderLinkLabel);
            this.orderLinkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderLinkPanel.Location = new System.Drawing.Point(0, 75);
            this.orderLinkPanel.Name = "orderLinkPanel";
            this.orderLinkPanel.Size = new System.Drawing.Size(249, 25);
            this.orderLinkPanel.TabIndex = 3;
            // 
            // orderLinkLabel
            // 
            this.orderLinkLabel.Image = global::CalendarTray.Properties.Resources.buying_car;
            this.orderLinkLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.orderLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(255)))));
            this.orderLinkLabel.Location = new System.Drawing.Point(61, 5);
            this.orderLinkLabel.Name = "orderLinkLabel";
            this.orderLinkLabel.Size = new System.Drawing.Size(120, 13);
            this.orderLinkLabel.TabIndex = 1;
            this.orderLinkLabel.TabStop = true;
            this.orderLinkLabel.Text = "Licenc megrendelés";
            this.orderLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.orderLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.orderLinkLabel_LinkClicked);
            // 
            // thankLabel
            // 
            this.thankLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.thankLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.thankLabel.ForeColor = System.Drawing.Color.Gray;
            this.thankLabel.Location = new System.Drawing.Point(0, 35);
            this.thankLabel.Name = "thankLabel";
            this.thankLabel.Size = new System.Drawing.Size(249, 40);
            this.thankLabel.TabIndex = 2;
            this.thankLabel.Text = "Köszönjük, hogy korrekten jár el, és\r\nsaját licenccel használja a programot!";
            this.thankLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // licenceNameLabel
            // 
            this.licenceNameLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.licenceNameLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.licenceNameLabel.ForeColor = System.Drawing.Color.Gray;
            this.licenceNameLabel.Location = new System.Drawing.Point(0, 15);
            this.licenceNameLabel.Name = "licenceNameLabel";
            this.licenceNameLabel.Size = new System.Drawing.Size(249, 20);
            this.licenceNameLabel.TabIndex = 1;
            this.licenceNameLabel.Text = "<nem regisztrált>";
            this.licenceNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // userLabel
            // 
            this.userLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.userLabel.ForeColor = System.Drawing.Color.Gray;
            this.userLabel.Location = new System.Drawing.Point(0, 0);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(249, 15);
            this.userLabel.TabIndex = 0;
            this.userLabel.Text = "Regisztrált felhasználó:";
            this.userLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(3, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(246, 116);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.Url = new System.Uri("http://calendar.vendor.example", System.UriKind.Absolute);
            // 
            // monthGroupBox
            // 
            this.monthGroupBox.Controls.Add(this.monthView);
            this.monthGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.monthGroupBox.Location = new System.Drawing.Point(6, 0);
            this.monthGroupBox.Name = "monthGroupBox";
            this.monthGroupBox.Padding = new System.Windows.Forms.Padding(6);
            this.monthGroupBox.Size = new System.Drawing.Size(255, 302);
            this.monthGroupBox.TabIndex = 0;
            this.monthGroupBox.TabStop = false;
            // 
            // monthView
            // 
            this.monthView.ArrowsColor = System.Drawing.SystemColors.Window;
            this.monthView.ArrowsSelectedColor = System.Drawing.Color.Gold;
            this.monthView.DayBackgroundColor = System.Drawing.Color.White;
            this.monthView.DayGrayedText = System.Drawing.SystemColors.GrayText;
            this.monthView.DayNamesLength = 3;
            this.monthView.DaySelectedBackgroundColor = System.Drawing.SystemColors.GrayText;
            this.monthView.DaySelectedColor = System.Drawing.SystemColors.WindowText;
            this.monthView.DaySelectedTextColor = System.Drawing.SystemColors.HighlightText;
            this.monthView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthView.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.monthView.ItemPadding = new System.Windows.Forms.Padding(2);
            this.monthView.Location = new System.Drawing.Point(6, 20);
            this.monthView.MonthTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(154)))), ((int)(((byte)(89)))));
            this.monthView.MonthTitleColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(154)))), ((int)(((byte)(89)))));
            this.monthView.MonthTitleTextColor = System.Drawing.Color.White;
            this.monthView.MonthTitleTextColorInactive = System.Drawing.Color.White;
            this.monthView.Name = "monthView";
            this.monthView.SelectionMode = System.Windows.Forms.Calendar.MonthView.MonthViewSelection.Day;
            this.monthView.Size = new System.Drawing.Size(243, 276);
            this.monthView.TabIndex = 0;
            this.monthView.Text = "monthView1";
            this.monthView.TodayBorderColor = System.Drawing.Color.Black;
            this.monthView.SelectionChanged += new System.EventHandler(this.monthView_SelectionChanged);
            // 
            // dayGroupBox
            // 
            this.dayGroupBox.Controls.Add(this.calendar);
            this.dayGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dayGroupBox.Location = new System.Drawing.Point(3, 0);
            this.dayGroupBox.Name = "dayGroupBox";
            this.dayGroupBox.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.dayGroupBox.Size = new System.Drawing.Size(707, 503);
            this.dayGroupBox.TabIndex = 0;
            this.dayGroupBox.TabStop = false;
            // 
            // calendar
            // 
            this.calendar.BackColor = System.Drawing.SystemColors.Control;
            this.calendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.calendar.ContextMenuStrip = this.contextMenuStrip;
            this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.calendar.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            calendarHighlightRange1.DayOfWeek = System.DayOfWeek.Monday;
            calendarHighlightRange1.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange1.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange2.DayOfWeek = System.DayOfWeek.Tuesday;
            calendarHighlightRange2.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange2.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange3.DayOfWeek = System.DayOfWeek.Wednesday;
            calendarHighlightRange3.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange3.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange4.DayOfWeek = System.DayOfWeek.Thursday;
            calendarHighlightRange4.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange4.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange5.DayOfWeek = System.DayOfWeek.Friday;
            calendarHighlightRange5.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange5.StartTime = System.TimeSpan.Parse("08:00:00");
            this.calendar.HighlightRanges = new System.Windows.Forms.Calendar.CalendarHighlightRange[] {
        calendarHighlightRange1,
        calendarHighlightRange2,
        calendarHighlightRange3,
        calendarHighlightRange4,
        calendarHighlightRange5};
            this.calendar.ItemsDateFormat = "MMM/dd";
            this.calendar.Location = new System.Drawing.Point(6, 14);
            this.calendar.MaximumFullDays = 14;
            this.calendar.Name = "calendar";
            this.calendar.Size = new System.Drawing.Size(695, 483);
            this.calendar.TabIndex = 0;
            this.calendar.Text = "calendar1";
            this.calendar.TimeScale = System.Windows.Forms.Calendar.CalendarTimeScale.SixtyMinutes;
            this.calendar.ItemCreated += new System.Windows.Forms.Calendar.Calendar.CalendarItemCancelEventHandler(this.calendar_ItemCreated);
            this.calendar.ItemDeleted += new System.Windows.Forms.Calendar.Calendar.CalendarItemEventHandler(this.calendar_ItemDeleted);
            this.calendar.ItemTextEdited += new System.Windows.Forms.Calendar.Calendar.CalendarItemCancelEventHandler(this.calendar_ItemTextEdited);
            this.calendar.ItemDatesChanged += new System.Windows.Forms.Calendar.Calendar.CalendarItemEventHandler(this.calendar_ItemDatesChanged);
            this.calendar.ItemClick += new System.Windows.Forms.Calendar.Calendar.CalendarItemEventHandler(this.calendar_ItemClick);
            this.calendar.ItemDoubleClick += new System.Windows.Forms.Calendar.Calendar.CalendarItemEventHandler(this.calendar_ItemDoubleClick);
            this.calendar.ItemMouseHover += new System.Windows.Forms.Calendar.Calendar.CalendarItemEventHandler(this.calendar_ItemMouseHover);
            this.calendar.DayHeaderClick += new System.Windows.Forms.Calendar.Calendar.CalendarDayEventHandler(this.calendar_DayHeaderClick);
            this.calendar.Click += new System.EventHandler(this.calendar_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newItemToolStripMenuItem,
            this.editItemToolStripMenuItem,
            this.changeCategoryToolStripMenuItem,
            this.deleteItemToolStripMenuItem,
            this.toolStripSeparator100,
            this.otherColorTagToolStripMenuItem,
            this.patternToolStripMenuItem,
            this.toolStripSeparator101,
            this.repeatItemMenu,
            this.toolStripSeparator102,
            this.timescaleToolStripMenuItem,
            this.toolStripSeparator103,
            this.selectImageToolStripMenuItem,
            this.imageAlignmentToolStripMenuItem,
            this.imageDeleteToolStripMenuItem,
            this.toolStripSeparator1,
            this.emailSendingToolStripMenuItem,
            this.googleKüldésToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(225, 320);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // newItemToolStripMenuItem
            // 
            this.newItemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newItem1HoursBtn,
            this.newItem2HoursBtn,
            this.newItem4HoursBtn,
            this.newItem8HoursBtn});
            this.newItemToolStripMenuItem.Name = "newItemToolStripMenuItem";
            this.newItemToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.newItemToolStripMenuItem.Text = "Új bejegyzés";
            // 
            // newItem1HoursBtn
            // 
            this.newItem1HoursBtn.Image = global::CalendarTray.Properties.Resources.rec_save;
            this.newItem1HoursBtn.Name = "newItem1HoursBtn";
            this.newItem1HoursBtn.Size = new System.Drawing.Size(105, 22);
            this.newItem1HoursBtn.Text = "1 órás";
            this.newItem1HoursBtn.Click += new System.EventHandler(this.newItem1HoursBtn_Click);
            // 
            // newItem2HoursBtn
            // 
            this.newItem2HoursBtn.Image = global::CalendarTray.Properties.Resources.rec_save;
            this.newItem2HoursBtn.Name = "newItem2HoursBtn";
            this.newItem2HoursBtn.Size = new System.Drawing.Size(105, 22);
            this.newItem2HoursBtn.Text = "2 órás";
            this.newItem2HoursBtn.Click += new System.EventHandler(this.newItem2HoursBtn_Click);
            // 
            // newItem4HoursBtn
            // 
            this.newItem4HoursBtn.Image = global::CalendarTray.Properties.Resources.rec_save;
            this.newItem4HoursBtn.Name = "newItem4HoursBtn";
            this.newItem4HoursBtn.Size = new System.Drawing.Size(105, 22);
            this.newItem4HoursBtn.Text = "4 órás";
            this.newItem4HoursBtn.Click += new System.EventHandler(this.newItem4HoursBtn_Click);
            // 
            // newItem8HoursBtn
            // 
            this.newItem8HoursBtn.Image = global::CalendarTray.Properties.Resources.rec_save;
            this.newItem8HoursBtn.Name = "newItem8HoursBtn";
            this.newItem8HoursBtn.Size = new System.Drawing.Size(105, 22);
            this.newItem8HoursBtn.Text = "8 órás";
            this.newItem8HoursBtn.Click += new System.EventHandler(this.newItem8HoursBtn_Click);
            // 
            // editItemToolStripMenuItem
            // 
            this.editItemToolStripMenuItem.Image = global::CalendarTray.Properties.Resources.modify_mode;
            this.editItemToolStripMenuItem.Name = "editItemToolStripMenuItem";
            this.editItemToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.editItemToolStripMenuItem.Text = "Bejegyzés szöveg szerkesztés";
            this.editItemToolStripMenuItem.Click += new System.EventHandler(this.editItemToolStripMenuItem_Click);
            // 
            // changeCategoryToolStripMenuItem
            // 
            this.changeCategoryToolStripMenuItem.Image = global::CalendarTray.Properties.Resources.change_color;
            this.changeCategoryToolStripMenuItem.Name = "changeCategoryToolStripMenuItem";
            this.changeCategoryToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.changeCategoryToolStripMenuItem.Text = "Bejegyzés kategória csere";
            this.changeCategoryToolStripMenuItem.Click += new System.EventHandler(this.changeCategoryToolStripMenuItem_Click);
            // 
            // deleteItemToolStripMenuItem
            // 
            this.deleteItemToolStripMenuItem.Image = global::CalendarTray.Properties.Resources.cancel_data;
            this.deleteItemToolStripMenuItem.Name = "deleteItemToolStripMenuItem";
            this.deleteItemToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.deleteItemToolStripMenuItem.Text = "Bejegyzés törlése";
            this.deleteItemToolStripMenuItem.Click += new System.EventHandler(this.deleteItemToolStripMenuItem_Click);
            // 
            // toolStripSeparator100
            // 
            this.toolStripSeparator100.Name = "toolStripSeparator100";
            this.toolStripSeparator100.Size = new System.Drawing.Size(221, 6);
            // 
            // otherColorTagToolStripMenuItem
            // 
            this.otherColorTagToolStripMenuItem.Image = global::CalendarTray.Properties.Resources.BackColor;
            this.otherColorTagToolStripMenuItem.Name = "otherColorTagToolStripMenuItem";
            this.otherColorTagToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.otherColorTagToolStripMenuItem.Text = "Háttérszín...";
            this.otherColorTagToolStripMenuItem.Visible = false;
            this.otherColorTagToolStripMenuItem.Click += new System.EventHandler(this.otherColorTagToolStripMenuItem_Click);
            // 
            // patternToolStripMenuItem
            // 
            this.patternToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagonalToolStripMenuItem,
            this.verticalToolStripMenuItem,
            this.horizontalToolStripMenuItem,
            this.hatchToolStripMenuItem,
            this.toolStripMenuItem3,
            this.noneToolStripMenuItem});
            this.patternToolStripMenuItem.Image = global::CalendarTray.Properties.Resources.satirozas;
            this.patternToolStripMenuItem.Name = "patternToolStripMenuItem";
            this.patternToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.patternToolStripMenuItem.Text = "Háttér satírozás";
            // 
            // diagonalToolStripMenuItem
            // 
            this.diagonalToolStripMenuItem.Name = "diagonalToolStripMenuItem";
            this.diagonalToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.diagonalToolStripMenuItem.Text = "Átlós";
            this.diagonalToolStripMenuItem.Click += new System.EventHandler(this.diagonalToolStripMenuItem_Click);
            // 
            // verticalToolStripMenuItem
            // 
            this.verticalToolStripMenuItem.Name = "verticalToolStripMenuItem";
            this.verticalToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.verticalToolStripMenuItem.Text = "Függőleges";
            this.verticalToolStripMenuItem.Click += new System.EventHandler(this.verticalToolStripMenuItem_Click);
            // 
            // horizontalToolStripMenuItem
            // 
            this.horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
            this.horizontalToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.horizontalToolStripMenuItem.Text = "Vízszintes";
            this.horizontalToolStripMenuItem.Click += new System.EventHandler(this.horizontalToolStripMenuItem_Click);
            // 
            // hatchToolStripMenuItem
            // 
            this.hatchToolStripMenuItem.Name = "hatchToolStripMenuItem";
            this.hatchToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.hatchToolStripMenuItem.Text = "Kereszt";
            this.hatchToolStripMenuItem.Click += new System.EventHandler(this.hatchToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(132, 6);
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.noneToolStripMenuItem.Text = "Nincs";
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);
            // 
            // toolStripSeparator101
            // 
            this.toolStripSeparator101.Name = "toolStripSeparator101";
            this.toolStripSeparator101.Size = new System.Drawing.Size(221, 6);
            // 
            // repeatItemMenu
            // 
            this.repeatItemMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dailyBtn,
            this.oneWeekBtn,
            this.twoWeekBtn,
            this.fourWeekBtn,
            this.monthlyBtn,
            this.quarterYearlyBtn});
            this.repeatItemMenu.Image = global::CalendarTray.Properties.Resources.rec_save_group;
            this.repeatItemMenu.Name = "repeatItemMenu";
            this.repeatItemMenu.Size = new System.Drawing.Size(224, 22);
            this.repeatItemMenu.Text = "Ismétlődés";
            // 
            // dailyBtn
            // 
            this.dailyBtn.Name = "dailyBtn";
            this.dailyBtn.Size = new System.Drawing.Size(148, 22);
            this.dailyBtn.Text = "naponta";
            this.dailyBtn.Click += new System.EventHandler(this.dailyBtn_Click);
            // 
            // oneWeekBtn
            // 
            this.oneWeekBtn.Name = "oneWeekBtn";
            this.oneWeekBtn.Size = new System.Drawing.Size(148, 22);
            this.oneWeekBtn.Text = "hetente";
            this.oneWeekBtn.Click += new System.EventHandler(this.oneWeekBtn_Click);
            // 
            // twoWeekBtn
            // 
            this.twoWeekBtn.Name = "twoWeekBtn";
            this.twoWeekBtn.Size = new System.Drawing.Size(148, 22);
            this.twoWeekBtn.Text = "2 hetente";
            this.twoWeekBtn.Click += new System.EventHandler(this.twoWeekBtn_Click);
            // 
            // fourWeekBtn
            // 
            this.fourWeekBtn.Name = "fourWeekBtn";
            this.fourWeekBtn.Size = new System.Drawing.Size(148, 22);
            this.fourWeekBtn.Text = "4 hetente";
            this.fourWeekBtn.Click += new System.EventHandler(this.fourWeekBtn_Click);
            // 
            // monthlyBtn
            // 
            this.monthlyBtn.Name = "monthlyBtn";
            this.monthlyBtn.Size = new System.Drawing.Size(148, 22);
            this.monthlyBtn.Text = "havonta";
            this.monthlyBtn.Click += new System.EventHandler(this.monthlyBtn_Click);
            // 
            // quarterYearlyBtn
            // 
            this.quarterYearlyBtn.Name = "quarterYearlyBtn";
            this.quarterYearlyBtn.Size = new System.Drawing.Size(148, 22);
            this.quarterYearlyBtn.Text = "negyedévente";
            this.quarterYearlyBtn.Click += new System.EventHandler(this.quarterYearlyBtn_Click);
            // 
            // toolStripSeparator102
            // 
            this.toolStripSeparator102.Name = "toolStripSeparator102";
            this.toolStripSeparator102.Size = new System.Drawing.Size(221, 6);
            this.toolStripSeparator102.Visible = false;
            // 
            // timescaleToolStripMenuItem
            // 
            this.timescaleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hourToolStripMenuItem,
            this.minutesToolStripMenuItem,
            this.minutestoolStripMenuItem4,
            this.minutesToolStripMenuItem1,
            this.minutesToolStripMenuItem2,
            this.minutesToolStripMenuItem3});
            this.timescaleToolStripMenuItem.Name = "timescaleToolStripMenuItem";
            this.timescaleToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.timescaleToolStripMenuItem.Text = "Időskála";
            // 
            // hourToolStripMenuItem
            // 
            this.hourToolStripMenuItem.Name = "hourToolStripMenuItem";
            this.hourToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.hourToolStripMenuItem.Text = "1 óra";
            this.hourToolStripMenuItem.Click += new System.EventHandler(this.hourToolStripMenuItem_Click);
            // 
            // minutesToolStripMenuItem
            // 
            this.minutesToolStripMenuItem.Name = "minutesToolStripMenuItem";
            this.minutesToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.minutesToolStripMenuItem.Text = "30 perc";
            this.minutesToolStripMenuItem.Click += new System.EventHandler(this.minutesToolStripMenuItem_Click);
            // 
            // minutestoolStripMenuItem4
            // 
            this.minutestoolStripMenuItem4.Name = "minutestoolStripMenuItem4";
            this.minutestoolStripMenuItem4.Size = new System.Drawing.Size(112, 22);
            this.minutestoolStripMenuItem4.Text = "15 perc";
            this.minutestoolStripMenuItem4.Click += new System.EventHandler(this.minutestoolStripMenuItem4_Click);
            // 
            // minutesToolStripMenuItem1
            // 
            this.minutesToolStripMenuItem1.Name = "minutesToolStripMenuItem1";
            this.minutesToolStripMenuItem1.Size = new System.Drawing.Size(112, 22);
            this.minutesToolStripMenuItem1.Text = "10 perc";
            this.minutesToolStripMenuItem1.Visible = false;
            this.minutesToolStripMenuItem1.Click += new System.EventHandler(this.minutesToolStripMenuItem1_Click);
            // 
            // minutesToolStripMenuItem2
            // 
            this.minutesToolStripMenuItem2.Name = "minutesToolStripMenuItem2";
            this.minutesToolStripMenuItem2.Size = new System.Drawing.Size(112, 22);
            this.minutesToolStripMenuItem2.Text = "6 perc";
            this.minutesToolStripMenuItem2.Visible = false;
            this.minutesToolStripMenuItem2.Click += new System.EventHandler(this.minutesToolStripMenuItem2_Click);
            // 
            // minutesToolStripMenuItem3
            // 
            this.minutesToolStripMenuItem3.Name = "minutesToolStripMenuItem3";
            this.minutesToolStripMenuItem3.Size = new System.Drawing.Size(112, 22);
            this.minutesToolStripMenuItem3.Text = "5 perc";
            this.minutesToolStripMenuItem3.Visible = false;
            this.minutesToolStripMenuItem3.Click += new System.EventHandler(this.minutesToolStripMenuItem3_Click);
            // 
            // toolStripSeparator103
            // 
            this.toolStripSeparator103.Name = "toolStripSeparator103";
            this.toolStripSeparator103.Size = new System.Drawing.Size(221, 6);
            this.toolStripSeparator103.Visible = false;
            // 
            // selectImageToolStripMenuItem
            // 
            this.selectImageToolStripMenuItem.Image = global::CalendarTray.Properties.Resources.image_new;
            this.selectImageToolStripMenuItem.Name = "selectImageToolStripMenuItem";
            this.selectImageToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.selectImageToolStripMenuItem.Text = "Kép választás...";
            this.selectImageToolStripMenuItem.Visible = false;
            this.selectImageToolStripMenuItem.Click += new System.EventHandler(this.selectImageToolStripMenuItem_Click);
            // 
            // imageAlignmentToolStripMenuItem
            // 
            this.imageAlignmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.northToolStripMenuItem,
            this.eastToolStripMenuItem,
            this.southToolStripMenuItem,
            this.westToolStripMenuItem});
            this.imageAlignmentToolStripMenuItem.Name = "imageAlignmentToolStripMenuItem";
            this.imageAlignmentToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.imageAlignmentToolStripMenuItem.Text = "Kép igazítás";
            this.imageAlignmentToolStripMenuItem.Visible = false;
            // 
            // northToolStripMenuItem
            // 
            this.northToolStripMenuItem.Name = "northToolStripMenuItem";
            this.northToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.northToolStripMenuItem.Text = "Fenn";
            this.northToolStripMenuItem.Click += new System.EventHandler(this.northToolStripMenuItem_Click);
            // 
            // eastToolStripMenuItem
            // 
            this.eastToolStripMenuItem.Name = "eastToolStripMenuItem";
            this.eastToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.eastToolStripMenuItem.Text = "Jobbra";
            this.eastToolStripMenuItem.Click += new System.EventHandler(this.eastToolStripMenuItem_Click);
            // 
            // southToolStripMenuItem
            // 
            this.southToolStripMenuItem.Name = "southToolStripMenuItem";
            this.southToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.southToolStripMenuItem.Text = "Lent";
            this.southToolStripMenuItem.Click += new System.EventHandler(this.southToolStripMenuItem_Click);
            // 
            // westToolStripMenuItem
            // 
            this.westToolStripMenuItem.Name = "westToolStripMenuItem";
            this.westToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.westToolStripMenuItem.Text = "Balra";
            this.westToolStripMenuItem.Click += new System.EventHandler(this.westToolStripMenuItem_Click);
            // 
            // imageDeleteToolStripMenuItem
            // 
            this.imageDeleteToolStripMenuItem.Image = global::CalendarTray.Properties.Resources.image_delete;
            this.imageDeleteToolStripMenuItem.Name = "imageDeleteToolStripMenuItem";
            this.imageDeleteToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.imageDeleteToolStripMenuItem.Text = "Kép törlése";
            this.imageDeleteToolStripMenuItem.Visible = false;
            this.imageDeleteToolStripMenuItem.Click += new System.EventHandler(this.imageDeleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(221, 6);
            // 
            // emailSendingToolStripMenuItem
            // 
            this.emailSendingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hourBeforeToolStripMenuItem,
            this.dayBeforeToolStripMenuItem});
            this.emailSendingToolStripMenuItem.Image = global::CalendarTray.Properties.Resources.email_resend;
            this.emailSendingToolStripMenuItem.Name = "emailSendingToolStripMenuItem";
            this.emailSendingToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.emailSendingToolStripMenuItem.Text = "Email küldés";
            // 
            // hourBeforeToolStripMenuItem
            // 
            this.hourBeforeToolStripMenuItem.Name = "hourBeforeToolStripMenuItem";
            this.hourBeforeToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.hourBeforeToolStripMenuItem.Text = "Előtte 1 órával";
            this.hourBeforeToolStripMenuItem.Click += new System.EventHandler(this.hourBeforeToolStripMenuItem_Click);
            // 
            // dayBeforeToolStripMenuItem
            // 
            this.dayBeforeToolStripMenuItem.Name = "dayBeforeToolStripMenuItem";
            this.dayBeforeToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.dayBeforeToolStripMenuItem.Text = "Elöző nap";
            this.dayBeforeToolStripMenuItem.Click += new System.EventHandler(this.dayBeforeToolStripMenuItem_Click);
            // 
            // googleKüldésToolStripMenuItem
            // 
            this.googleKüldésToolStripMenuItem.Name = "googleKüldésToolStripMenuItem";
            this.googleKüldésToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.googleKüldésToolStripMenuItem.Text = "Küldés Google naptárba";
            this.googleKüldésToolStripMenuItem.Visible = false;
            this.googleKüldésToolStripMenuItem.Click += new System.EventHandler(this.googleKüldésToolStripMenuItem_Click);
            // 
            // SepPanel
            // 
            this.SepPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.SepPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SepPanel.Location = new System.Drawing.Point(3, 503);
            this.SepPanel.Name = "SepPanel";
            this.SepPanel.Size = new System.Drawing.Size(707, 1);
            this.SepPanel.TabIndex = 2;
            this.SepPanel.Visible = false;
            // 
            // ItemTextPanel
            // 
            this.ItemTextPanel.Controls.Add(this.ItemTextBox);
            this.ItemTextPanel.Controls.Add(this.labelPanel);
            this.ItemTextPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ItemTextPanel.Location = new System.Drawing.Point(3, 504);
            this.ItemTextPanel.Name = "ItemTextPanel";
            this.ItemTextPanel.Padding = new System.Windows.Forms.Padding(6, 6, 6, 0);
            this.ItemTextPanel.Size = new System.Drawing.Size(707, 55);
            this.ItemTextPanel.TabIndex = 0;
            // 
            // ItemTextBox
            // 
            this.ItemTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lorlaliaCalendarBindingSource, "Note", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.ItemTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemTextBox.Enabled = false;
            this.ItemTextBox.Location = new System.Drawing.Point(57, 6);
            this.ItemTextBox.Multiline = true;
            this.ItemTextBox.Name = "ItemTextBox";
            this.ItemTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ItemTextBox.Size = new System.Drawing.Size(644, 49);
            this.ItemTextBox.TabIndex = 0;
            // 
            // lorlaliaCalendarBindingSource
            // 
            this.lorlaliaCalendarBindingSource.DataMember = "LorlaliaCalendar";
            this.lorlaliaCalendarBindingSource.DataSource = this.xCalendarDataSet;
            // 
            // labelPanel
            // 
            this.labelPanel.Controls.Add(this.noteLabel);
            this.labelPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPanel.Location = new System.Drawing.Point(6, 6);
            this.labelPanel.Name = "labelPanel";
            this.labelPanel.Size = new System.Drawing.Size(51, 49);
            this.labelPanel.TabIndex = 2;
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(7, 7);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(39, 13);
            this.noteLabel.TabIndex = 1;
            this.noteLabel.Text = "Leírás:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(172)))), ((int)(((byte)(150)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 1);
            this.panel1.TabIndex = 10;
            // 
            // lorlaliaCategoryBindingSource
            // 
            this.lorlaliaCategoryBindingSource.DataMember = "LorlaliaCategory";
            this.lorlaliaCategoryBindingSource.DataSource = this.categoryFormDataSet;
            // 
            // categoryFormDataSet
            // 
            this.categoryFormDataSet.DataSetName = "CategoryFormDataSet";
            this.categoryFormDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // contextMenuStrip_old
            // 
            this.contextMenuStrip_old.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripSeparator2,
            this.toolStripMenuItem10,
            this.toolStripMenuItem16,
            this.toolStripSeparator4,
            this.toolStripMenuItem23,
            this.toolStripMenuItem24,
            this.toolStripMenuItem29,
            this.toolStripSeparator5,
            this.toolStripMenuItem30,
            this.toolStripMenuItem31,
            this.toolStripSeparator6,
            this.toolStripMenuItem32});
            this.contextMenuStrip_old.Name = "contextMenuStrip1";
            this.contextMenuStrip_old.Size = new System.Drawing.Size(225, 314);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem4.Text = "Piros háttér";
            this.toolStripMenuItem4.Visible = false;
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem6.Text = "Sárga háttér";
            this.toolStripMenuItem6.Visible = false;
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem7.Text = "Zöld háttér";
            this.toolStripMenuItem7.Visible = false;
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem8.Text = "Kék háttér";
            this.toolStripMenuItem8.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem9.Text = "Egyéb háttérszín...";
            this.toolStripMenuItem9.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(221, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.toolStripSeparator3,
            this.toolStripMenuItem15});
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem10.Text = "Háttér satírozás";
            this.toolStripMenuItem10.Visible = false;
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(135, 22);
            this.toolStripMenuItem11.Text = "Átlós";
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(135, 22);
            this.toolStripMenuItem12.Text = "Függőleges";
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(135, 22);
            this.toolStripMenuItem13.Text = "Vízszintes";
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(135, 22);
            this.toolStripMenuItem14.Text = "Kereszt";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(132, 6);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(135, 22);
            this.toolStripMenuItem15.Text = "Nincs";
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem17,
            this.toolStripMenuItem18,
            this.toolStripMenuItem19,
            this.toolStripMenuItem20,
            this.toolStripMenuItem21,
            this.toolStripMenuItem22});
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem16.Text = "Időskála";
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem17.Text = "1 óra";
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem18.Text = "30 perc";
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem19.Text = "15 perc";
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem20.Text = "10 perc";
            this.toolStripMenuItem20.Visible = false;
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem21.Text = "6 perc";
            this.toolStripMenuItem21.Visible = false;
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem22.Text = "5 perc";
            this.toolStripMenuItem22.Visible = false;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem23.Text = "Kép választás...";
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem25,
            this.toolStripMenuItem26,
            this.toolStripMenuItem27,
            this.toolStripMenuItem28});
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem24.Text = "Kép igazítás";
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuItem25.Text = "Észak";
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuItem26.Text = "Kelet";
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuItem27.Text = "Dél";
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuItem28.Text = "Nyugat";
            // 
            // toolStripMenuItem29
            // 
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem29.Text = "Kép törlése";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItem30
            // 
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem30.Text = "Bejegyzés szöveg szerkesztés";
            // 
            // toolStripMenuItem31
            // 
            this.toolStripMenuItem31.Name = "toolStripMenuItem31";
            this.toolStripMenuItem31.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem31.Text = "Bejegyzés törlése";
            this.toolStripMenuItem31.Visible = false;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItem32
            // 
            this.toolStripMenuItem32.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem33,
            this.toolStripMenuItem34,
            this.toolStripMenuItem35,
            this.toolStripMenuItem36,
            this.toolStripMenuItem37,
            this.toolStripMenuItem38});
            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            this.toolStripMenuItem32.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem32.Text = "Ismétlődés";
            // 
            // toolStripMenuItem33
            // 
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem33.Text = "naponta";
            // 
            // toolStripMenuItem34
            // 
            this.toolStripMenuItem34.Name = "toolStripMenuItem34";
            this.toolStripMenuItem34.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem34.Text = "hetente";
            // 
            // toolStripMenuItem35
            // 
            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            this.toolStripMenuItem35.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem35.Text = "2 hetente";
            // 
            // toolStripMenuItem36
            // 
            this.toolStripMenuItem36.Name = "toolStripMenuItem36";
            this.toolStripMenuItem36.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem36.Text = "4 hetente";
            // 
            // toolStripMenuItem37
            // 
            this.toolStripMenuItem37.Name = "toolStripMenuItem37";
            this.toolStripMenuItem37.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem37.Text = "havonta";
            // 
            // toolStripMenuItem38
            // 
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem38.Text = "negyedévente";
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(0, 0);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(281, 30);
            this.miniToolStrip.TabIndex = 9;
            // 
            // filterEdit
            // 
            this.filterEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterEdit.Location = new System.Drawing.Point(109, 11);
            this.filterEdit.Name = "filterEdit";
            this.filterEdit.Size = new System.Drawing.Size(125, 21);
            this.filterEdit.TabIndex = 68;
            // 
            // filterLabel
            // 
            this.filterLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterLabel.AutoSize = true;
            this.filterLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.filterLabel.Location = new System.Drawing.Point(5, 15);
            this.filterLabel.Name = "filterLabel";
            this.filterLabel.Size = new System.Drawing.Size(98, 13);
            this.filterLabel.TabIndex = 69;
            this.filterLabel.Text = "Leírás tartalmazza:";
            this.filterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fromDateLabel
            // 
            this.fromDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fromDateLabel.AutoSize = true;
            this.fromDateLabel.Location = new System.Drawing.Point(339, 15);
            this.fromDateLabel.Name = "fromDateLabel";
            this.fromDateLabel.Size = new System.Drawing.Size(49, 13);
            this.fromDateLabel.TabIndex = 70;
            this.fromDateLabel.Text = "dátumtól";
            // 
            // searchNextBtn
            // 
            this.searchNextBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchNextBtn.Image = global::CalendarTray.Properties.Resources.right;
            this.searchNextBtn.Location = new System.Drawing.Point(415, 10);
            this.searchNextBtn.Name = "searchNextBtn";
            this.searchNextBtn.Size = new System.Drawing.Size(23, 23);
            this.searchNextBtn.TabIndex = 74;
            this.searchNextBtn.UseVisualStyleBackColor = true;
            this.searchNextBtn.Click += new System.EventHandler(this.searchNextBtn_Click);
            // 
            // searchBackBtn
            // 
            this.searchBackBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBackBtn.Image = global::CalendarTray.Properties.Resources.left;
            this.searchBackBtn.Location = new System.Drawing.Point(394, 10);
            this.searchBackBtn.Name = "searchBackBtn";
            this.searchBackBtn.Size = new System.Drawing.Size(23, 23);
            this.searchBackBtn.TabIndex = 73;
            this.searchBackBtn.UseVisualStyleBackColor = true;
            this.searchBackBtn.Click += new System.EventHandler(this.searchBackBtn_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(238, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 72;
            this.label2.Text = "-->";
            // 
            // fromDateEdit
            // 
            this.fromDateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fromDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.fromDateEdit.Location = new System.Drawing.Point(264, 11);
            this.fromDateEdit.Name = "fromDateEdit";
            this.fromDateEdit.Size = new System.Drawing.Size(70, 21);
            this.fromDateEdit.TabIndex = 71;
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsMenu,
            this.toolStripSeparator7,
            this.maintenanceMenu,
            this.toolStripSeparator9,
            this.helpMenu});
            this.toolStrip.Location = new System.Drawing.Point(6, 8);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(272, 25);
            this.toolStrip.TabIndex = 10;
            this.toolStrip.Text = "toolStrip1";
            // 
            // settingsMenu
            // 
            this.settingsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripBtn,
            this.emailToolStripBtn});
            this.settingsMenu.Image = global::CalendarTray.Properties.Resources.gear;
            this.settingsMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.settingsMenu.Name = "settingsMenu";
            this.settingsMenu.Size = new System.Drawing.Size(92, 22);
            this.settingsMenu.Text = "Beállítások";
            // 
            // settingsToolStripBtn
            // 
            this.settingsToolStripBtn.Image = global::CalendarTray.Properties.Resources.gear;
            this.settingsToolStripBtn.Name = "settingsToolStripBtn";
            this.settingsToolStripBtn.Size = new System.Drawing.Size(225, 22);
            this.settingsToolStripBtn.Text = "Működési beállítások";
            this.settingsToolStripBtn.Click += new System.EventHandler(this.settingsToolStripBtn_Click);
            // 
            // emailToolStripBtn
            // 
            this.emailToolStripBtn.Image = global::CalendarTray.Properties.Resources.gear;
            this.emailToolStripBtn.Name = "emailToolStripBtn";
            this.emailToolStripBtn.Size = new System.Drawing.Size(225, 22);
            this.emailToolStripBtn.Text = "Levelezési (email) beállítások";
            this.emailToolStripBtn.Click += new System.EventHandler(this.emailToolStripBtn_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // maintenanceMenu
            // 
            this.maintenanceMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.categoryBtn,
            this.toolStripSeparator13,
            this.restoreMenu,
            this.downloadMenu,
            this.toolStripSeparator15,
            this.contactListBtn,
            this.familyCelebrationBtn});
            this.maintenanceMenu.Image = global::CalendarTray.Properties.Resources.maintenance;
            this.maintenanceMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.maintenanceMenu.Name = "maintenanceMenu";
            this.maintenanceMenu.Size = new System.Drawing.Size(102, 22);
            this.maintenanceMenu.Text = "Karbantartás";
            // 
            // categoryBtn
            // 
            this.categoryBtn.Image = global::CalendarTray.Properties.Resources.modify_mode;
            this.categoryBtn.Name = "categoryBtn";
            this.categoryBtn.Size = new System.Drawing.Size(209, 22);
            this.categoryBtn.Text = "Kategóriák";
            this.categoryBtn.Click += new System.EventHandler(this.categoryBtn_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(206, 6);
            // 
            // restoreMenu
            // 
            this.restoreMenu.Image = global::CalendarTray.Properties.Resources.import;
            this.restoreMenu.Name = "restoreMenu";
            this.restoreMenu.Size = new System.Drawing.Size(209, 22);
            this.restoreMenu.Text = "Adatok visszaállítása";
            this.restoreMenu.Click += new System.EventHandler(this.restoreBtn_Click);
            // 
            // downloadMenu
            // 
            this.downloadMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.unworkingDaysBtn,
            this.namedaysBtn,
            this.familyCelebrationLoadingBtn});
            this.downloadMenu.Image = global::CalendarTray.Properties.Resources.import;
            this.downloadMenu.Name = "downloadMenu";
            this.downloadMenu.Size = new System.Drawing.Size(209, 22);
            this.downloadMenu.Text = "Tárgyévi adatok betöltése";
            // 
            // unworkingDaysBtn
            // 
            this.unworkingDaysBtn.Name = "unworkingDaysBtn";
            this.unworkingDaysBtn.Size = new System.Drawing.Size(184, 22);
            this.unworkingDaysBtn.Text = "Munkaszüneti napok";
            this.unworkingDaysBtn.Click += new System.EventHandler(this.unworkingDaysBtn_Click);
            // 
            // namedaysBtn
            // 
            this.namedaysBtn.Name = "namedaysBtn";
            this.namedaysBtn.Size = new System.Drawing.Size(184, 22);
            this.namedaysBtn.Text = "Névnapok";
            this.namedaysBtn.Click += new System.EventHandler(this.namedaysBtn_Click);
            // 
            // familyCelebrationLoadingBtn
            // 
            this.familyCelebrationLoadingBtn.Name = "familyCelebrationLoadingBtn";
            this.familyCelebrationLoadingBtn.Size = new System.Drawing.Size(184, 22);
            this.familyCelebrationLoadingBtn.Text = "Családi ünnepek";
            this.familyCelebrationLoadingBtn.Click += new System.EventHandler(this.familyCelebrationLoadingBtn_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(206, 6);
            // 
            // contactListBtn
            // 
            this.contactListBtn.Image = global::CalendarTray.Properties.Resources.home;
            this.contactListBtn.Name = "contactListBtn";
            this.contactListBtn.Size = new System.Drawing.Size(209, 22);
            this.contactListBtn.Text = "Címtár";
            this.contactListBtn.Click += new System.EventHandler(this.contactListBtn_Click);
            // 
            // familyCelebrationBtn
            // 
            this.familyCelebrationBtn.Image = global::CalendarTray.Properties.Resources.celebration;
            this.familyCelebrationBtn.Name = "familyCelebrationBtn";
            this.familyCelebrationBtn.Size = new System.Drawing.Size(209, 22);
            this.familyCelebrationBtn.Text = "Családi ünnepek";
            this.familyCelebrationBtn.Click += new System.EventHandler(this.familyCelebrationBtn_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.descriptionToolStripBtn,
            this.toolStripSeparator8,
            this.aboutToolStripBtn,
            this.toolStripSeparator10,
            this.LicenceCheckingBtn,
            this.toolStripSeparator11,
            this.openLogToolStripBtn,
            this.deleteLogToolStripBtn,
            this.toolStripSeparator14,
            this.checkNewVersionBtn});
            this.helpMenu.Image = global::CalendarTray.Properties.Resources.help2;
            this.helpMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(63, 22);
            this.helpMenu.Text = "Súgó";
            // 
            // descriptionToolStripBtn
            // 
            this.descriptionToolStripBtn.Image = global::CalendarTray.Properties.Resources.pdf;
            this.descriptionToolStripBtn.Name = "descriptionToolStripBtn";
            this.descriptionToolStripBtn.Size = new System.Drawing.Size(193, 22);
            this.descriptionToolStripBtn.Text = "Leírás";
            this.descriptionToolStripBtn.Click += new System.EventHandler(this.descriptionToolStripBtn_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(190, 6);
            // 
            // aboutToolStripBtn
            // 
            this.aboutToolStripBtn.Image = global::CalendarTray.Properties.Resources.info;
            this.aboutToolStripBtn.Name = "aboutToolStripBtn";
            this.aboutToolStripBtn.Size = new System.Drawing.Size(193, 22);
            this.aboutToolStripBtn.Text = "Névjegy";
            this.aboutToolStripBtn.Click += new System.EventHandler(this.aboutToolStripBtn_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(190, 6);
            // 
            // LicenceCheckingBtn
            // 
            this.LicenceCheckingBtn.Image = global::CalendarTray.Properties.Resources.unaccounted;
            this.LicenceCheckingBtn.Name = "LicenceCheckingBtn";
            this.LicenceCheckingBtn.Size = new System.Drawing.Size(193, 22);
            this.LicenceCheckingBtn.Text = "Licenc ellenőrzés";
            this.LicenceCheckingBtn.Click += new System.EventHandler(this.LicenceCheckingBtn_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(190, 6);
            // 
            // openLogToolStripBtn
            // 
            this.openLogToolStripBtn.Image = global::CalendarTray.Properties.Resources.open;
            this.openLogToolStripBtn.Name = "openLogToolStripBtn";
            this.openLogToolStripBtn.Size = new System.Drawing.Size(193, 22);
            this.openLogToolStripBtn.Text = "Hibanapló megnyítása";
            this.openLogToolStripBtn.Click += new System.EventHandler(this.openLogToolStripBtn_Click);
            // 
            // deleteLogToolStripBtn
            // 
            this.deleteLogToolStripBtn.Image = global::CalendarTray.Properties.Resources.delete;
            this.deleteLogToolStripBtn.Name = "deleteLogToolStripBtn";
            this.deleteLogToolStripBtn.Size = new System.Drawing.Size(193, 22);
            this.deleteLogToolStripBtn.Text = "Hibanapló törlése";
            this.deleteLogToolStripBtn.Click += new System.EventHandler(this.deleteLogToolStripBtn_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(190, 6);
            // 
            // checkNewVersionBtn
            // 
            this.checkNewVersionBtn.Image = global::CalendarTray.Properties.Resources.version_icon;
            this.checkNewVersionBtn.Name = "checkNewVersionBtn";
            this.checkNewVersionBtn.Size = new System.Drawing.Size(193, 22);
            this.checkNewVersionBtn.Text = "Új verzió ellenörzés";
            this.checkNewVersionBtn.Click += new System.EventHandler(this.checkNewVersionBtn_Click);
            // 
            // relatedNameLabel
            // 
            this.relatedNameLabel.AutoSize = true;
            this.relatedNameLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.relatedNameLabel.ForeColor = System.Drawing.Color.Black;
            this.relatedNameLabel.Location = new System.Drawing.Point(89, 12);
            this.relatedNameLabel.Name = "relatedNameLabel";
            this.relatedNameLabel.Size = new System.Drawing.Size(12, 14);
            this.relatedNameLabel.TabIndex = 78;
            this.relatedNameLabel.Text = "-";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.relatedGroupBox);
            this.panel6.Controls.Add(this.panel3);
            this.panel6.Controls.Add(this.searchGroupBox);
            this.panel6.Controls.Add(this.panel2);
            this.panel6.Controls.Add(this.menuGroupBox);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.panel6.Size = new System.Drawing.Size(984, 40);
            this.panel6.TabIndex = 79;
            // 
            // relatedGroupBox
            // 
            this.relatedGroupBox.Controls.Add(this.relatedDataLinkLabel);
            this.relatedGroupBox.Controls.Add(this.relatedNameLabel);
            this.relatedGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.relatedGroupBox.Location = new System.Drawing.Point(312, 0);
            this.relatedGroupBox.Name = "relatedGroupBox";
            this.relatedGroupBox.Size = new System.Drawing.Size(217, 34);
            this.relatedGroupBox.TabIndex = 77;
            this.relatedGroupBox.TabStop = false;
            // 
            // relatedDataLinkLabel
            // 
            this.relatedDataLinkLabel.AutoSize = true;
            this.relatedDataLinkLabel.Location = new System.Drawing.Point(7, 12);
            this.relatedDataLinkLabel.Name = "relatedDataLinkLabel";
            this.relatedDataLinkLabel.Size = new System.Drawing.Size(83, 13);
            this.relatedDataLinkLabel.TabIndex = 79;
            this.relatedDataLinkLabel.TabStop = true;
            this.relatedDataLinkLabel.Text = "Aktuális naptár:";
            this.relatedDataLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.relatedDataLinkLabel_LinkClicked);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(529, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(6, 34);
            this.panel3.TabIndex = 80;
            // 
            // searchGroupBox
            // 
            this.searchGroupBox.Controls.Add(this.searchNextBtn);
            this.searchGroupBox.Controls.Add(this.fromDateEdit);
            this.searchGroupBox.Controls.Add(this.filterEdit);
            this.searchGroupBox.Controls.Add(this.fromDateLabel);
            this.searchGroupBox.Controls.Add(this.searchBackBtn);
            this.searchGroupBox.Controls.Add(this.label2);
            this.searchGroupBox.Controls.Add(this.filterLabel);
            this.searchGroupBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.searchGroupBox.Location = new System.Drawing.Point(535, 0);
            this.searchGroupBox.Name = "searchGroupBox";
            this.searchGroupBox.Size = new System.Drawing.Size(443, 34);
            this.searchGroupBox.TabIndex = 1;
            this.searchGroupBox.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(306, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(6, 34);
            this.panel2.TabIndex = 79;
            // 
            // menuGroupBox
            // 
            this.menuGroupBox.Controls.Add(this.toolStrip);
            this.menuGroupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.menuGroupBox.Location = new System.Drawing.Point(6, 0);
            this.menuGroupBox.Name = "menuGroupBox";
            this.menuGroupBox.Size = new System.Drawing.Size(300, 34);
            this.menuGroupBox.TabIndex = 0;
            this.menuGroupBox.TabStop = false;
            // 
            // XCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.MinimumSize = new System.Drawing.Size(263, 94);
            this.Name = "XCalendar";
            this.Text = "Naptár";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XCalendar_FormClosing);
            this.Load += new System.EventHandler(this.Calendar_Load);
            this.Shown += new System.EventHandler(this.Calendar_Shown);
            this.Controls.SetChildIndex(this.MainPanel, 0);
            this.MainPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.CategoryGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xCalendarDataSet)).EndInit();
            this.reklamGroupBox.ResumeLayout(false);
            this.orderPanel.ResumeLayout(false);
            this.orderLinkPanel.ResumeLayout(false);
            this.monthGroupBox.ResumeLayout(false);
            this.dayGroupBox.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ItemTextPanel.ResumeLayout(false);
            this.ItemTextPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lorlaliaCalendarBindingSource)).EndInit();
            this.labelPanel.ResumeLayout(false);
            this.labelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lorlaliaCategoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryFormDataSet)).EndInit();
            this.contextMenuStrip_old.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.relatedGroupBox.ResumeLayout(false);
            this.relatedGroupBox.PerformLayout();
            this.searchGroupBox.ResumeLayout(false);
            this.searchGroupBox.PerformLayout();
            this.menuGroupBox.ResumeLayout(false);
            this.menuGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }


		#endregion
    }
}
