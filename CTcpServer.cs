namespace ELTEST
{
    /// <summary>
    /// Type of Form1.ELServer, which nothing uses.
    /// </summary>
    class CTcpServer
    {
    }
}
