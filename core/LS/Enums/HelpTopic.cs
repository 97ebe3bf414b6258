namespace LS.Enums
{
    /// <summary>Help texts that a page's help icon asks for (rel="hpt||N"); N is the value.</summary>
    public enum HelpTopic
    {
        WarrantyAPIKeys = 1,
    }
}
