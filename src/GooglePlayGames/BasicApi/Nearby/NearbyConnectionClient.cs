using GooglePlayGames.BasicApi.Nearby;

namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Zero is Success; any nonzero value is a failure kind.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>Nearby Connections is available.</summary>
        Success = 0,
        /// <summary>Nearby Connections requires a version upgrade.</summary>
        VersionUpdateRequired = 1,
        /// <summary>Nearby Connections encountered an internal error.</summary>
        InternalError = 2
    }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Messages and disconnects both name the peer only by its endpoint id string.
    /// </summary>
    public interface IMessageListener
    {
        void OnMessageReceived(string remoteEndpointId,
            byte[] data, bool isReliableMessage);

        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }

    /// <summary>
    /// Found supplies full details but lost gives only the id, so keep the details keyed by id to
    /// match them.
    /// </summary>
    public interface IDiscoveryListener
    {
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        void OnEndpointLost(string lostEndpointId);
    }
}
