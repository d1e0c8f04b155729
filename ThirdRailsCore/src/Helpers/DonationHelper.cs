namespace ThirdRailsCore.Helpers
{
    public static class DonationHelper
    {
        /// <summary>
        /// The licence check. What makes a licence file valid is not part of this repository, so
        /// no file passes: the program keeps its unlicensed path.
        /// </summary>
        public static bool ValidateLicFile(string path)
        {
            return false;
        }
    }
}
