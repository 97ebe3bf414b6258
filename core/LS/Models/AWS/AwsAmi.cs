namespace LS.Models.AWS
{
    /// <summary>The machine image (AMI) an instance was launched from (tblAwsAmi).</summary>
    public class AwsAmi
    {
        public string ImageId { get; set; }
    }
}
