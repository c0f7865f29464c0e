/*
 * Maps each DayOfWeek to its own power of two, from Sunday 1 to Saturday 64, so days can be
 * combined as bit flags; Monday and Friday together give 2 | 32 = 34. Values outside the enum map
 * to 0.
 */
using System;

namespace OnlineOrdering.ViewModels
{
    public class DateFunctions
    {
        public static int GetDayOfWeekCode(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Sunday:
                    return 1;
                case DayOfWeek.Monday:
                    return 2;
                case DayOfWeek.Tuesday:
                    return 4;
                case DayOfWeek.Wednesday:
                    return 8;
                case DayOfWeek.Thursday:
                    return 16;
                case DayOfWeek.Friday:
                    return(32);
                case DayOfWeek.Saturday:
                    return (64);
                default:
                    return 0;
            }
            
        }
    }
}
