// Stand-in for the maker's licence library (LorlaLiaLicence, not available): CheckVersion, the
// update check. The update archive is a zip holding "version.txt" (e.g. 1.0.0.0) and the new files.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace LorlaLiaLicence.Licence
{
	/// <summary>Looks for a newer version of the program on the vendor's server.</summary>
	public class CheckVersion
	{
		/// <summary>-1: the archive can't be had or read; 0: no newer version; 1: the newer files
		/// were put beside the exe, each as &lt;file&gt;.new (e.g. CalendarTray.exe.new).</summary>
		public int IsUpdated(string url, string name, int productId)
		{
			string tmpFile = Path.GetTempFileName();
			try
			{
				using (WebClient client = new WebClient())
					client.DownloadFile(url, tmpFile);
				using (ZipArchive zip = new ZipArchive(File.OpenRead(tmpFile), ZipArchiveMode.Read))
				{
					ZipArchiveEntry versionEntry = zip.GetEntry("version.txt");
					Version newVersion;
					using (StreamReader sr = new StreamReader(versionEntry.Open()))
						newVersion = new Version(sr.ReadToEnd().Trim());

					// The running program is the loaded assembly of that name.
					Assembly program = Array.Find(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == name);
					Version current = program != null ? program.GetName().Version : new Version(0, 0, 0, 0);
					if (newVersion <= current) return 0;

					string exeFolder = Path.GetDirectoryName(program != null ? program.Location : Application.ExecutablePath);
					foreach (ZipArchiveEntry e in zip.Entries)
					{
						if (e.Name.Length == 0 || e.FullName == "version.txt") continue;
						using (Stream src = e.Open())
						using (FileStream dst = File.Create(Path.Combine(exeFolder, e.Name + ".new")))
							src.CopyTo(dst);
					}
					return 1;
				}
			}
			catch (Exception)
			{
				return -1;
			}
			finally
			{
				try { File.Delete(tmpFile); } catch (Exception) { }
			}
		}
	}
}
