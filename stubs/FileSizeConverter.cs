// Stand-in for the preview host's library PNFA.UICore, which the host hands its plug-ins and
// which can't be had here: only the member that FilePreviewer uses.
namespace PNFA.UICore.Converters
{
    public static class FileSizeConverter
    {
        private static readonly string[] units = { "B", "KB", "MB", "GB", "TB" };

        /// <summary>
        /// Divides by step while the value is at least step, and gives it with at most two decimals and its unit.
        /// </summary>
        public static string GetString(long size, double step)
        {
            double value = size;
            int unit = 0;
            while (value >= step && unit < units.Length - 1)
            {
                value /= step;
                unit++;
            }
            return value.ToString("0.##") + " " + units[unit];
        }
    }
}
