namespace LS.Models.AWS
{
    /// <summary>The dedicated host an instance runs on (tblAwsHost).</summary>
    public class AwsHost
    {
        public string HostId { get; set; }
    }
}
