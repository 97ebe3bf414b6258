using System;
using LS.DAL.Aws;

/// <summary>~/Asset/Summary/Aws.aspx?AssetID=N: the VPC container or the EC2 instance that the asset is.</summary>
public partial class Asset_Summary_Aws
{
    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        DsAwsContainer = AwsRepository.GetContainer(assetId);
        DsAwsInstance = AwsRepository.GetInstance(assetId);
        base.OnLoad(e);
    }
}
