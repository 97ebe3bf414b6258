namespace LS.Models
{
    public static class AlertMailing
    {
        /// <summary>How a scan server sends its alert mails (tsysasservers.Alertprotocol).</summary>
        public enum AlertMailingProtocol
        {
            ODBC = 0,
            ODBCLocal = 1,
            DisableAlerts = 2
        }
    }
}
