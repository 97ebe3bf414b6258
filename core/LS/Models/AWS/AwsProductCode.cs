namespace LS.Models.AWS
{
    /// <summary>A product code of an instance (tblAwsProductCode), e.g. a Marketplace product.</summary>
    public class AwsProductCode
    {
        public string ProductCodeId { get; set; }
        public string ProductCodeType { get; set; }
    }
}
