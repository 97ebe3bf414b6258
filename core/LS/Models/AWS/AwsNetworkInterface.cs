namespace LS.Models.AWS
{
    /// <summary>A network interface of an instance (tblAwsNetworkInterface).</summary>
    public class AwsNetworkInterface
    {
        public string NetworkInterfaceId { get; set; }
    }
}
