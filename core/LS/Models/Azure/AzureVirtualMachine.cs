using System.Collections.Generic;

namespace LS.Models.Azure
{
    /// <summary>A virtual machine of an Azure resource group (tblAzureVirtualMachine); AssetId is the VM's own asset.</summary>
    public class AzureVirtualMachine
    {
        public int AssetId { get; set; }
        public string Name { get; set; }
        public string OsName { get; set; }
        public int MemoryInMb { get; set; }
        public int NumberOfCores { get; set; }
        public string Region { get; set; }
        public Dictionary<string, string> TagsCollection { get; set; }
    }
}
