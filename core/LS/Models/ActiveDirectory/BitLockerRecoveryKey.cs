namespace LS.Models.ActiveDirectory
{
    /// <summary>A BitLocker recovery key that the directory scan found for an asset (tblBitLockerRecoveryKeys).</summary>
    public class BitLockerRecoveryKey
    {
        public string RecoveryKey { get; set; }
    }
}
