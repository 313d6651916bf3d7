/*
 * Describes a date range for filtering scheduled loads and formats it as a label.
 */
using System;

namespace BrivoVex.Core.Models
{
    public class ScheduledLoadsFilterOption
    {
        /// <summary>
        /// With no end given the range covers one day, because End is set equal to Start.
        /// </summary>
        public ScheduledLoadsFilterOption(DateTimeOffset start, DateTimeOffset? end = null)
        {
            Start = start;
            End = !end.HasValue ? start : end.Value;
        }

        public DateTimeOffset Start { get; set; }
        public DateTimeOffset End { get; set; }

        public string FilterText
        {
            get
            {
                // Whenever Start equals End the label reads "Today" plus the start day; otherwise
                // both ends show as weekday and month/day.
                if (Start == End)
                    return $"Today {Start:ddd M/d}";
                return $"{Start:ddd M/d} - {End:ddd M/d}";
            }
        }
    }
}
