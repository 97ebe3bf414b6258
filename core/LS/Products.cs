namespace LS
{
    /// <summary>Licensed products; the value is the banner number of FeatureError.aspx?feature= (LS.Enums.FeatureErrorType).</summary>
    public enum Products
    {
        chromeos = 32,
    }
}
