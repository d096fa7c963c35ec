// Stand-in for the maker's licence library (LorlaLiaLicence, not available): LicenceViewForm,
// the window that shows the licence; here it tells that no licence is loaded.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorlaLiaLicence.Licence
{
	/// <summary>Shows the licence state of the program in the given folder.</summary>
	public class LicenceViewForm : Form
	{
		public LicenceViewForm(string path)
		{
			Text = "Licenc";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 120);

			Label label = new Label();
			label.Text = "Nincs betöltött licenc.\r\nA program próbaváltozatként fut.\r\nMappa: " + path;
			label.SetBounds(12, 12, 336, 60);

			Button closeBtn = new Button();
			closeBtn.Text = "Bezárás";
			closeBtn.SetBounds(268, 84, 80, 26);
			closeBtn.Click += delegate { Close(); };

			Controls.Add(label);
			Controls.Add(closeBtn);
			AcceptButton = CancelButton = closeBtn;
		}
	}
}
