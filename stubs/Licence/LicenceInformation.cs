// Stand-in for the maker's licence library (LorlaLiaLicence, not available): LicenceInformation.
// No licence can be loaded here, so the program stays in its trial mode.
namespace LorlaLiaLicence.Licence
{
	/// <summary>Data of the loaded licence; never loaded, so the values are those of no licence.</summary>
	public class LicenceInformation
	{
		/// <summary>Loads the licence. Always false: no licence.</summary>
		public bool Loaded()
		{
			return false;
		}

		public int ProductId { get { return 0; } }
		public bool IsDemo { get { return true; } }
		public string LicenceTo { get { return string.Empty; } }
		public int MaxUser { get { return 1; } }
	}
}
