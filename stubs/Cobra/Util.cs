// Stand-in for the Cobra framework's utilities PluginParam, Developer, BaseUtils and CDateTimeField
// (the maker's WinForms library, not available): reading a dataset from XML, committing a binding's
// pending edit, opening a URL in the desktop's browser, the date display formats.
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Cobra.Base;

namespace Cobra.Util
{
	public static class PluginParam
	{
		/// <summary>
		/// Reads XML written with XmlWriteMode.WriteSchema into ds. A dataset that already has its
		/// tables (a typed one) keeps its schema and takes the data; an empty one takes the inline schema.
		/// </summary>
		public static void ReadXml(DataSet ds, string xml)
		{
			XmlReadMode mode = ds.Tables.Count > 0 ? XmlReadMode.IgnoreSchema : XmlReadMode.ReadSchema;
			using (StringReader reader = new StringReader(xml))
			{
				ds.ReadXml(reader, mode);
			}
		}
	}

	public static class Developer
	{
		/// <summary>
		/// Commits the pending edit of the binding: first the cell edit of any open grid bound to it,
		/// then the current row's edit.
		/// </summary>
		public static void EndEditBinding(BindingSource bindingSource)
		{
			foreach (Form form in Application.OpenForms)
				EndGridEdits(form, bindingSource);
			bindingSource.EndEdit();
		}

		private static void EndGridEdits(Control parent, BindingSource bindingSource)
		{
			foreach (Control c in parent.Controls)
			{
				DataGridView grid = c as DataGridView;
				if (grid != null && grid.DataSource == bindingSource && grid.IsCurrentCellInEditMode)
					grid.EndEdit();
				EndGridEdits(c, bindingSource);
			}
		}
	}

	public static class BaseUtils
	{
		/// <summary>Opens url in the desktop's browser; warns when that fails (the last argument is not used).</summary>
		public static void StartBrowser(IWin32Window owner, string url, bool newWindow)
		{
			try
			{
				Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(owner, "A böngésző nem indítható: " + url, ex.Message);
			}
		}
	}

	public static class CDateTimeField
	{
		public enum DisplayFormats { Date, DateTime, Time }

		internal static string FormatString(DisplayFormats format)
		{
			switch (format)
			{
				case DisplayFormats.DateTime: return "yyyy.MM.dd HH:mm";
				case DisplayFormats.Time: return "HH:mm";
				default: return "yyyy.MM.dd";
			}
		}
	}
}
