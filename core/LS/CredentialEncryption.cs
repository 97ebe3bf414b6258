using System;

namespace LS
{
    /// <summary>The encryption of the credentials that the console stores (package share passwords). Its key is not part
    /// of this build: the website's key hash is empty, so a password stored with another key's hash shows as not
    /// matching, and Decrypt refuses every value.</summary>
    public class CredentialEncryption
    {
        /// <summary>The hash of the website's encryption key; empty, as this build has no key.</summary>
        public string CredentialEncryptionHash => "";

        public static string Decrypt(string encrypted)
        {
            throw new NotSupportedException("This build has no credential encryption key.");
        }
    }
}
