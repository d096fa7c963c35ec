using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalendarTray.Tests
{
	/// <summary>
	/// Test helpers: a fresh data folder for the program, access to the forms' private parts, and modal
	/// dialogs (message boxes and the program's dialogs) answered from the test.
	/// </summary>
	public static class Ui
	{
		/// <summary>Points the program's data folder (and its "beside the exe" folder) at a new empty folder.</summary>
		public static string NewDataFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "calendartray-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			DataManager.unBuiltInPath = DataManager.CurrentDataPath = dir;
			return dir;
		}

		public static T Get<T>(object target, string name)
		{
			Type type = target.GetType();
			while (type != null)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null) return (T)field.GetValue(target);
				PropertyInfo property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (property != null) return (T)property.GetValue(target);
				type = type.BaseType;
			}
			throw new MissingMemberException(target.GetType().Name, name);
		}

		public static void Set(object target, string name, object value)
		{
			Type type = target.GetType();
			while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null) type = type.BaseType;
			type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
		}

		public static object Call(object target, string name, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			try { return method.Invoke(target, args); }
			catch (TargetInvocationException ex) { throw ex.InnerException; }
		}

		/// <summary>Clicks a tool strip item or button the way a user would.</summary>
		public static void Click(object form, string name)
		{
			object item = Get<object>(form, name);
			if (item is ToolStripItem) ((ToolStripItem)item).PerformClick(); else ((Button)item).PerformClick();
			Pump();
		}

		public static void Pump()
		{
			for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
		}

		/// <summary>Shows the main window on a fresh data folder, as the program's start does.</summary>
		public static XCalendar StartMainWindow(params DialogResult[] answers)
		{
			XCalendar form = new XCalendar(false);
			Answer(() => { form.Show(); Pump(); }, answers);
			return form;
		}

		/// <summary>Closes the main window without its exit question.</summary>
		public static void Close(XCalendar form)
		{
			Set(form, "forcedClosing", true);
			form.Dispose();
			Pump();
		}

		/// <summary>
		/// Runs an action while a timer answers each modal window that opens (message boxes, dialogs) with the
		/// next answer in turn; the texts of the message boxes answered are returned.
		/// For a DialogBase dialog the answer OK presses its OK button, so its own checks run.
		/// </summary>
		public static System.Collections.Generic.List<string> Answer(Action action, params DialogResult[] answers)
		{
			var seen = new System.Collections.Generic.List<string>();
			var before = Application.OpenForms.Cast<Form>().ToList();
			int next = 0;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !before.Contains(f));
				if (modal == null) return;
				FieldInfo text = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				seen.Add(text != null ? (string)text.GetValue(modal) : modal.Text);
				DialogResult answer = next < answers.Length ? answers[next++] : DialogResult.Cancel;
				Button ok = modal is Cobra.Base.DialogBase && answer == DialogResult.OK ? Get<Button>(modal, "OkBtn") : null;
				if (ok != null) ok.PerformClick(); else modal.DialogResult = answer;
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return seen;
		}
	}
}
