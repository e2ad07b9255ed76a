namespace ADMS11
{
    /// <summary>
    /// Character rules for the text that the radio stores.
    /// </summary>
    public class mojiConvert
    {
        /// <summary>
        /// A memory name takes printable ASCII only, ' ' to '~'.
        /// </summary>
        public static bool IsMemoryNameChar(char c)
        {
            return ' ' <= c && c <= '~';
        }
    }
}
