// Stand-in for the Cobra framework's CApplicationContext and Conto login (the maker's WinForms
// library, not available): the per-user data folder, the error log file, the host's user.
using System;
using System.IO;
using System.Windows.Forms;

namespace Cobra.Context
{
	public static class CApplicationContext
	{
		/// <summary>ApplicationData\CompanyName\ProductName, created when missing (where Smtp.settings lives).</summary>
		public static string AppDataFolder
		{
			get
			{
				string d = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
					Application.CompanyName, Application.ProductName);
				if (!Directory.Exists(d)) Directory.CreateDirectory(d);
				return d;
			}
		}

		/// <summary>The error log in AppDataFolder.</summary>
		public static string LogFileName
		{
			get { return Path.Combine(AppDataFolder, "ErrorLog.txt"); }
		}
	}
}

namespace Cobra.Conto.Login
{
	/// <summary>The user logged in to the host program (Conto).</summary>
	public static class ContoUser
	{
		public static int Id { get; set; }
		public static string FullName { get; set; } = string.Empty;
	}
}
