/*
 * Reads a string as true only when it is "1" or "true" in any case; null, empty and every other
 * string give false.
 */
namespace OnlineOrdering.Views
{
    public static class ExtentionMethods
    {
        public static bool IsBool(this string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                if (s.ToUpper() == "1")
                    return true;
                if (s.ToUpper() == "TRUE")
                    return true;
            }
            return false;

        }

    }


}
