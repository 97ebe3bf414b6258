namespace LS.Models.Azure
{
    /// <summary>A subnet of an Azure virtual network (tblAzureSubnet).</summary>
    public class AzureSubnet
    {
        public string Name { get; set; }
        public string AddressPrefix { get; set; }
        public string Region { get; set; }
    }
}
