namespace LS.Models.AWS
{
    /// <summary>An EBS volume attached to an instance (tblAwsVolume).</summary>
    public class AwsVolume
    {
        public string VolumeId { get; set; }
    }
}
