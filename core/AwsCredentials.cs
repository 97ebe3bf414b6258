/// <summary>A stored AWS credential (tsysAwsCredentials) as the AWS scan-target form lists it.</summary>
public class AwsCredentials
{
    public int Id;
    public string Name;
}
