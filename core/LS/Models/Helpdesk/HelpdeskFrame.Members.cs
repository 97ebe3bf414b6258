namespace LS.Models.Helpdesk
{
    // What the helpdesk frame (~/helpdesk/helpdesk.master) reads of the cached helpdesk items beside what the cache
    // viewers show. The names stand as entered, in one language, so the translation is the name. ReplacementID is the
    // state or type that replaced a removed one (0: in use); the schema keeps no removed states or types, so it stays 0.

    public partial class State
    {
        public int StateID => TicketStateID;
        public int ReplacementID { get; set; }

        public string GetNameTranslation(Enums.Language? language)
        {
            return Name;
        }
    }

    public partial class TicketType
    {
        public int ReplacementID { get; set; }

        public string GetNameTranslation(Enums.Language? language)
        {
            return Name;
        }
    }

    public partial class Priority
    {
        public string GetNameTranslation(Enums.Language? language)
        {
            return Name;
        }
    }

    public partial class Team
    {
        public string GetNameTranslation(Enums.Language? language)
        {
            return Name;
        }
    }

    public partial class KBCategory
    {
        /// <summary>The colour of the category's dot in the knowledge-base menu: categories carry no colour in the schema,
        /// so the dot takes the colour of the text.</summary>
        public string Color = "currentColor";

        public string GetNameTranslation(Enums.Language? language)
        {
            return Name;
        }
    }
}
