/*
 * Independent extension helpers for exception text, 12-hour time display, finding a visual state's
 * storyboard, and parsing or recasing strings; none of them keeps state.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace OnlineOrdering.ViewModels
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Only messages containing "Invoke operation" produce text, namely everything after the
        /// first period. For example, "Invoke operation 'Pay' failed. Card declined" gives " Card
        /// declined", leading space included. Other messages, or ones with no period, give an empty
        /// string. An exception while reading the message, such as one from a null ex, is caught
        /// and also yields an empty string.
        /// </summary>
        public static string GetRiaException(this Exception ex)
        {
            string msg = "";
            try
            {
                if (ex.Message.Contains("Invoke operation"))
                {
                    int idx = ex.Message.IndexOf('.');
                    if (idx != -1)
                    {
                        msg = ex.Message.Substring(idx + 1, ex.Message.Length - (idx + 1));
                    }
                }
                return msg;

            }
            catch (Exception)
            {
                return msg;
            }
        }

        /// <summary>
        /// Hours above 12 are shifted and midnight's hour 0 is 12. For example, 13 gives 1, and 12
        /// stays 12.
        /// </summary>
        public static int HourIn12Format(this DateTime dateTime)
        {
            if (dateTime.Hour == 0)
                return 12;
            if (dateTime.Hour > 12)
                return dateTime.Hour - 12;
            else
                return dateTime.Hour;
        }

        public static string GetAMPM(this DateTime dateTime)
        {
            // The "tt" format uses the current culture's designator, so a culture without AM/PM
            // designators returns an empty string.
            return dateTime.ToString("tt");
        }

        /// <summary>
        /// Searches only the groups attached to this element. Returns the first state named
        /// stateName within the group named groupName, or null when either name is not found.
        /// </summary>
        public static Storyboard FindStoryboard(this FrameworkElement parent, string groupName, string stateName)
        {
            var groups = VisualStateManager.GetVisualStateGroups(parent);
            
            foreach (VisualStateGroup group in groups)
            {
                if (group.Name != groupName)
                    continue;

                foreach (VisualState state in group.States)
                {
                    if (state.Name == stateName)
                        return state.Storyboard;
                }
            }
            return null;
        }


        /// <summary>
        /// True only for "1" or "true" in any letter case; null, empty and all other text give
        /// false.
        /// </summary>
        public static bool IsBool(this String s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                if(s.ToUpper() == "1") return true;
                if(s.ToUpper() == "TRUE") return true;
            }
            return false;
        }

        /// <summary>
        /// Splits on single spaces, so repeated spaces yield empty words that are rejoined
        /// unchanged. For example, "hELLO  a" becomes "Hello  A", with one-letter words fully
        /// uppercased.
        /// </summary>
        public static string UpperCaseWords(this String s)
        {
            var words = s.Split(' ');
            for (var i = 0; i < words.Length; ++i)
            {
                if (words[i].Length > 1)
                    words[i] = words[i].Substring(0, 1).ToUpper() + words[i].Substring(1).ToLower();
                else
                    words[i] = words[i].ToUpper();
            }
            return string.Join(" ", words);
        }
    }
}
