namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>Defines a discovery state changed listener.</summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Invoked when a remote endpoint is discovered.
        /// </summary>
        /// <param name="discoveredEndpoint">Discovered remote endpoint.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Invoked when a remote endpoint can no longer be discovered, either
        /// because of a timeout or because of disconnection.
        /// </summary>
        /// <param name="lostEndpointId">Remote endpoint which has been lost.</param>
        void OnEndpointLost(string lostEndpointId);
    }
}
