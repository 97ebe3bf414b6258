using System;
using System.Collections.Generic;
using System.Linq;
using LS.Enums;

namespace LS.Models.Helpdesk
{
    /// <summary>A calendar notification for the signed-in agent: its event, what it tells (ReminderTypes), who caused it
    /// (User; none for a reminder) and, for a reminder, when the event starts (DueString).</summary>
    public class EventNotification
    {
        public int ReminderID;
        public Event Event;
        public List<EventInfoType> ReminderTypes = new List<EventInfoType>();
        public Client User;
        public string ReminderTypeString = "";

        /// <summary>"Starts in 10 minutes", "Started 2 hours ago".</summary>
        public string DueString
        {
            get
            {
                TimeSpan left = Event.Start - DateTime.Now;
                TimeSpan span = left.Duration();
                string amount = span.TotalDays >= 1 ? (int)span.TotalDays + " " + Tr.Do("days").ToLower()
                    : span.TotalHours >= 1 ? (int)span.TotalHours + " " + Tr.Do("hours").ToLower()
                    : (int)Math.Ceiling(span.TotalMinutes) + " " + Tr.Do("minutes").ToLower();
                return left.Ticks >= 0 ? Tr.Do("Starts in") + " " + amount : Tr.Do("Started") + " " + amount + " " + Tr.Do("ago");
            }
        }

        /// <summary>Sets ReminderTypeString to what the notification tells, in the user's language.</summary>
        public void TranslateReminderTypes()
        {
            ReminderTypeString = string.Join(", ", ReminderTypes.Select(type => Tr.Do(type.ToString())));
        }
    }
}
