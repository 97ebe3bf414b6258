namespace LS.Models.AWS
{
    /// <summary>An Elastic GPU attached to an instance (tblAwsElasticGpu).</summary>
    public class AwsElasticGpu
    {
        public string ElasticGpuId { get; set; }
        public string Type { get; set; }
        public string State { get; set; }
    }
}
