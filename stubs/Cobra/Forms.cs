// Stand-in for the Cobra framework's form bases BaseForm, DialogBase, ViewerBase and BrowserBase
// (the maker's WinForms library, not available): the panels and buttons the program's designers
// lay out, and the OK / Cancel sequence its dialogs override.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cobra.Base
{
	/// <summary>Base of all the windows: a plain Form with MainPanel filling it.</summary>
	public class BaseForm : Form
	{
		protected Panel MainPanel;

		public BaseForm()
		{
			MainPanel = FormLayout.NewPanel("MainPanel", DockStyle.Fill, 0);
			Controls.Add(MainPanel);
		}
	}

	/// <summary>Builds the panels shared by the base forms.</summary>
	internal static class FormLayout
	{
		internal static readonly Color SeparatorColor = Color.FromArgb(168, 172, 150);

		internal static Panel NewPanel(string name, DockStyle dock, int size)
		{
			Panel p = new Panel();
			p.Name = name;
			p.Dock = dock;
			if (dock == DockStyle.Left || dock == DockStyle.Right) p.Width = size;
			else if (dock != DockStyle.Fill) p.Height = size;
			return p;
		}

		internal static Button NewButton(string name, string text, int x)
		{
			Button b = new Button();
			b.Name = name;
			b.Text = text;
			b.Location = new Point(x, 7);
			b.Size = new Size(80, 23);
			b.UseVisualStyleBackColor = true;
			return b;
		}

		/// <summary>
		/// MainPanel gets DataPanel (fill) and FunctionPanel (bottom); FunctionPanel holds
		/// FunctionSeparatorPanel (top, 1px) and ButtonsPanel (right) with the given buttons.
		/// </summary>
		internal static void Build(Panel main, out Panel data, out Panel function,
			out Panel separator, out Panel buttons, params Button[] buttonList)
		{
			data = NewPanel("DataPanel", DockStyle.Fill, 0);
			function = NewPanel("FunctionPanel", DockStyle.Bottom, 39);
			separator = NewPanel("FunctionSeparatorPanel", DockStyle.Top, 1);
			separator.BackColor = SeparatorColor;
			buttons = NewPanel("ButtonsPanel", DockStyle.Right, 7 + 87 * buttonList.Length);
			foreach (Button b in buttonList) buttons.Controls.Add(b);
			// Docking runs from the last added control, so the separator spans the full width and
			// the function panel is placed before the data panel fills the rest.
			function.Controls.Add(buttons);
			function.Controls.Add(separator);
			main.Controls.Add(data);
			main.Controls.Add(function);
		}
	}

	/// <summary>
	/// Data entry dialog. OK: OnPreValidate, OnValidate, then AcceptChanges when HasChanges;
	/// an InvalidValueException (or any error) is shown and keeps the dialog open.
	/// Cancel (or closing without OK): RejectChanges.
	/// </summary>
	public class DialogBase : BaseForm
	{
		protected Panel DataPanel;
		protected Panel FunctionPanel;
		protected Panel FunctionSeparatorPanel;
		protected Panel ButtonsPanel;
		protected Button OkBtn;
		protected Button CancelBtn;

		/// <summary>True while the dialog edits a new record.</summary>
		protected bool IsNewRec { get; set; }

		public DialogBase()
		{
			OkBtn = FormLayout.NewButton("OkBtn", "Rendben", 7);
			CancelBtn = FormLayout.NewButton("CancelBtn", "Mégse", 94);
			FormLayout.Build(MainPanel, out DataPanel, out FunctionPanel,
				out FunctionSeparatorPanel, out ButtonsPanel, OkBtn, CancelBtn);
			OkBtn.Click += OkBtn_Click;
			CancelBtn.Click += CancelBtn_Click;
			AcceptButton = OkBtn;
			CancelButton = CancelBtn;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
		}

		protected virtual void OnPreValidate() { }
		protected virtual void OnValidate() { }
		protected virtual void AcceptChanges() { }
		protected virtual void RejectChanges() { }
		protected virtual bool HasChanges() { return false; }

		private void OkBtn_Click(object sender, EventArgs e)
		{
			// A focused grid validates its current row first, as when the focus moves to the
			// button (Mono has no ContainerControl.Validate).
			Control c = ActiveControl;
			while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null) c = ((ContainerControl)c).ActiveControl;
			while (c != null && !(c is Cobra.Custom.CDataGrid)) c = c.Parent;
			if (c != null && !((Cobra.Custom.CDataGrid)c).ValidateCurrentRow()) return;
			try
			{
				OnPreValidate();
				OnValidate();
				if (HasChanges()) AcceptChanges();
			}
			catch (InvalidValueException ex)
			{
				CMessageBox.Warning(this, ex.Message);
				return;
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(this, ex.Message, ex.InnerException?.Message);
				return;
			}
			DialogResult = DialogResult.OK;
			if (!Modal) Close();
		}

		private void CancelBtn_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			if (!Modal) Close();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!e.Cancel && DialogResult != DialogResult.OK) RejectChanges();
		}
	}

	/// <summary>Read-only viewer window with a close button.</summary>
	public class ViewerBase : BaseForm
	{
		protected Panel DataPanel;
		protected Panel FilterPanel;
		protected Panel FunctionPanel;
		protected Panel FunctionSeparatorPanel;
		protected Panel ButtonsPanel;
		protected Button CloseBtn;

		public ViewerBase()
		{
			CloseBtn = FormLayout.NewButton("CloseBtn", "Bezárás", 7);
			CloseBtn.DialogResult = DialogResult.Cancel;
			FormLayout.Build(MainPanel, out DataPanel, out FunctionPanel,
				out FunctionSeparatorPanel, out ButtonsPanel, CloseBtn);
			// Optional filter strip above the function panel, hidden until a viewer shows it.
			FilterPanel = FormLayout.NewPanel("FilterPanel", DockStyle.Bottom, 39);
			FilterPanel.Visible = false;
			MainPanel.Controls.Add(FilterPanel);
			MainPanel.Controls.SetChildIndex(FilterPanel, 1);
			CloseBtn.Click += (s, e) => Close();
			CancelButton = CloseBtn;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
		}
	}

	/// <summary>List window to pick a record: OK returns DialogResult.OK.</summary>
	public class BrowserBase : BaseForm
	{
		protected Panel DataPanel;
		protected Panel FilterPanel;
		protected Panel SelectPanel;
		protected Panel FunctionPanel;
		protected Panel FunctionSeparatorPanel;
		protected Panel ButtonsPanel;
		protected Button OkBtn;
		protected Button CancelBtn;
		private Label infoLabel;
		private bool showInfoLabel = true;

		public BrowserBase()
		{
			OkBtn = FormLayout.NewButton("OkBtn", "Rendben", 7);
			CancelBtn = FormLayout.NewButton("CancelBtn", "Mégse", 94);
			CancelBtn.DialogResult = DialogResult.Cancel;
			FormLayout.Build(MainPanel, out DataPanel, out FunctionPanel,
				out FunctionSeparatorPanel, out ButtonsPanel, OkBtn, CancelBtn);
			// Hidden filter (top) and selection (bottom) strips, shown by a browser that needs them.
			FilterPanel = FormLayout.NewPanel("FilterPanel", DockStyle.Top, 39);
			FilterPanel.Visible = false;
			SelectPanel = FormLayout.NewPanel("SelectPanel", DockStyle.Bottom, 39);
			SelectPanel.Visible = false;
			MainPanel.Controls.Add(FilterPanel);
			MainPanel.Controls.Add(SelectPanel);
			MainPanel.Controls.SetChildIndex(FunctionPanel, MainPanel.Controls.Count - 1);
			infoLabel = new Label();
			infoLabel.Name = "InfoLabel";
			infoLabel.AutoSize = true;
			infoLabel.Location = new Point(12, 13);
			infoLabel.Text = "Kiválasztás: dupla kattintás vagy Enter";
			FunctionPanel.Controls.Add(infoLabel);
			OkBtn.Click += OkBtn_Click;
			AcceptButton = OkBtn;
			CancelButton = CancelBtn;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
		}

		/// <summary>Shows or hides the hint label in the function panel.</summary>
		public bool ShowInfoLabel
		{
			get { return showInfoLabel; }
			set { showInfoLabel = value; infoLabel.Visible = value; }
		}

		protected virtual void OkBtn_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			if (!Modal) Close();
		}
	}
}
