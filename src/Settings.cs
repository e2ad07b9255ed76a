using System.Configuration;

namespace ADMS11
{
    /// <summary>
    /// Program settings, read once from appSettings in ADMS11.exe.config.
    /// </summary>
    public class Settings
    {
        public static readonly Settings Instance = new Settings();

        /// <summary>
        /// Region of the radio, in the region order of the tables in SetForm.PresetTables.cs (0 F3JP … 16 HAM).
        /// </summary>
        public int Destination { get; set; }

        private Settings()
        {
            string dest = ConfigurationManager.AppSettings["Destination"];
            Destination = dest == null ? 0 : int.Parse(dest);
        }
    }
}
