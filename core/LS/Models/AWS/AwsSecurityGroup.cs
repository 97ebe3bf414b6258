namespace LS.Models.AWS
{
    /// <summary>A security group (tblAwsSecurityGroup): AwsSecurityGroupId is the row's key, GroupId AWS's id ("sg-...").</summary>
    public class AwsSecurityGroup
    {
        public int AwsSecurityGroupId { get; set; }
        public string GroupId { get; set; }
        public string Name { get; set; }
        public System.DateTime LastChanged { get; set; }
        public System.Collections.Generic.List<AwsSecurityGroupPermission> AwsSecurityGroupPermissions { get; set; } = new System.Collections.Generic.List<AwsSecurityGroupPermission>();
    }
}
