using System;
using System.Collections.Generic;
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

		/// <summary>Presses OK: on a DialogBase its OK button, so its own checks run.</summary>
		public static readonly Action<Form> Ok = f =>
		{
			if (f is Cobra.Base.DialogBase) Get<Button>(f, "OkBtn").PerformClick(); else f.DialogResult = DialogResult.OK;
		};

		/// <summary>Answers each modal window in turn with a DialogResult (OK presses OK, as Ok does).</summary>
		public static List<string> Answer(Action action, params DialogResult[] answers)
		{
			return Answer(action, answers.Select(a => a == DialogResult.OK ? Ok : f => f.DialogResult = a).ToArray());
		}

		/// <summary>
		/// Runs an action while a timer hands the next step to each modal window that comes on top (a dialog,
		/// a message box, the same dialog again after its warning closed), run after the timer's tick. Each
		/// window takes one step (one past the steps is cancelled and fails the test); the texts of the
		/// message boxes are returned.
		/// </summary>
		public static List<string> Answer(Action action, params Action<Form>[] steps)
		{
			var seen = new List<string>();
			var before = Application.OpenForms.Cast<Form>().ToList();
			Form last = null;
			int next = 0;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !before.Contains(f));
				if (top == null || top == last) return;
				last = top;
				FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				if (text != null) seen.Add((string)text.GetValue(top));
				Action<Form> step = next < steps.Length ? steps[next] : (f => f.DialogResult = DialogResult.Cancel);
				next++;
				top.BeginInvoke((Action)(() => step(top)));
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			Assert.Equal(steps.Length, next);
			return seen;
		}
	}
}
