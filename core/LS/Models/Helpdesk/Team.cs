namespace LS.Models.Helpdesk
{
    /// <summary>A helpdesk team (htblteams): its id, name and colour (CSS).</summary>
    public partial class Team
    {
        public int TeamID;
        public string Name;
        public string Color;

        /// <summary>The name as shown: the console's texts are English and a team's name stands as entered.</summary>
        public string GetNameTranslation()
        {
            return Name;
        }

        public override string ToString()
        {
            return CacheModelText.Describe(this);
        }
    }
}
