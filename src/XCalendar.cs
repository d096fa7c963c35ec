/*
 * Main calendar window. It reads the data path list and the data files through DataManager into
 * typed datasets, turns each LorlaliaCalendar row into a CalendarItem, and shows only the items
 * that intersect the current view. calendarItems holds every item built from the table, and
 * PlaceItems copies the visible ones into the control, so each change to a row is followed by a
 * save and RefillCalendarItems. Load settles which DataPath.xml applies before LoadDataset runs.
 * Shown then picks the data path, fills the category grid, selects the default category, starts
 * the reminder timer and can check for updates. Context menu, search, repeat, import, backup and
 * restore handlers all work on the same xCalendarDataSet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.Mail;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cobra.Base;
using System.Windows.Forms.Calendar;
using System.IO;
using Cobra.Conto.Login;
using Cobra.Util;
using Cobra.Context;
using Cobra.Custom;
using LorlaLiaLicence.Licence;
using GoogleCalendarHelper;

namespace CalendarTray
{
	public partial class XCalendar : BaseForm
	{
		/// <summary>
		/// Both constructors set this to null and its setter is private, so nothing outside this
		/// class can assign it.
		/// </summary>
		public DateTime? ItemStartDate { get; private set; }
        private DataManagerDataSet dataManagerDataSet = new DataManagerDataSet();
		/// <summary>
		/// Start time of the last clicked item. RepeatItem uses it to find the row to copy,
		/// matching StartDateTime exactly, and it starts as today at midnight.
		/// </summary>
		private DateTime itemStartDate = DateTime.Today;
        private WaitBox waitBox = new WaitBox();
		/// <summary>
		/// Every item built by RefillCalendarItems, visible or not. PlaceItems filters this list
		/// into calendar.Items, so the list must be rebuilt before the control can show a changed
		/// row.
		/// </summary>
		private List<CalendarItem> calendarItems = new List<CalendarItem>();
		/// <summary>
		/// Last selected item found when the context menu opened, used by change category, delete
		/// and Google send. It is only overwritten when a selection exists, but those menu items
		/// are disabled when nothing is selected.
		/// </summary>
		private CalendarItem contextItem = null;

		private SettingParamDataSet settingsDataSet = new SettingParamDataSet();
		private ContactListDataSet contactListDataSet = new ContactListDataSet();
		private FamilyCelebrationDataSet familyCelebrationDataSet = new FamilyCelebrationDataSet();
		private SettingParamDataSet.SettingsRow settingRow = null;
      	private SmtpConfigDialogDataSet.SmtpDatabaseRow smtpRow = null;
		/// <summary>
		/// CheckLicenceFile reads Loaded, ProductId, IsDemo and LicenceTo from this object.
		/// </summary>
		private LicenceInformation li = new LicenceInformation();
		private WebClient Client = new WebClient();
		/// <summary>
		/// CheckLicenceFile can clear this flag, which then blocks F3 search and the email submenu.
		/// </summary>
		private bool IsLicence = true;
		/// <summary>
		/// True when the form runs with its own data folder for the logged-in user. It decides the
		/// data path, the name written into DataPath.xml, whether data paths can be switched or
		/// restored, and how closing is confirmed.
		/// </summary>
		private bool mIsBuiltIn = false;
		/// <summary>
		/// Set only in built-in mode when a DataPath.xml is written for the first time; Shown then
		/// opens FirstStartMemo.
		/// </summary>
		private bool firstStart = false;
		/// <summary>
		/// Set before Application.Exit so that FormClosing in non-built-in mode returns without
		/// asking the user again.
		/// </summary>
		private bool forcedClosing = false;
		/// <summary>
		/// Duration in hours of the next row CreateItem writes. Every caller sets it just before
		/// the call, because CreateItem resets it to 1 in its finally block.
		/// </summary>
		private int itemHours = 1;
		public XCalendar()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			ItemStartDate= null;
 
			RuntimePolicyHelper.Initialize();
		}
		/// <summary>
		/// In built-in mode the data lives in a folder under the user profile named after
		/// ContoUser.Id padded to three digits, for example Id 7 gives "007". Otherwise the shared
		/// unBuiltInPath is used.
		/// </summary>
		public XCalendar(bool pIsBuiltIn)
		{
			InitializeComponent();
			ItemStartDate = null;
			RuntimePolicyHelper.Initialize();

			mIsBuiltIn = pIsBuiltIn;
			if (pIsBuiltIn)
			{
				// CurrentDataPath and builtInPath get the same folder, so later code that uses
				// either one refers to it.
				DataManager.CurrentDataPath = DataManager.builtInPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\" + ContoUser.Id.ToString("000");
				// Creates the folder on first use so that DataPath.xml and the data files can be
				// written there.
				if (!Directory.Exists(DataManager.builtInPath)) Directory.CreateDirectory(DataManager.CurrentDataPath);
			}
			else DataManager.CurrentDataPath = DataManager.unBuiltInPath;

			// Built-in users can neither switch the data path nor restore, because both of those
			// read the shared DataPath.xml.
			relatedDataLinkLabel.Enabled = restoreMenu.Visible = !pIsBuiltIn;
		}

		/// <summary>
		/// Makes sure a DataPath.xml exists in the current path, either writing a one-row file or
		/// reading the existing one, then loads the datasets and applies the stored window size. An
		/// exception in the path setup shows a warning, sets forcedClosing and calls
		/// Application.Exit.
		/// </summary>
		void Calendar_Load(object sender, System.EventArgs e)
		{
			try
			{
				// FirstStart decides whether a new single-row data path file for the current path
				// is written instead of read.
				if (DataManager.FirstStart())
				{
					DataManagerDataSet.DataPathRow row = dataManagerDataSet.DataPath.NewDataPathRow();
					if (mIsBuiltIn)
					{
						row.DatabasePath = DataManager.CurrentDataPath;
						row.Name = ContoUser.FullName;
					}
					else
					{
						row.DatabasePath = DataManager.CurrentDataPath;
						// "Lokális" is the name given to the local data path row.
						row.Name = "Lokális";
					}
					dataManagerDataSet.DataPath.AddDataPathRow(row);
					StringWriter sw = new StringWriter();
					// The schema is written along with the data so that PluginParam.ReadXml can
					// load the file back into the typed table.
					dataManagerDataSet.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
					File.WriteAllText(DataManager.CurrentDataPath + "\\DataPath.xml", sw.ToString());
					if (mIsBuiltIn) firstStart = true;
				}
				else
				{
					// Not a first start: read the saved list, so that Shown can offer a choice
					// when it holds more than one row.
					if (File.Exists(DataManager.CurrentDataPath + "\\DataPath.xml"))
					{
						StreamReader sr = new StreamReader(DataManager.CurrentDataPath + "\\DataPath.xml");
						string tmp = sr.ReadToEnd();
						sr.Close();
						// Clearing the table first means reading the file again adds no duplicate
						// rows.
						dataManagerDataSet.DataPath.Clear();
						PluginParam.ReadXml(dataManagerDataSet, tmp);
					}
					else
					{
						// The file is missing although this is not a first start, so a single-row
						// file for the current path is recreated.
						DataManagerDataSet.DataPathRow row = dataManagerDataSet.DataPath.NewDataPathRow();
						row.DatabasePath = DataManager.CurrentDataPath;
						row.Name = "Lokális";
						dataManagerDataSet.DataPath.AddDataPathRow(row);
						StringWriter sw = new StringWriter();
						dataManagerDataSet.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
						File.WriteAllText(DataManager.CurrentDataPath + "\\DataPath.xml", sw.ToString());
						if (mIsBuiltIn) firstStart = true;
					}
				}
				// FirstStart is asked again. If it still holds, the dataset is written to the
				// folder of the current mode and the row is then added in memory.
				if (DataManager.FirstStart())
				{
					DataManagerDataSet.DataPathRow row = dataManagerDataSet.DataPath.NewDataPathRow();
					if (mIsBuiltIn)
					{
						row.DatabasePath = DataManager.CurrentDataPath;
						row.Name = ContoUser.FullName;

						StringWriter sw = new StringWriter();
						dataManagerDataSet.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
						File.WriteAllText(DataManager.builtInPath + "\\DataPath.xml", sw.ToString());
					}
					else
					{
						row.DatabasePath = DataManager.CurrentDataPath;
						row.Name = "Lokális";

						StringWriter sw = new StringWriter();
						dataManagerDataSet.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
						File.WriteAllText(DataManager.unBuiltInPath + "\\DataPath.xml", sw.ToString());
					}
					dataManagerDataSet.DataPath.AddDataPathRow(row);
					if (mIsBuiltIn) firstStart = true;
				}
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(this, "Programindítási hiba!", ex.Message);
				forcedClosing = true;
				Application.Exit(); 
			}

			// settingRow is assigned here, and the width and height lines below read it.
			LoadDataset();
			// The day view never spans more than seven days.
			calendar.MaximumViewDays = 7;

			// The saved width and height are restored only when their columns are not null.
			if(!settingRow.IsCalendarWidthNull()) Width = settingRow.CalendarWidth;
			if(!settingRow.IsCalendarHeightNull()) Height = settingRow.CalendarHeight;

			string[] args = Environment.GetCommandLineArgs();
			// args[0] is the executable, so the first real argument is appended to the title in
			// brackets, for example "Naptár" with "work" becomes "Naptár [work]".
			if (args.Length > 1)
			{
				this.Text = this.Text + " [" + args[1] + "]";
			}
		}
		/// <summary>
		/// Reloads settings, categories, contacts, family celebrations and calendar rows from
		/// DataManager's current path. It runs again whenever CurrentDataPath changes, so all later
		/// code sees the newly chosen folder.
		/// </summary>
		private void LoadDataset()
		{
			settingRow = DataManager.LoadSettings(settingsDataSet);
			categoryFormDataSet = DataManager.LoadCategory(categoryFormDataSet);
			contactListDataSet = DataManager.LoadContact(contactListDataSet);
            familyCelebrationDataSet = DataManager.LoadFamilyCelebration(familyCelebrationDataSet);
			xCalendarDataSet = DataManager.LoadCalendar(xCalendarDataSet);
		}
		/// <summary>
		/// Runs after Load, so settingRow and the data path table are already filled.
		/// </summary>
		void Calendar_Shown(object sender, EventArgs e)
		{
			CheckLicenceFile();

			calendar.Font = new Font("Microsoft Sans Serif", 9);
			// DayOfWeek counts Sunday as 0 to Saturday as 6, so adding 1 minus it moves back to
			// Monday; on a Wednesday (3) it adds -2. On a Sunday it adds 1, giving the following
			// Monday.
			monthView.ViewStart = DateTime.Today.AddDays(1-(int)DateTime.Today.DayOfWeek);

			calendar.ViewStart = DateTime.Today.AddDays(1-(int)DateTime.Today.DayOfWeek);
			// ViewEnd is six days after the Monday, so the control shows Monday to Sunday.
			calendar.ViewEnd = DateTime.Today.AddDays(1-(int)DateTime.Today.DayOfWeek + 6);

			// With several data paths in non-built-in mode the user picks one. On OK the label
			// shows the chosen name and the datasets are reloaded from whatever CurrentDataPath is
			// after the dialog.
			if (dataManagerDataSet.DataPath.Rows.Count > 1 && !mIsBuiltIn)
			{
				DataPathDialog dialog = new DataPathDialog();
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					relatedNameLabel.Text = dialog.DatapathName;
					LoadDataset();
				}
			}
			else if (dataManagerDataSet.DataPath.Rows.Count == 1)
			{
				// A single row is used directly: its name goes to the label and its path becomes
				// CurrentDataPath before reloading.
				relatedNameLabel.Text = dataManagerDataSet.DataPath.Rows[0][dataManagerDataSet.DataPath.NameColumn].ToString();
				DataManager.CurrentDataPath = dataManagerDataSet.DataPath.Rows[0][dataManagerDataSet.DataPath.DatabasePathColumn].ToString();
				LoadDataset();
			}

			// Order matters: items are built first, then the category grid, and only after that
			// can SelectDefaultCategory find grid rows to select.
			Refill(DateTime.Today);
			FillBrowser();
			SelectDefaultCategory();
			// Starts the 15-minute reminder timer over the EmailData rows of the dataset that was
			// just loaded.
			ExecuteEmailSending();
			if (settingRow.IsCheckNewVersion) CheckNewVersion();
			
			if (firstStart)
			{
				FirstStartMemo memo = new FirstStartMemo();
				memo.ShowDialog();
			}
		}
		/// <summary>
		/// Returns true only for a loaded, non-demo licence whose ProductId is 20 or 99; then the
		/// order panel showing LicenceTo replaces the web browser. In every other case, when the
		/// date built from LicenceId lies more than 30 days before today, search, the contact list
		/// and IsLicence are switched off. The result is also stored in DataManager.IsLicenc.
		/// </summary>
		private bool CheckLicenceFile()
		{
			bool r = false;
			// LicenceId divided by 5.0 is turned into a string, cut into parts of 4, 2 and 2
			// characters joined by dots, and parsed with Convert.ToDateTime under the current
			// culture. A string shorter than eight characters makes Substring throw.
			string s = (settingRow.LicenceId / 5.0).ToString();
			s = s.Substring(0,4) + "." + s.Substring(4,2) + "." + s.Substring(6,2);
			if (!li.Loaded()) 
			{
				if ((DateTime.Today - Convert.ToDateTime(s)).TotalDays > 30)
				{
					searchBackBtn.Enabled = searchNextBtn.Enabled = IsLicence = contactListBtn.Enabled = false;
				}
			}
			else
			{
				if ((li.ProductId == 20 || li.ProductId == 99) && !li.IsDemo)
				{
					webBrowser.Visible = false;
					orderPanel.Visible = r = true;
					licenceNameLabel.Text = li.LicenceTo;
				}
				else
				{
					if ((DateTime.Today - Convert.ToDateTime(s)).TotalDays > 30)
					{
						searchBackBtn.Enabled = searchNextBtn.Enabled = IsLicence = contactListBtn.Enabled = false;
					}
				}
			}
			DataManager.IsLicenc = r;
			return r;
		}
		/// <summary>
		/// Overlap test for half-open ranges, where touching ends do not count. For 9:00–10:00
		/// against 10:00–11:00 it returns false, because 10:00 &lt; 10:00 fails.
		/// </summary>
		public static bool DateIntersects(DateTime startA, DateTime endA, DateTime startB, DateTime endB)
		{
			return (startB < endA) && (startA < endB);
		}
		/// <summary>
		/// A click on the calendar clears the note box; ItemClick fills it again when an item was
		/// hit.
		/// </summary>
		void calendar_Click(object sender, System.EventArgs e)
		{
			ItemTextBox.Text = string.Empty;
		}
		/// <summary>
		/// Shows from the selected start to six days past the selected end, then filters the items
		/// again for the new range. Picking one Monday therefore shows Monday to Sunday.
		/// </summary>
		void monthView_SelectionChanged(object sender, System.EventArgs e)
		{
			calendar.SetViewRange(monthView.SelectionStart, monthView.SelectionEnd.AddDays(6));
			PlaceItems();
		}
		
		/// <summary>
		/// Reloads LorlaliaCalendar from disk and rebuilds the items. On failure it only warns, and
		/// the earlier items stay.
		/// </summary>
		private void Refill(DateTime ADate)
		{
			try
			{
				xCalendarDataSet = DataManager.LoadCalendar(xCalendarDataSet);
				RefillCalendarItems();
			}
			catch (Exception ee)
			{
				CMessageBox.Warning(this, ee.Message);
			}
		}
		private int ArgbColor(int pCategoryId)
		{
			foreach (CategoryFormDataSet.LorlaliaCategoryRow row in categoryFormDataSet.LorlaliaCategory.Rows) 
			{
				if (row.Id == pCategoryId) return row.Color;
			}
			return 0;
		}
		/// <summary>
		/// Empties the control and adds back only the items that intersect its view. It must follow
		/// any change of the view range or of calendarItems, or the control shows stale items.
		/// </summary>
		private void PlaceItems()
		{
			calendar.Items.Clear();

			foreach (CalendarItem item in calendarItems)
			{

				if (calendar.ViewIntersects(item))
				{
					calendar.Items.Add(item);
				}
			}
		}
		/// <summary>
		/// Shows the item's text and remembers its start for RepeatItem.
		/// </summary>
		void calendar_ItemClick(object sender, CalendarItemEventArgs e)
		{
			ItemTextBox.Text = e.Item.Text;
			itemStartDate = e.Item.StartDate;
		}

		/// <summary>
		/// Editing is allowed only when a grid category is selected or a default category exists,
		/// because CreateItem needs a category id.
		/// </summary>
		void calendar_ItemDoubleClick(object sender, System.Windows.Forms.Calendar.CalendarItemEventArgs e)
		{
			if (Browser.SelectedRows.Count == 0)
			{
				if (settingRow.IsDefaultCategoryNull())
				{
					CMessageBox.Warning(this, "Nincs kiválasztott kategória");
					return;
				}
			}
			calendar.ActivateEditMode();
		}

		/// <summary>
		/// The category comes from the hidden Id column of the selected grid row, or from the
		/// default category in the settings when no row is selected.
		/// </summary>
		void calendar_ItemCreated(object sender, System.Windows.Forms.Calendar.CalendarItemCancelEventArgs e)
		{
			CreateItem(e.Item.StartDate, e.Item.Text, Browser.SelectedRows.Count == 0 ? settingRow.DefaultCategory : (int)Browser.Rows[Browser.SelectedRows[0].Index].Cells[idColumn.Index].Value);
		}
		/// <summary>
		/// Builds a new row with a fresh Guid, ending itemHours after the start and coloured from
		/// its category, then saves and rebuilds the items. When the text is empty the note becomes
		/// the selected category's name, or stays empty when no grid row is selected.
		/// </summary>
		private void CreateItem(DateTime pFromTime, string pText, int pCategory)
		{
			int categoryId = pCategory;
			string name = Browser.SelectedRows.Count == 0 ? pText : Browser.Rows[Browser.SelectedRows[0].Index].Cells[nameColumn.Index].Value.ToString();

			try
			{
				XCalendarDataSet.LorlaliaCalendarRow newCalendarRow = xCalendarDataSet.LorlaliaCalendar.NewLorlaliaCalendarRow();
				newCalendarRow.Identifier = Guid.NewGuid();
				newCalendarRow.StartDateTime = pFromTime;
				// For example, a start of 08:00 with itemHours 8 ends at 16:00.
				newCalendarRow.EndDateTime = (pFromTime.AddHours(itemHours));
				newCalendarRow.Note = pText;
				if (pText.Length == 0) newCalendarRow.Note = name;
				newCalendarRow.CategoryId = categoryId; 
				// Period is the length in hours as a decimal, so 90 minutes gives 1.5.
				newCalendarRow.Period = (decimal)((newCalendarRow.EndDateTime - newCalendarRow.StartDateTime).TotalMinutes/60);
				// The colour is copied from the category when the row is created, so a later
				// change to the category colour leaves existing rows as they are.
				newCalendarRow.BackGroundColor = GetColor(categoryId);
				xCalendarDataSet.LorlaliaCalendar.AddLorlaliaCalendarRow(newCalendarRow);
				CalendarSave();

				RefillCalendarItems();
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(this, ex.Message);
			}
			finally
			{
				// Runs even when the save fails, so a stale duration never carries over to the
				// next item.
				itemHours = 1;
			}
		}

		void calendar_ItemMouseHover(object sender, CalendarItemEventArgs e)
		{
		}

		/// <summary>
		/// The control has already removed the item. On No, PlaceItems adds it back from
		/// calendarItems, which still holds it. On Yes, the row whose Identifier text equals the
		/// item's Tag is marked deleted and the items are rebuilt.
		/// </summary>
		void calendar_ItemDeleted(object sender, System.Windows.Forms.Calendar.CalendarItemEventArgs e)
		{
			if (CMessageBox.Show(this, "Naptárbejegyzés törlése indulhat?", "Naptárbejegyzés törlés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, "") == DialogResult.No) 
			{
				PlaceItems();
				return;
			}
			for (int i = 0; i < xCalendarDataSet.LorlaliaCalendar.Rows.Count; i++)
			{
				// Tag holds Identifier.ToString(), set in RefillCalendarItems, so comparing
				// strings finds the matching row.
				if (xCalendarDataSet.LorlaliaCalendar.Rows[i][xCalendarDataSet.LorlaliaCalendar.IdentifierColumn].ToString() == e.Item.Tag.ToString())
				{
					xCalendarDataSet.LorlaliaCalendar.Rows[i].Delete();
					break;
				}
			}
			CalendarUpdate();
			RefillCalendarItems();
		}

		/// <summary>
		/// A text edit and a move or resize both rewrite the same row through UpdateCalendarItem.
		/// </summary>
		void calendar_ItemTextEdited(object sender, System.Windows.Forms.Calendar.CalendarItemCancelEventArgs e)
		{
			UpdateCalendarItem(e.Item.StartDate, e.Item.EndDate, e.Item.Text, e.Item.Tag);
		}
		void calendar_ItemDatesChanged(object sender, System.Windows.Forms.Calendar.CalendarItemEventArgs e)
		{
			UpdateCalendarItem(e.Item.StartDate, e.Item.EndDate, e.Item.Text, e.Item.Tag);
		}
		/// <summary>
		/// Items without a Tag have no row yet and are ignored. The Guid is read from the first 36
		/// characters of the Tag, the length of the standard Guid text. The matching row gets the
		/// new start, end, note and period, then is saved and the items are rebuilt.
		/// </summary>
		private void UpdateCalendarItem(DateTime pStartDate, DateTime pEndDate, string pText, object pTag)
		{
			if (pTag == null) return;
			Guid identifier = new Guid(pTag.ToString().Substring(0, 36));
			XCalendarDataSet.LorlaliaCalendarRow calendarRow = null;
			try
			{
				calendarRow = xCalendarDataSet.LorlaliaCalendar.FindByIdentifier(identifier);
				if (calendarRow != null)
				{
					calendarRow.StartDateTime = pStartDate;
					calendarRow.EndDateTime = pEndDate;
					calendarRow.Note = pText;
					calendarRow.Period = (decimal)((calendarRow.EndDateTime - calendarRow.StartDateTime).TotalMinutes/60);
					CalendarSave();
					RefillCalendarItems();
				}
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(this, ex.Message);
			}
		}
		/// <summary>
		/// Returns the category's Color value, or the ARGB value of white when no category id
		/// matches.
		/// </summary>
		private int GetColor(int pCategory)
		{
			int color = Color.White.ToArgb();
			foreach (CategoryFormDataSet.LorlaliaCategoryRow row in categoryFormDataSet.LorlaliaCategory.Rows) 
			{
				if (row.Id == pCategory)
				{
					return row.Color;
				}
			}
			return color;
		}
		/// <summary>
		/// Rebuilds calendarItems from every row. A BackGroundColor that is null or 0 is drawn
		/// white, and any non-null HasEmail adds the email icon at the bottom. PatternType 1–4 maps
		/// to a hatch style drawn in the settings pattern colour, and any other value gives no
		/// pattern. Finally PlaceItems shows the visible ones.
		/// </summary>
		private void RefillCalendarItems()
		{
			calendarItems.Clear();
			foreach (XCalendarDataSet.LorlaliaCalendarRow myrow in xCalendarDataSet.LorlaliaCalendar.Rows) 
			{
				CalendarItem calendarItem = new CalendarItem(calendar, myrow.StartDateTime, myrow.EndDateTime, myrow.Note);
				int tmpColor = 0;
				if (!myrow.IsBackGroundColorNull()) tmpColor = myrow.BackGroundColor;
				// 0 would be transparent black as ARGB, so it is treated as "no colour" and drawn
				// white.
				if (tmpColor == 0) calendarItem.ApplyColor(Color.White); else calendarItem.ApplyColor(Color.FromArgb(myrow.BackGroundColor));
				// Only nullness is tested, so a stored false also shows the icon.
				if (!myrow.IsHasEmailNull())
				{
					calendarItem.Image = Properties.Resources.email_resend;
					calendarItem.ImageAlign = CalendarItemImageAlign.South;
				}
				if (!myrow.IsPatternTypeNull())
				{
					// Codes: 1 forward diagonal, 2 horizontal, 3 vertical, 4 cross; the pattern
					// menu handlers write these same codes.
					switch(myrow.PatternType)
					{
						case 1:
							calendarItem.Pattern = System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal;
							calendarItem.PatternColor = Color.FromArgb(settingRow.PatternColor);
							break;
						case 2:
							calendarItem.Pattern = System.Drawing.Drawing2D.HatchStyle.Horizontal;
							calendarItem.PatternColor = Color.FromArgb(settingRow.PatternColor);
							break;
						case 3:
							calendarItem.Pattern = System.Drawing.Drawing2D.HatchStyle.Vertical;
							calendarItem.PatternColor = Color.FromArgb(settingRow.PatternColor);
							break;
						case 4:
							calendarItem.Pattern = System.Drawing.Drawing2D.HatchStyle.Cross;
							calendarItem.PatternColor = Color.FromArgb(settingRow.PatternColor);
							break;
					}
				}
				calendarItem.Tag = myrow.Identifier.ToString();
				calendarItems.Add(calendarItem);
			}
			PlaceItems();
		}

		/// <summary>
		/// Clicking a day header narrows the view to that single day.
		/// </summary>
		void calendar_DayHeaderClick(object sender, CalendarDayEventArgs e)
		{
			calendar.SetViewRange(e.CalendarDay.Date, e.CalendarDay.Date);
		}

		/// <summary>
		/// Each new-item button sets the duration just before NewItemByHours, because CreateItem
		/// resets it afterwards.
		/// </summary>
		void newItem1HoursBtn_Click(object sender, EventArgs e)
		{
			itemHours = 1;
			NewItemByHours();
		}
		void newItem2HoursBtn_Click(object sender, EventArgs e)
		{
			itemHours = 2;
			NewItemByHours();
		}
		void newItem4HoursBtn_Click(object sender, EventArgs e)
		{
			itemHours = 4;
			NewItemByHours();
		}
		void newItem8HoursBtn_Click(object sender, EventArgs e)
		{
			itemHours = 8;
			NewItemByHours();
		}
		/// <summary>
		/// Checks for a category the same way a double-click does, then asks the control to create
		/// an item on its time selection. The control's ItemCreated event then calls CreateItem,
		/// which reads itemHours.
		/// </summary>
		private void NewItemByHours()
		{
			if (Browser.SelectedRows.Count == 0)
			{
				if (settingRow.IsDefaultCategoryNull())
				{
					CMessageBox.Warning(this, "Nincs kiválasztott kategória");
					return;
				}
			}

			this.calendar.CreateItemOnSelection("", true);
		}

		/// <summary>
		/// Finds the row of contextItem by its Tag, lets the user pick a category, and writes both
		/// CategoryId and the dialog's ColorId into the row. CalendarUpdate and the rebuild run
		/// even when the dialog is cancelled.
		/// </summary>
		void changeCategoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CalendarItem item = contextItem;
			if (item != null)
			{
				for (int i = 0; i < xCalendarDataSet.LorlaliaCalendar.Rows.Count; i++)
				{
					if (xCalendarDataSet.LorlaliaCalendar.Rows[i][xCalendarDataSet.LorlaliaCalendar.IdentifierColumn].ToString() == item.Tag.ToString())
					{
						SelectCategory dialog = new SelectCategory();
						if (dialog.ShowDialog() == DialogResult.OK) 
						{
				        	item.BackgroundColor = Color.FromArgb(dialog.ColorId);
				        	xCalendarDataSet.LorlaliaCalendar.Rows[i][xCalendarDataSet.LorlaliaCalendar.CategoryIdColumn] = dialog.CategoryId;
				        	xCalendarDataSet.LorlaliaCalendar.Rows[i][xCalendarDataSet.LorlaliaCalendar.BackGroundColorColumn] = dialog.ColorId;
				        	CalendarSave();
						}
						break;
					}
				}
				CalendarUpdate();
				RefillCalendarItems();
			}
		}

		/// <summary>
		/// The time scale handlers change only the control's grid step; nothing is saved, so the
		/// scale returns to the designer's sixty minutes on the next start.
		/// </summary>
		void hourToolStripMenuItem_Click(object sender, EventArgs e)
		{
			calendar.TimeScale = CalendarTimeScale.SixtyMinutes;
		}

		void minutesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			calendar.TimeScale = CalendarTimeScale.ThirtyMinutes;
		}

		void minutestoolStripMenuItem4_Click(object sender, EventArgs e)
		{
			calendar.TimeScale = CalendarTimeScale.FifteenMinutes;
		}

		void minutesToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			calendar.TimeScale = CalendarTimeScale.SixMinutes;
		}

		void minutesToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			calendar.TimeScale = CalendarTimeScale.TenMinutes;
		}
		void minutesToolStripMenuItem3_Click(object sender, EventArgs e)
		{
			calendar.TimeScale = CalendarTimeScale.FiveMinutes;
		}
		/// <summary>
		/// contextItem becomes the last item GetSelectedItems yields. With a selection, the item
		/// actions are enabled and "new item" is disabled; without one it is the other way round.
		/// Email also needs IsLicence. Only Enabled changes here, and the Visible values set in the
		/// designer stay as they are.
		/// </summary>
		void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			bool found = false;
			foreach (CalendarItem ci in calendar.GetSelectedItems()) 
			{
				found = true;
				contextItem = ci;
			}
			if(found)
			{
				newItemToolStripMenuItem.Enabled = false;
				editItemToolStripMenuItem.Enabled = true;
				deleteItemToolStripMenuItem.Enabled = true;
				changeCategoryToolStripMenuItem.Enabled = true;
				toolStripSeparator100.Enabled = true;
				toolStripSeparator101.Enabled = true;
				toolStripSeparator102.Enabled = true;
				toolStripSeparator103.Enabled = true;
				otherColorTagToolStripMenuItem.Enabled = true;
				patternToolStripMenuItem.Enabled = true;
				if (IsLicence)
				{
					emailSendingToolStripMenuItem.Enabled = true;
				}
				else
				{
					emailSendingToolStripMenuItem.Enabled = false;
				}
				repeatItemMenu.Enabled = true;
				selectImageToolStripMenuItem.Enabled = true;
				imageAlignmentToolStripMenuItem.Enabled = true;
				imageDeleteToolStripMenuItem.Enabled = true;
			}
			else
			{
				newItemToolStripMenuItem.Enabled = true;
				editItemToolStripMenuItem.Enabled = false;
				deleteItemToolStripMenuItem.Enabled = false;
				changeCategoryToolStripMenuItem.Enabled = false;
				toolStripSeparator100.Enabled = false;
				toolStripSeparator101.Enabled = false;
				toolStripSeparator102.Enabled = false;
				toolStripSeparator103.Enabled = false;
				otherColorTagToolStripMenuItem.Enabled = false;
				patternToolStripMenuItem.Enabled = false;
				emailSendingToolStripMenuItem.Enabled = false;
				repeatItemMenu.Enabled = false;
				selectImageToolStripMenuItem.Enabled = false;
				imageAlignmentToolStripMenuItem.Enabled = false;
				imageDeleteToolStripMenuItem.Enabled = false;
			}
		}

		/// <summary>
		/// Opens inline text editing; when it finishes, ItemTextEdited stores the new text.
		/// </summary>
		void editItemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			calendar.ActivateEditMode();
		}

		/// <summary>
		/// Works on contextItem after a confirmation. This is separate from the control's own
		/// ItemDeleted path, which asks its own question.
		/// </summary>
		void deleteItemToolStripMenuItem_Click(object sender, EventArgs e)
		{
        	if (CMessageBox.Show(this, "Naptárbejegyzés törlése indulhat?", "Naptárbejegyzés törlés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, "") == DialogResult.No) return;
			CalendarItem item = contextItem;
			if (item != null)
			{
				for (int i = 0; i < xCalendarDataSet.LorlaliaCalendar.Rows.Count; i++)
				{
					if (xCalendarDataSet.LorlaliaCalendar.Rows[i][xCalendarDataSet.LorlaliaCalendar.IdentifierColumn].ToString() == item.Tag.ToString())
					{
						xCalendarDataSet.LorlaliaCalendar.Rows[i].Delete();
						break;
					}
				}
				CalendarUpdate();
				RefillCalendarItems();
			}
		}

		/// <summary>
		/// Each selected item and the first row with the same start time get the chosen colour,
		/// then one save covers them all.
		/// </summary>
		void otherColorTagToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (ColorDialog dialog = new ColorDialog())
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					foreach (CalendarItem ci in calendar.GetSelectedItems())
					{
			        	ci.ApplyColor(dialog.Color);
			        	CalendarRow(ci.StartDate).BackGroundColor = dialog.Color.ToArgb();
			        	calendar.Invalidate(ci);
					}
					CalendarSave();
				}
			}
		}

		/// <summary>
		/// Every pattern handler passes DiagonalCross; only the code decides what is stored. After
		/// the save, RefillCalendarItems redraws from the stored code, e.g. 3 is drawn vertical.
		/// </summary>
		void diagonalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MakeHatchStyle(System.Drawing.Drawing2D.HatchStyle.DiagonalCross,1);
		}

		void verticalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MakeHatchStyle(System.Drawing.Drawing2D.HatchStyle.DiagonalCross,3);
		}

		void horizontalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MakeHatchStyle(System.Drawing.Drawing2D.HatchStyle.DiagonalCross,2);
		}

		void hatchToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MakeHatchStyle(System.Drawing.Drawing2D.HatchStyle.DiagonalCross,4);
		}

		void noneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MakeHatchStyle(System.Drawing.Drawing2D.HatchStyle.DiagonalCross,0);
		}

		/// <summary>
		/// For each selected item it reloads the settings to get PatternColor and writes the code
		/// into every row whose start equals the item's start, not just the first. It then saves
		/// and rebuilds. Code 0 matches no case in RefillCalendarItems, so it removes the pattern.
		/// </summary>
		private void MakeHatchStyle(System.Drawing.Drawing2D.HatchStyle pCross, int pPatternType)
		{
			foreach (CalendarItem ci in calendar.GetSelectedItems())
			{
				settingRow = DataManager.LoadSettings(settingsDataSet);
				foreach (XCalendarDataSet.LorlaliaCalendarRow row in xCalendarDataSet.LorlaliaCalendar.Rows)
				{
					if (row.StartDateTime == ci.StartDate)
					{
						row.PatternType = pPatternType;
					}
				}
				ci.Pattern = pCross;
	        	ci.PatternColor = Color.FromArgb(settingRow.PatternColor);
	        	calendar.Invalidate(ci);
				CalendarSave();
				RefillCalendarItems();
			}
		}

		/// <summary>
		/// Each image position handler sets the alignment on the selected items, repaints them and
		/// saves.
		/// </summary>
		void northToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (CalendarItem ci in calendar.GetSelectedItems())
			{
	        	ci.ImageAlign = CalendarItemImageAlign.North;
				calendar.Invalidate(ci);
				CalendarSave();
			}
		}

		void eastToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (CalendarItem ci in calendar.GetSelectedItems())
			{
	        	ci.ImageAlign = CalendarItemImageAlign.East;
				calendar.Invalidate(ci);
				CalendarSave();
			}
		}

		void southToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (CalendarItem ci in calendar.GetSelectedItems())
			{
	        	ci.ImageAlign = CalendarItemImageAlign.South;
				calendar.Invalidate(ci);
				CalendarSave();
			}
		}

		void westToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (CalendarItem ci in calendar.GetSelectedItems())
			{
	        	ci.ImageAlign = CalendarItemImageAlign.West;
				calendar.Invalidate(ci);
				CalendarSave();
			}
		}

		void selectImageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				// The filter alternates description and pattern, giving three entries: gif, png
				// and jpg.
				dialog.Filter = "*.gif|*.gif|*.png|*.png|*.jpg|*.jpg";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					Image image = Image.FromFile(dialog.FileName);
					foreach (CalendarItem ci in calendar.GetSelectedItems())
					{
			        	ci.Image = image;
						calendar.Invalidate(ci);
					}
					CalendarSave();
				}
			}
		}

		void imageDeleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (CalendarItem ci in calendar.GetSelectedItems())
			{
	        	ci.Image = null;
				calendar.Invalidate(ci);
				CalendarSave();
			}
		}

		/// <summary>
		/// Both menu items lead to EmailSending: false schedules the mail one hour before the
		/// start, true one day before.
		/// </summary>
		void hourBeforeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EmailSending(false);
		}

		void dayBeforeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EmailSending(true);
		}
		/// <summary>
		/// If no SMTP login is stored, the config dialog opens and a cancel stops the method. For
		/// each selected item an EmailData row is added, the first calendar row with the same start
		/// gets HasEmail, and the icon is drawn; saving and the success message happen once per
		/// item.
		/// </summary>
		private void EmailSending(bool pIsDay)
		{
			smtpRow = DataManager.LoadSmtp();
			if (smtpRow.IsSmtpLoginNameNull() || smtpRow.SmtpLoginName.ToString().Length==0)
			{
				CMessageBox.Warning(this, "Emailküldés paraméterek nincsenek beállítva!");
				SmtpConfigDialog frm = new SmtpConfigDialog();
				if (frm.ShowDialog() == DialogResult.OK)
				{
				}
				else return;
			}

			foreach (CalendarItem ci in calendar.GetSelectedItems())
			{
        		XCalendarDataSet.EmailDataRow currentRow = xCalendarDataSet.EmailData.NewEmailDataRow();
      			// The category is found by the item's colour, so the subject is the name of the
      			// category whose colour equals the item's ARGB value, or the default subject when
      			// none does.
      			XCalendarDataSet.BrowserTableRow browserRow = xCalendarDataSet.BrowserTable.FindByBackGroundColor(ci.BackgroundColor.ToArgb());
        		currentRow.Identifier = Guid.NewGuid();
				if (browserRow != null)
				{
		        	currentRow.Subject = browserRow.Name;
				}
				else
				{
		        	currentRow.Subject = "naptár email üzenet";
				}

				currentRow.Body = ci.Text;
				if (pIsDay)
				{
					// For an item at 10:00 the day option sends at 10:00 the previous day and the
					// hour option at 09:00 the same day.
					currentRow.SendDate = ci.StartDate.AddDays(-1);
				}
				else
				{
					currentRow.SendDate = ci.StartDate.AddHours(-1);
				}
				xCalendarDataSet.EmailData.AddEmailDataRow(currentRow);
				foreach(XCalendarDataSet.LorlaliaCalendarRow myRow in xCalendarDataSet.LorlaliaCalendar.Rows)
				{
					if (myRow.StartDateTime == ci.StartDate)
					{
						myRow.HasEmail = true;
						break;
					}
				}
				ci.Image = Properties.Resources.email_resend;
				ci.ImageAlign = CalendarItemImageAlign.South;
	        	calendar.Invalidate(ci);
				CalendarSave();

				if (pIsDay)
				{
					CMessageBox.Success(this, "Esemény előtt 1 nappal email küldés rögzítve!");
				}
				else
				{
					CMessageBox.Success(this, "Esemény előtt 1 órával email küldés rögzítve!");
				}
			}
		}
		/// <summary>
		/// Collects the Identifiers of rows sent in one tick so they are deleted in a second pass,
		/// after the loop over EmailData.Rows has finished.
		/// </summary>
		private List<Guid> guidList = new List<Guid>();
		private System.Windows.Forms.Timer timer;
		/// <summary>
		/// Every tick, at 900000 ms or 15 minutes, sends each EmailData row whose SendDate is
		/// before now, logs the outcome, deletes those rows, saves and rebuilds. The Identifier is
		/// added after the try/catch, so a row is removed even when its send failed. The Windows
		/// Forms timer runs on the UI thread, so ticks never overlap with handlers.
		/// </summary>
		private void ExecuteEmailSending()
		{
			// The timer of an earlier data path stops, so one timer sends the reminders.
			if (timer != null) timer.Dispose();
			timer = new System.Windows.Forms.Timer();
			timer.Enabled = true;
			timer.Interval = 900000; //15 perc

			timer.Tick += delegate
			{
				guidList.Clear();
				foreach (XCalendarDataSet.EmailDataRow row in xCalendarDataSet.EmailData.Rows)
				{
					if (row.SendDate < DateTime.Now)
					{
						try
						{
							// The body is the item text followed by the send date in short date
							// form.
							MailSending mailSending =
								new MailSending(
									row.Body + Environment.NewLine +
									"Időpont: " + row.SendDate.ToShortDateString(), row.Subject);
							mailSending.Execute();
							ErrorLogManager.WriteErrorLog("Sikeres email küldés" + Environment.NewLine + "Tárgy: " + row.Subject + Environment.NewLine + "Üzenet: " + row.Body);
						}
						catch (Exception exx)
						{
							ErrorLogManager.WriteErrorLog("Email küldés sikertelen!" + Environment.NewLine + exx.Message);
						}
						guidList.Add(row.Identifier);
					}
				}
				for(int i=0; i<guidList.Count; i++)
				{
					try
					{
						XCalendarDataSet.EmailDataRow row = null;
						row = xCalendarDataSet.EmailData.FindByIdentifier(guidList[i]);
						if (row != null)
						{
							row.Delete();
						}
					}
					catch (Exception exx)
					{
						ErrorLogManager.WriteErrorLog("Elküldött email törlés sikertelen!" + Environment.NewLine + exx.Message);
					}
				}
				CalendarSave();
				RefillCalendarItems();
			};
		}
		
		/// <summary>
		/// The repeat step is in days: 1, 7, 14, 28, 30 and 90.
		/// </summary>
		void dailyBtn_Click(object sender, EventArgs e)
		{
			RepeatItem(1);
		}
		void oneWeekBtn_Click(object sender, EventArgs e)
		{
			RepeatItem(7);
		}
		void twoWeekBtn_Click(object sender, EventArgs e)
		{
			RepeatItem(14);
		}
		void fourWeekBtn_Click(object sender, EventArgs e)
		{
			RepeatItem(28);
		}
		void monthlyBtn_Click(object sender, EventArgs e)
		{
			// "Monthly" adds 30 days rather than a calendar month, so 31 January moves to 2 March
			// in a non-leap year.
			RepeatItem(30);
		}
		void quarterYearlyBtn_Click(object sender, EventArgs e)
		{
			RepeatItem(90);
		}
		
		
		/// <summary>
		/// Copies the row that starts at itemStartDate. Copy k starts k×pType days later, and its
		/// end moves by the same amount, so the duration is kept. With IsRepeatDate copies are made
		/// up to 31 December; otherwise RepeatPeriod copies are made. For example, weekly from a
		/// Monday 09:00 with RepeatPeriod 3 gives copies 7, 14 and 21 days later. When no row has
		/// that start, the null row throws inside the try and a warning is shown.
		/// </summary>
		private void RepeatItem(int pType)
		{
			if (CMessageBox.Show(this, "Naptárbejegyzés ismétlése indulhat?", "Naptárbejegyzés ismétlése", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, "") == DialogResult.No) return;
			// The year end is taken from the current date, not from the item's year.
			DateTime yearEnd = new DateTime(DateTime.Now.Year,12,31);

			XCalendarDataSet.LorlaliaCalendarRow row = null;
			try
			{
				row = CalendarRow(itemStartDate);
				int incType = pType;
				DateTime dt = itemStartDate.AddDays(incType);
				if (settingRow.IsRepeatDate)
				{
					while (dt.Date <= yearEnd)
					{
						MakeCalendarRow(row, dt, row.EndDateTime.AddDays(incType));
						incType += pType;
						dt = itemStartDate.AddDays(incType);
					}
				}
				else
				{
					for (int i=0; i<settingRow.RepeatPeriod; i++)
					{
						MakeCalendarRow(row, dt, row.EndDateTime.AddDays(incType));
						incType += pType;
						dt = itemStartDate.AddDays(incType);
					}
				}
				
				CalendarSave();
				RefillCalendarItems();
                CMessageBox.Success();
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(this, "Hiba a müveletben", ex.Message);
			}
		}
		/// <summary>
		/// The copy keeps the note and the category but takes its colour from the category as it is
		/// now. PatternType and HasEmail are not copied.
		/// </summary>
		private void MakeCalendarRow(XCalendarDataSet.LorlaliaCalendarRow pRow, DateTime pStartDateTime, DateTime pEndDateTime)
		{
			XCalendarDataSet.LorlaliaCalendarRow newCalendarRow = xCalendarDataSet.LorlaliaCalendar.NewLorlaliaCalendarRow();
			newCalendarRow.Identifier = Guid.NewGuid();
			newCalendarRow.StartDateTime = pStartDateTime;
			newCalendarRow.EndDateTime = pEndDateTime;
			newCalendarRow.Note = pRow.Note;
			newCalendarRow.CategoryId = pRow.CategoryId;
			newCalendarRow.Period = (decimal)((newCalendarRow.EndDateTime - newCalendarRow.StartDateTime).TotalMinutes/60);
			newCalendarRow.BackGroundColor = GetColor(pRow.CategoryId);
			xCalendarDataSet.LorlaliaCalendar.AddLorlaliaCalendarRow(newCalendarRow);
		}
		/// <summary>
		/// Returns the first row whose start equals pDateTime to the tick, or null.
		/// </summary>
		private XCalendarDataSet.LorlaliaCalendarRow CalendarRow(DateTime pDateTime)
		{
			foreach (XCalendarDataSet.LorlaliaCalendarRow r in xCalendarDataSet.LorlaliaCalendar.Rows)
			{
				if (r.StartDateTime == pDateTime) return r;
			}
			return null;
		}

		
		/// <summary>
		/// Rebuilds BrowserTable from the category rows, sorts the grid by Id in descending order,
		/// and then paints the colour swatches.
		/// </summary>
		private void FillBrowser()
		{
			DataManager.LoadCategory(categoryFormDataSet);
			XCalendarDataSet.BrowserTableRow browserRow = null;
			xCalendarDataSet.BrowserTable.Clear();
			
			foreach (CategoryFormDataSet.LorlaliaCategoryRow row in categoryFormDataSet.LorlaliaCategory.Rows) 
			{
        		browserRow = xCalendarDataSet.BrowserTable.NewBrowserTableRow();
        		browserRow.Name = row.Name;
				browserRow.BackGroundColor = row.Color;
				browserRow.Id = row.Id;
				browserRow.IsPattern = false;
        		xCalendarDataSet.BrowserTable.AddBrowserTableRow(browserRow);
			}

			Browser.Sort(idColumn, System.ComponentModel.ListSortDirection.Descending);
			idColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
			FillColorCells();
		}
		/// <summary>
		/// The colour column becomes a plain swatch: text and background share the colour, also
		/// when selected. The value is cast to int, so a null colour cell throws.
		/// </summary>
		private void FillColorCells()
		{
			foreach (DataGridViewRow row in Browser.Rows)
			{
			    row.Cells[colorColumn.Index].Style.BackColor = Color.FromArgb((int)row.Cells[backGroundColorColumn.Index].Value);
			    row.Cells[colorColumn.Index].Style.ForeColor = Color.FromArgb((int)row.Cells[backGroundColorColumn.Index].Value);
			    row.Cells[colorColumn.Index].Style.SelectionBackColor = Color.FromArgb((int)row.Cells[backGroundColorColumn.Index].Value);
			    row.Cells[colorColumn.Index].Style.SelectionForeColor = Color.FromArgb((int)row.Cells[backGroundColorColumn.Index].Value);
			}
		}
		/// <summary>
		/// Both helpers repaint the grid swatches after DataManager stores the dataset.
		/// </summary>
		private void CalendarUpdate()
		{
			DataManager.UpdateCalendar(xCalendarDataSet);
			FillColorCells();
		}
		private void CalendarSave()
		{
			DataManager.SaveCalendar(xCalendarDataSet);
			FillColorCells();
		}
		/// <summary>
		/// Selects the first grid row whose Id equals DefaultCategory; with no default set, nothing
		/// is selected.
		/// </summary>
		private void SelectDefaultCategory()
		{
			foreach (DataGridViewRow row in Browser.Rows) 
			{
				if (!settingRow.IsDefaultCategoryNull() && (int)row.Cells[idColumn.Index].Value == settingRow.DefaultCategory)
				{
					row.Selected = true;
					return;
				}
			}
			
		}
		void Browser_SelectionChanged(object sender, EventArgs e)
		{
		}

		void Browser_CellClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Always reads the shared DataPath.xml under unBuiltInPath, even in built-in mode. It
		/// backs up every listed path whose backup and database folders both exist. Errors are only
		/// written to the log, so closing goes on.
		/// </summary>
		private void ExecuteBackup()
		{
			WaitBox waitBox = new WaitBox();
			waitBox.Start("Adatok mentése", false);
			waitBox.Line = "Adatok mentése";
			try
			{
				StreamReader sr = new StreamReader(DataManager.unBuiltInPath + "\\DataPath.xml");
				string tmp = sr.ReadToEnd();
				sr.Close();
				dataManagerDataSet.DataPath.Clear();
				PluginParam.ReadXml(dataManagerDataSet, tmp);
				//Adatok mentése
				foreach (DataManagerDataSet.DataPathRow row in dataManagerDataSet.DataPath.Rows)
				{
					if (Directory.Exists(row.BackupPath) && Directory.Exists(row.DatabasePath))
					{
						SaveXmlFiles(row.DatabasePath, row.BackupPath);
					}
				}
				waitBox.Stop();
			}
			catch (Exception ex)
			{
				waitBox.Stop();
				ErrorLogManager.WriteErrorLog(ex.Message);
			}
		}
		/// <summary>
		/// Copies the five data files as copies stamped yyyyMMddHHmm, such as
		/// Calendar_yyyyMMddHHmm.xml. When more than nine copies of a file already exist, the
		/// oldest is deleted first, keeping ten at most. A second backup within the same minute is
		/// skipped because the target already exists.
		/// </summary>
		private void SaveXmlFiles(string pSourcePath, string pTargetPath)
		{
			List<string> sourceList = new List<string>();
			sourceList.Add("\\Category.xml");
			sourceList.Add("\\Calendar.xml");
			sourceList.Add("\\Settings.xml");
			sourceList.Add("\\Contact.xml");
			sourceList.Add("\\FamilyCelebration.xml");
			List<string> targetlist = new List<string>();
			targetlist.Add("\\Category_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + ".xml");
			targetlist.Add("\\Calendar_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + ".xml");
			targetlist.Add("\\Settings_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + ".xml");
			targetlist.Add("\\Contact_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + ".xml");
			targetlist.Add("\\FamilyCelebration_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + ".xml");
			for (int i = 0; i < sourceList.Count; i++)
			{
				// "\\Category.xml" is 13 characters, so Substring(1, 8) drops the backslash and
				// ".xml", leaving "Category" and the mask "Category*.xml".
				string tmp = sourceList[i].Substring(1, sourceList[i].Length - 5) + "*.xml";
				if (Directory.GetFiles(pTargetPath, tmp, SearchOption.TopDirectoryOnly).Length > 9)
				{
					DeleteLastTarget(pTargetPath, tmp);
				}
				string source = pSourcePath + sourceList[i];
				string target = pTargetPath + targetlist[i];
				if (!System.IO.File.Exists(target))
				{
					System.IO.File.Copy(source, target);
					// DeleteLastTarget picks its victim by last write time, so the time is set on
					// every copy.
					System.IO.File.SetLastWriteTime(target, DateTime.Now);
				}
			}
		}
		/// <summary>
		/// Deletes the file with the oldest last write time that matches the mask; on a tie the
		/// first one listed wins.
		/// </summary>
		private void DeleteLastTarget(string pTargetPath, string pFileName)
		{
			string[] files = System.IO.Directory.GetFiles(pTargetPath, pFileName);
			if (files.Length == 0) return;
			DateTime dt = System.IO.File.GetLastWriteTime(files[0]);
			int ind = 0;
			for (int i = 0; i < files.Length; i++)
			{
				if (System.IO.File.GetLastWriteTime(files[i]) < dt)
				{
					ind = i;
					dt = System.IO.File.GetLastWriteTime(files[i]);
				}
			}
			System.IO.File.Delete(files[ind]);
		}


		/// <summary>
		/// Finds the backup folder of the row for CurrentDataPath and lets the user choose saved
		/// copies. Each chosen file is copied back under its base name and then everything is
		/// reloaded.
		/// </summary>
		void restoreBtn_Click(object sender, EventArgs e)
		{
			StreamReader sr = new StreamReader(DataManager.unBuiltInPath + "\\DataPath.xml");
			string tmp = sr.ReadToEnd();
			sr.Close();
			dataManagerDataSet.DataPath.Clear();
			PluginParam.ReadXml(dataManagerDataSet, tmp);
			string backUpPath = string.Empty;
			foreach (DataManagerDataSet.DataPathRow row in dataManagerDataSet.DataPath.Rows)
			{
				if (row.DatabasePath == DataManager.CurrentDataPath)
				{
					backUpPath = row.BackupPath;
					break;
				}
			}
			// An empty or missing backup folder stops the restore before the dialog opens.
			if (backUpPath == string.Empty || !Directory.Exists(backUpPath))
			{
				CMessageBox.Warning(this, "Mentési útvonal nincs megadva!");
				return;
			}

			SelectSavedFilesBrowser dialog = new SelectSavedFilesBrowser(backUpPath);
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				string s;
				if (dialog.Category.Length > 0)
				{
					// The stamped name is cut back to its base, 8 characters for "Category",
					// "Settings" and "Calendar", 7 for "Contact" and 17 for "FamilyCelebration",
					// so "Calendar_yyyyMMddHHmm.xml" becomes "Calendar.xml".
					s = DataManager.CurrentDataPath + "\\" + Path.GetFileName(dialog.Category).Substring(0, 8) + ".xml";
					if (File.Exists(s)) File.Delete(s);
					File.Copy(dialog.Category, s);
				}
				if (dialog.Setting.Length > 0)
				{
					s = DataManager.CurrentDataPath + "\\" + Path.GetFileName(dialog.Setting).Substring(0, 8) + ".xml";
					if (File.Exists(s)) File.Delete(s);
					File.Copy(dialog.Setting, s);
				}
				if (dialog.Calendar.Length > 0)
				{
					s = DataManager.CurrentDataPath + "\\" + Path.GetFileName(dialog.Calendar).Substring(0, 8) + ".xml";
					if (File.Exists(s)) File.Delete(s);
					File.Copy(dialog.Calendar, s);
				}
				if (dialog.Contact.Length > 0)
				{
					s = DataManager.CurrentDataPath + "\\" + Path.GetFileName(dialog.Contact).Substring(0, 7) + ".xml";
					if (File.Exists(s)) File.Delete(s);
					File.Copy(dialog.Contact, s);
				}
				if (dialog.FamilyCelebration.Length > 0)
				{
					s = DataManager.CurrentDataPath + "\\" + Path.GetFileName(dialog.FamilyCelebration).Substring(0, 17) + ".xml";
					if (File.Exists(s)) File.Delete(s);
					File.Copy(dialog.FamilyCelebration, s);
				}
                // Datasets are reloaded from the restored files, then the items, grid and default
                // category are refreshed in the same order as on Shown.
                settingRow = DataManager.LoadSettings(settingsDataSet);
                categoryFormDataSet = DataManager.LoadCategory(categoryFormDataSet);
                contactListDataSet = DataManager.LoadContact(contactListDataSet);
                familyCelebrationDataSet = DataManager.LoadFamilyCelebration(familyCelebrationDataSet);
				Refill(DateTime.Today);
				FillBrowser();
				SelectDefaultCategory();
			}
		}

		void settingsToolStripBtn_Click(object sender, EventArgs e)
		{
			// The current window size is handed to the dialog, and on OK the settings are read
			// again so later code sees the new values.
			SettingsDialog frm = new SettingsDialog(Height, Width);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				settingRow = DataManager.LoadSettings(settingsDataSet);
			}
		}

		void emailToolStripBtn_Click(object sender, EventArgs e)
		{
			SmtpConfigDialog frm = new SmtpConfigDialog();
			frm.ShowDialog();
		}

		void categoryBtn_Click(object sender, EventArgs e)
		{
			CategoryForm frm = new CategoryForm();
			if (frm.ShowDialog() == DialogResult.OK) 
			{
                // Categories may have changed, so the grid and default selection are rebuilt;
                // existing rows keep their stored colours.
                categoryFormDataSet = DataManager.LoadCategory(categoryFormDataSet);
                FillBrowser();
                SelectDefaultCategory();
			}
		}
		/// <summary>
		/// Downloads the file for the current year into the data folder and reads it as code page
		/// 1250. Each tab-separated line holds a date, a name and a flag, and becomes an 8-hour
		/// item at 08:00. Rows that already exist are skipped, the temporary file is deleted and a
		/// web page opens.
		/// </summary>
		void unworkingDaysBtn_Click(object sender, EventArgs e)
		{
        	if (CMessageBox.Show(this, "Munkaszüneti napok betöltése indulhat?", "Munkaszüneti napok betöltése", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, "") == DialogResult.No) return;
			waitBox.Start("Munkaszüneti napok letöltése", false);
			waitBox.Line = "Betöltési folyamat";

			string tmpFileName = DataManager.CurrentDataPath + "\\msznap.txt";
			string fileName = string.Format("http://vendor.example/files/d{0}.txt", DateTime.Today.Year.ToString());
			try
			{
				Client.DownloadFile(fileName, tmpFileName);
	
				StreamReader sr = new StreamReader(tmpFileName, Encoding.GetEncoding(1250));
				string s = sr.ReadToEnd(); 
				sr.Close();
				string delimiter = "\t";
				string[] split = Regex.Split(s, Environment.NewLine);
			
				foreach (string item in split)
				{
					if (item.Length == 0) continue;
					// "\r" followed by a tab is turned into "\n", then the line is split on tabs
					// into date, name and flag.
					string[] textLines = item.Replace("\r" + delimiter, "\n").Split(delimiter.ToCharArray());
				
					waitBox.Line = textLines[1];
					DateTime ItemDate = Convert.ToDateTime(textLines[0]).AddHours(8);

					int ItemCategory = settingRow.HolidayCategory;
					// Flag "0" files the day under the default category; any other value uses the
					// holiday category.
					if (textLines[2] == "0") ItemCategory = settingRow.DefaultCategory;
					// Set inside the loop because every CreateItem call resets it to 1.
					itemHours = 8;
					if(!ExistingCalendarItem(textLines[1], ItemDate)) CreateItem(ItemDate, textLines[1], ItemCategory);
				}
				waitBox.Stop();
				
	            DirectoryInfo di = new DirectoryInfo(DataManager.CurrentDataPath);
	            FileInfo[] fi = di.GetFiles();
	            foreach (FileInfo f in fi)
	            {
	                if (f.Name == "msznap.txt")
	                { f.Delete(); break; }
	            }
	            BaseUtils.StartBrowser(this, "http://www.vendor.example/unnepnapok_letoltese.html", true);
				CMessageBox.Success(this, "Munkaszüneti napok sikeresen betöltve");
			}
			catch (Exception ex)
			{
				waitBox.Stop();
				CMessageBox.Warning(this, ex.Message);
			}

		}
		
		/// <summary>
		/// Downloads the name-day list. Only the month and day of each date are kept, moved into
		/// the current year at midnight as a one-hour default-category item. A 29 February entry in
		/// a non-leap year throws and ends the import with a warning.
		/// </summary>
		void namedaysBtn_Click(object sender, EventArgs e)
		{

        	if (CMessageBox.Show(this, "Névnapok betöltése indulhat?", "Névnapok betöltése", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, "") == DialogResult.No) return;
			waitBox.Start("Névnapok betöltése", false);
			waitBox.Line = "Betöltési folyamat";

			string tmpFileName = DataManager.CurrentDataPath + "\\nevnap.txt";
			string fileName = "http://vendor.example/files/nevnap.txt";
			try
			{
				Client.DownloadFile(fileName, tmpFileName);
	
				StreamReader sr = new StreamReader(tmpFileName, Encoding.GetEncoding(1250));
				string s = sr.ReadToEnd(); 
				sr.Close();
				string delimiter = "\t";
				string[] split = Regex.Split(s, Environment.NewLine);
			
				foreach (string item in split)
				{
					if (item.Length == 0) continue;
					string[] textLines = item.Replace("\r" + delimiter, "\n").Split(delimiter.ToCharArray());
				
					waitBox.Line = textLines[1];
					DateTime ItemDate = Convert.ToDateTime(textLines[0]);
					itemHours = 1;
					DateTime TodayItemDate = new DateTime(DateTime.Today.Year, ItemDate.Month, ItemDate.Day);
					if(!ExistingCalendarItem(textLines[1], TodayItemDate)) CreateItem(TodayItemDate, textLines[1], settingRow.DefaultCategory);
				}
				waitBox.Stop();
				
	            DirectoryInfo di = new DirectoryInfo(DataManager.CurrentDataPath);
	            FileInfo[] fi = di.GetFiles();
	            foreach (FileInfo f in fi)
	            {
	                if (f.Name == "nevnap.txt")
	                { f.Delete(); break; }
	            }
	            BaseUtils.StartBrowser(this, "http://www.vendor.example/unnepnapok_letoltese.html", true);
				CMessageBox.Success(this, "Névnapok sikeresen betöltve");
			}
			catch (Exception ex)
			{
				waitBox.Stop();
				CMessageBox.Warning(this, ex.Message);
			}

		}

        /// <summary>
        /// Each family celebration row becomes a one-hour holiday-category item at 01:00 on its
        /// month and day of the current year. The date string is built as year.MM.dd with padded
        /// month and day and parsed with the current culture.
        /// </summary>
        void familyCelebrationLoadingBtn_Click(object sender, EventArgs e)
        {
            if (CMessageBox.Show(this, "Családi ünnepek betöltése indulhat?", "Családi ünnepek betöltése", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, "") == DialogResult.No) return;
            waitBox.Start("Névnapok betöltése", false);
            waitBox.Line = "Betöltési folyamat";
            try
            {
                familyCelebrationDataSet = DataManager.LoadFamilyCelebration(familyCelebrationDataSet);
                foreach (FamilyCelebrationDataSet.FamilyCelebrationRow row in familyCelebrationDataSet.FamilyCelebration.Rows)
                {
                    itemHours = 1;
                    DateTime dt = Convert.ToDateTime(DateTime.Today.Year.ToString() + "." + row.Month.ToString().PadLeft(2, '0') + "." + row.Day.ToString().PadLeft(2, '0'));
                    var span = new TimeSpan(1, 0, 0);
                    dt = dt.Date + span;
                    if (!ExistingCalendarItem(row.Name, dt)) CreateItem(dt, row.Name, settingRow.HolidayCategory);
                }
                waitBox.Stop();
                CMessageBox.Success(this, "Családi ünnepek sikeresen betöltve");
            }
            catch (Exception ex)
            {
                waitBox.Stop();
                CMessageBox.Warning(this, ex.Message);
            }

        }
		/// <summary>
		/// True only when both the note and the start match exactly. An import run twice adds
		/// nothing new, but an item that was moved or renamed is added again.
		/// </summary>
		private bool ExistingCalendarItem(string pText, DateTime pDate)
		{
			foreach (XCalendarDataSet.LorlaliaCalendarRow row in xCalendarDataSet.LorlaliaCalendar.Rows)
			{
				if(row.Note == pText && pDate == row.StartDateTime)
				{
					return true;
				}
			}
			return false;
		}

        void contactListBtn_Click(object sender, EventArgs e)
        {
            ContactListForm dialog = new ContactListForm();
            dialog.ShowDialog();
        }

        void familyCelebrationBtn_Click(object sender, EventArgs e)
        {
            FamilyCelebrationForm dialog = new FamilyCelebrationForm();
            dialog.ShowDialog();
        }
		void descriptionToolStripBtn_Click(object sender, EventArgs e)
		{
			try 
			{
                ShowPdf showPdf = new ShowPdf();
                showPdf.Show("\\CalendarTray.pdf");
			}
			catch (Exception ex) 
			{
				CMessageBox.Warning(this, "A pdf dokumentum nem nyitható meg!", ex.Message);		
			}
		}
		
		void aboutToolStripBtn_Click(object sender, EventArgs e)
		{
			About about = new About();
			about.ShowDialog();
		}
		
		
		void LicenceCheckingBtn_Click(object sender, EventArgs e)
		{
			string path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            LicenceViewForm licenceViewForm = new LicenceViewForm(path);
            licenceViewForm.Show();
		}
		
		void openLogToolStripBtn_Click(object sender, EventArgs e)
		{
			ErrorLogViewer viewer = new ErrorLogViewer();
			viewer.ShowDialog();
		}
		
		/// <summary>
		/// After confirmation, deletes the file named by CApplicationContext.LogFileName if it
		/// exists.
		/// </summary>
		void deleteLogToolStripBtn_Click(object sender, EventArgs e)
		{
			if (CMessageBox.Show("Müvelet indulhat?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, "") == DialogResult.No) return;
			string fileName = CApplicationContext.LogFileName;
			try
			{
				if (File.Exists(fileName)) 
				{
					File.Delete(fileName);
				}
				CMessageBox.Success();
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(ex.Message);
			}
		}

		void searchNextBtn_Click(object sender, EventArgs e)
		{
			FindNextItem();
		}
		void searchBackBtn_Click(object sender, EventArgs e)
		{
			FindPrevItem();
		}

		/// <summary>
		/// F3 runs the forward search only when IsLicence is set; otherwise the key goes on to the
		/// base form.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.F3 &&  IsLicence)
			{
				FindNextItem();
				return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
		/// <summary>
		/// The filter text is used as a case-insensitive regex, after a test build catches invalid
		/// patterns. The first match on Note with a start strictly after fromDateEdit, or after
		/// MinValue when it is empty, is written back into fromDateEdit, so the next F3 continues
		/// past it. The views then move to that start and six days on.
		/// </summary>
		private void FindNextItem()
		{
			if (filterEdit.TextLength == 0) return;
			try { new Regex(filterEdit.Text); }
			catch (ArgumentException ex) { CMessageBox.Warning(this, ex.Message); return; }
			DateTime? searchedDateTime = null;
			DateTime dt = DateTime.MinValue;
			if (!fromDateEdit.DataField.IsNull) dt = (DateTime)fromDateEdit.Value;
			
			// Sorting the table's DefaultView and copying it with ToTable gives the rows in start
			// order without changing the table's own row order.
			xCalendarDataSet.LorlaliaCalendar.DefaultView.Sort = "StartDateTime ASC";
			System.Data.DataTable dt2 = xCalendarDataSet.LorlaliaCalendar.DefaultView.ToTable();
			for (int i = 0; i < dt2.Rows.Count; i++)
			{
				if (Regex.IsMatch(dt2.Rows[i]["Note"].ToString(), filterEdit.Text, RegexOptions.IgnoreCase))
				{
					if ((DateTime)dt2.Rows[i]["StartDateTime"] > dt)
					{
						searchedDateTime = (DateTime)dt2.Rows[i]["StartDateTime"];
						fromDateEdit.Value = (DateTime)dt2.Rows[i]["StartDateTime"];
						break;
					}
				}
			}

			if (searchedDateTime != null)
			{
				monthView.ViewStart = (DateTime)searchedDateTime;
				calendar.ViewStart = (DateTime)searchedDateTime;
				calendar.ViewEnd = ((DateTime)searchedDateTime).AddDays(6);
				
				RefillCalendarItems();
			}
			else CMessageBox.Warning(this, "A keresett szövegre nincs találat a megadott dátum után!");
		}
		/// <summary>
		/// Mirrors the forward search: descending order, a start strictly before fromDateEdit, and
		/// MaxValue when it is empty. It shows the same "no match" message.
		/// </summary>
		private void FindPrevItem()
		{
			if (filterEdit.TextLength == 0) return;
			try { new Regex(filterEdit.Text); }
			catch (ArgumentException ex) { CMessageBox.Warning(this, ex.Message); return; }
			DateTime? searchedDateTime = null;
			DateTime dt = DateTime.MaxValue;
			if (!fromDateEdit.DataField.IsNull) dt = (DateTime)fromDateEdit.Value;
			
			xCalendarDataSet.LorlaliaCalendar.DefaultView.Sort = "StartDateTime DESC";
			System.Data.DataTable dt2 = xCalendarDataSet.LorlaliaCalendar.DefaultView.ToTable();
			for (int i = 0; i < dt2.Rows.Count; i++)
			{
				if (Regex.IsMatch(dt2.Rows[i]["Note"].ToString(), filterEdit.Text, RegexOptions.IgnoreCase))
				{
					if ((DateTime)dt2.Rows[i]["StartDateTime"] < dt)
					{
						searchedDateTime = (DateTime)dt2.Rows[i]["StartDateTime"];
						fromDateEdit.Value = (DateTime)dt2.Rows[i]["StartDateTime"];
						break;
					}
				}
			}

			if (searchedDateTime != null)
			{
				monthView.ViewStart = (DateTime)searchedDateTime;
				calendar.ViewStart = (DateTime)searchedDateTime;
				calendar.ViewEnd = ((DateTime)searchedDateTime).AddDays(6);
				
				RefillCalendarItems();
			}
			else CMessageBox.Warning(this, "A keresett szövegre nincs találat a megadott dátum után!");
		}

		void printCalendarBtn_Click(object sender, EventArgs e)
		{
			Rectangle bounds = Bounds;
			Bitmap bitmapNew = null;
			Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
			try
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.RotateTransform(-90.0f);
					g.CopyFromScreen(new Point(bounds.Left, bounds.Top), Point.Empty, bounds.Size);
				}
				int X = monthGroupBox.Width+22;
				int Y = 125;
				int W = calendar.Width;
				int H = calendar.Height + 10;
				bitmapNew = bitmap.Clone(new Rectangle(X, Y, W, H), bitmap.PixelFormat);

            	Clipboard.SetImage(bitmapNew);
				PrintDocument doc = new PrintDocument();
				doc.PrintPage += (s, ev) =>
			    {
			        ev.Graphics.DrawImage(bitmapNew, 50, 100); 
			        ev.HasMorePages = false;
			    };
			    doc.Print();
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(this, "Hiba a kép feldolgozása közben", ex.Message);
			}
			finally
			{
				bitmap.Dispose();
			}
		}

	    void orderLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	    {
	        // Opens the order page in the browser through BaseUtils.
	        BaseUtils.StartBrowser(this, "http://www.vendor.example/naptar_megrendeles.html", true);
	    }

		/// <summary>
		/// Built-in mode asks whether to close, backs up on Yes and cancels on No. Otherwise
		/// forcedClosing skips the question. After a Yes, forcedClosing is set before
		/// Application.Exit, so the FormClosing raised again by Exit returns at once instead of
		/// asking twice.
		/// </summary>
		void XCalendar_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (mIsBuiltIn)
			{
				if (CMessageBox.Show("Naptár ablakot bezárni?", "Ablak bezárása", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					ExecuteBackup();
					e.Cancel = false;
				}
				else 
					e.Cancel = true;
			}
			else
			{
				if (forcedClosing) return;
				if (CMessageBox.Show("Valóban ki akar lépni?", "Program bezárása", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) 
				{
					e.Cancel = true;
				}
				else
				{
					ExecuteBackup();
					forcedClosing = true;
					Application.Exit();
				}
			}
		}

		void checkNewVersionBtn_Click(object sender, EventArgs e)
		{
			CheckNewVersion();
		}
		
		//Új verzió ellenőrzése
		private void CheckNewVersion()
		{
			// IsUpdated returns 0 when there is nothing new, 1 after a successful update, which
			// exits so the new files can take over, and -1 on failure.
			string updateXml = "http://www.vendor.example/files/calendartray.zip";
			CheckVersion checkVersion = new CheckVersion();
			switch (checkVersion.IsUpdated(updateXml, "CalendarTray", 20))
			{
				case 0:
					CMessageBox.Information(this, "Nincs új verzió");
					break;
				case 1://Sikeres frissítés
					Application.Exit();
				    break;
				case -1://Sikertelen frissítés
	        	    CMessageBox.Warning("Sikertelen frissítés");
				    break;
			}
		}
		
		/// <summary>
		/// After the user picks another data path, everything is reloaded, rebuilt and the reminder
		/// timer is restarted, so it now sends from the new dataset's EmailData.
		/// </summary>
		void relatedDataLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DataPathDialog dialog = new DataPathDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				if (dialog.DatapathName.Length > 0)	
				{
					relatedNameLabel.Text = dialog.DatapathName;
				}
				else
				{
					relatedNameLabel.Text = "<nincs megnevezés>";
				}
				LoadDataset();
				Refill(DateTime.Today);
				FillBrowser();
				SelectDefaultCategory();
				ExecuteEmailSending();
			}
		}

		void googleKüldésToolStripMenuItem_Click(object sender, EventArgs e)
		{
			smtpRow = DataManager.LoadSmtp();
			string decryptedPassword = StringEncryption.Decrypt(smtpRow.SmtpPassword, "<encryption-key>");
        	// The item's text is used as both title and description of the event, with its own
        	// start and end, through a service opened with the SMTP login name.
        	CalendarItem calItem = contextItem;
			try
			{
				Google.GData.Calendar.CalendarService service = CalendarHelper.GetService("CalendarTray", smtpRow.SmtpLoginName, decryptedPassword);
				CalendarHelper.AddEvent(service, calItem.Text, calItem.Text, "Valahol", calItem.StartDate, calItem.EndDate);
				CMessageBox.Success();
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(this, ex.Message);
			}
		}
	}
}
