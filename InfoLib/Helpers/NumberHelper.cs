namespace InfoLib.Helpers
{
    public static class NumberHelper
    {
        /// <summary>
        /// The number with its digits grouped by thousands, as the current culture groups them.
        /// </summary>
        public static string ToThousandSeparatedString(this int value)
        {
            return value.ToString("N0");
        }
    }
}
