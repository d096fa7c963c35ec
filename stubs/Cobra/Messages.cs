// Stand-in for the Cobra framework's InvalidValueException, CMessageBox and WaitBox (the maker's
// WinForms library, not available): message boxes over System.Windows.Forms.MessageBox and a
// small modeless progress window.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cobra.Base
{
	/// <summary>A value the user entered is not accepted; the dialog shows the message and stays open.</summary>
	public class InvalidValueException : Exception
	{
		public InvalidValueException(string message) : base(message) { }
	}

	/// <summary>Hungarian message boxes.</summary>
	public static class CMessageBox
	{
		/// <summary>Text for required fields left empty.</summary>
		public const string MsgErrNotNull = "Minden kötelező mezőt ki kell tölteni!";

		private const string WarningCaption = "Figyelmeztetés";
		private const string InfoCaption = "Információ";

		public static void Warning(string text)
		{
			MessageBox.Show(text, WarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static void Warning(IWin32Window owner, string text)
		{
			MessageBox.Show(owner, text, WarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>Warning with a detail line (e.g. the exception message) under the text.</summary>
		public static void Warning(IWin32Window owner, string text, string detail)
		{
			if (!string.IsNullOrEmpty(detail)) text = text + Environment.NewLine + Environment.NewLine + detail;
			Warning(owner, text);
		}

		public static void Success()
		{
			MessageBox.Show("Sikeres művelet", InfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static void Success(IWin32Window owner, string text)
		{
			MessageBox.Show(owner, text, InfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static void Information(IWin32Window owner, string text)
		{
			MessageBox.Show(owner, text, InfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons,
			MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return MessageBox.Show(text, caption, buttons, icon, defaultButton);
		}

		/// <summary>The last argument (a help key) is not used.</summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons,
			MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, string helpKey)
		{
			return MessageBox.Show(text, caption, buttons, icon, defaultButton);
		}

		/// <summary>The last argument (a help key) is not used.</summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
			MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, string helpKey)
		{
			return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
		}
	}

	/// <summary>Small modeless topmost window telling what a long operation is doing.</summary>
	public class WaitBox
	{
		private Form form;
		private Label label;

		/// <summary>Opens the window with the title (the second argument is not used).</summary>
		public void Start(string title, bool cancel)
		{
			if (form == null || form.IsDisposed)
			{
				form = new Form();
				form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.ShowInTaskbar = false;
				form.ControlBox = false;
				form.TopMost = true;
				form.ClientSize = new Size(320, 60);
				label = new Label();
				label.Dock = DockStyle.Fill;
				label.TextAlign = ContentAlignment.MiddleCenter;
				form.Controls.Add(label);
			}
			form.Text = title;
			label.Text = string.Empty;
			form.Show();
			Paint();
		}

		/// <summary>The line shown in the window.</summary>
		public string Line
		{
			get { return label == null ? string.Empty : label.Text; }
			set
			{
				if (form == null || form.IsDisposed) return;
				label.Text = value;
				Paint();
			}
		}

		public void Stop()
		{
			if (form != null && !form.IsDisposed)
			{
				form.Close();
				form.Dispose();
			}
			form = null;
			label = null;
		}

		private void Paint()
		{
			form.Refresh();
			Application.DoEvents();
		}
	}
}
