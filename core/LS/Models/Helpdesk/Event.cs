using System;

namespace LS.Models.Helpdesk
{
    /// <summary>A calendar event (htblschedule): its id, the agent who owns it (createdby; null when the system made it),
    /// whether it was deleted, its title, start and repetition.</summary>
    public class Event
    {
        public int EventID;
        public Agent Creator;
        public bool Deleted;
        public string Title;
        public DateTime Start;
        public bool IsAllDay;
        /// <summary>The repetition (htblschedulerepeat): RepeatType 1 daily, 2 weekly, 3 monthly, 4 yearly, every
        /// RepeatAmount of them; 0 where the event does not repeat.</summary>
        public int RepeatType;
        public int RepeatAmount;

        public bool IsRepeating => RepeatType > 0;

        /// <summary>Its fields, one "Name: value" a line (what the cache dumps print).</summary>
        public override string ToString()
        {
            return CacheModelText.Describe(this);
        }

        /// <summary>"every day", "every 2 weeks"...; empty where the event does not repeat.</summary>
        public string GetRepeatSummary()
        {
            if (!IsRepeating) return "";
            string unit = RepeatType == 1 ? "day" : RepeatType == 2 ? "week" : RepeatType == 3 ? "month" : "year";
            return Tr.Do("every") + " " + (RepeatAmount > 1 ? RepeatAmount + " " + Tr.Do(unit + "s") : Tr.Do(unit));
        }
    }
}
