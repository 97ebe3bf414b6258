namespace LS.Models.Helpdesk
{
    /// <summary>How a helpdesk mailbox fetches mail (htblemailaccounts.protocol, a tinyint); the values are those of the
    /// mailbox forms' protocol lists.</summary>
    public enum IncomingMailProtocol : byte
    {
        POP3 = 1,
        IMAP = 2,
        ExchangeEWS = 3,
        MicrosoftGraph = 4
    }

    /// <summary>How a helpdesk mailbox sends mail (htblemailaccounts.protocoloutgoing, a tinyint); the values are those of
    /// the mailbox forms' protocol lists.</summary>
    public enum OutgoingMailProtocol : byte
    {
        Smtp = 1,
        ExchangeEWS = 2,
        MicrosoftGraph = 3
    }
}
