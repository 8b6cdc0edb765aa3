namespace Proxy.Mono.Transport.PrxNetClient.Asf
{
    /// <summary>
    /// The kind of data a stream's WebSocket messages carry, numbered as WebSocketMessageType.
    /// </summary>
    public enum MediumType
    {
        Text = 0,
        Binary = 1
    }
}
