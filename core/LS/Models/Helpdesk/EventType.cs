namespace LS.Models.Helpdesk
{
    /// <summary>A calendar event type (htblscheduletypes): its id, name, colour and whether new events get it.</summary>
    public class EventType
    {
        public int EventTypeID;
        public string Name;
        public string Color;
        public bool IsDefault;

        /// <summary>The name as shown: the console's texts are English and a type's name stands as entered.</summary>
        public string GetNameTranslation()
        {
            return Name;
        }

        /// <summary>Its fields, one "Name: value" a line (what the cache viewers print).</summary>
        public override string ToString()
        {
            return CacheModelText.Describe(this);
        }
    }
}
