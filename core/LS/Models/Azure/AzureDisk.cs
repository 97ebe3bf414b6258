/*
 * Carries one disk's values as plain auto-properties with no checks or logic, so each starts at
 * its type's default until it is set.
 */
using System;
using System.Collections.Generic;

namespace LS.Models.Azure
{
    /// <summary>A managed disk of an Azure resource group (tblAzureDisk).</summary>
    public class AzureDisk
    {
        public string Name { get; set; }
        public string OsType { get; set; }
        public int DiskSizeGb { get; set; }
        public DateTime TimeCreated { get; set; }
        public string CreationMethod { get; set; }
        public string StorageAccountType { get; set; }
        public string CreationSourceType { get; set; }
        public string Region { get; set; }
        /// <summary>
        /// It has no initializer, so it is null until assigned, not an empty dictionary.
        /// </summary>
        public Dictionary<string, string> TagsCollection { get; set; }
    }
}
