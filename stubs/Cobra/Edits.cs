// Stand-in for the Cobra framework's edit controls EditBase, TextEdit, IntegerEdit, DateEdit and
// TextLabel (the maker's WinForms library, not available): text boxes with a typed Value.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Cobra.Custom
{
	/// <summary>Null state of an edit's value.</summary>
	public class EditField
	{
		private readonly EditBase owner;
		internal EditField(EditBase owner) { this.owner = owner; }

		/// <summary>True while the edit holds no value.</summary>
		public bool IsNull { get { return owner.IsEmpty; } }
	}

	/// <summary>Text box with a typed Value.</summary>
	public abstract class EditBase : TextBox
	{
		private readonly EditField dataField;

		protected EditBase() { dataField = new EditField(this); }

		public EditField DataField { get { return dataField; } }

		/// <summary>The value typed in the box.</summary>
		public abstract object Value { get; set; }

		internal virtual bool IsEmpty { get { return Text.Trim().Length == 0; } }
	}

	/// <summary>Value is the text.</summary>
	public class TextEdit : EditBase
	{
		public override object Value
		{
			get { return Text; }
			set { Text = value == null ? string.Empty : value.ToString(); }
		}
	}

	/// <summary>Value is an int, or null while the text is not a number.</summary>
	public class IntegerEdit : EditBase
	{
		public IntegerEdit() { TextAlign = HorizontalAlignment.Right; }

		public override object Value
		{
			get
			{
				int i;
				if (int.TryParse(Text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out i)) return i;
				return null;
			}
			set { Text = value == null || value is DBNull ? string.Empty : Convert.ToInt32(value).ToString(); }
		}

		internal override bool IsEmpty { get { return Value == null; } }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Only digits, a sign and editing keys.
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '-') e.Handled = true;
			base.OnKeyPress(e);
		}
	}

	/// <summary>
	/// Value is a DateTime parsed from the text (shown as yyyy.MM.dd), or null. A DateTime the program set
	/// is given back whole, time included, while the text still shows it.
	/// </summary>
	public class DateEdit : EditBase
	{
		private static readonly string[] Formats = { "yyyy.MM.dd", "yyyy.MM.dd.", "yyyy. MM. dd.", "yyyy-MM-dd", "yyyyMMdd" };
		private DateTime? setValue;

		public override object Value
		{
			get
			{
				string s = Text.Trim();
				if (setValue != null && s == Show(setValue.Value)) return setValue.Value;
				DateTime d;
				if (DateTime.TryParseExact(s, Formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
					|| DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
					return d;
				return null;
			}
			set
			{
				setValue = value as DateTime?;
				Text = setValue != null ? Show(setValue.Value) : string.Empty;
			}
		}

		private static string Show(DateTime d) { return d.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture); }

		internal override bool IsEmpty { get { return Value == null; } }

		protected override void OnValidated(EventArgs e)
		{
			// A date typed in another accepted form is shown as yyyy.MM.dd.
			object v = Value;
			if (v != null) Value = v;
			base.OnValidated(e);
		}
	}

	/// <summary>Caption label beside an edit.</summary>
	public class TextLabel : Label
	{
	}
}
