/*
 * Lists the stored AWS credentials of one kind, free tool or not, sorted by name and reading only
 * each credential's id and name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS;

/// <summary>The stored AWS credentials (tsysAwsCredentials); the free tool keeps its own (IsFreeTool).</summary>
public static class AwsCredentialRepository
{
    public static List<AwsCredentials> GetAll(bool isFreeTool)
    {
        var credentials = new List<AwsCredentials>();
        foreach (DataRow row in DB.ExecuteDataset("SELECT AwsCredentialId, Name FROM tsysAwsCredentials WHERE IsFreeTool = @freeTool ORDER BY Name",
            DB.NewDBParameter("@freeTool", isFreeTool)).Rows)
            credentials.Add(new AwsCredentials { Id = Convert.ToInt32(row["AwsCredentialId"]), Name = row["Name"].ToString() });
        // Empty when no credential of that kind is stored.
        return credentials;
    }
}
