namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Defines a state changed listener for a connection lifecycle.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Invoked when a remote endpoint has sent data to the local endpoint.
        /// </summary>
        /// <param name="remoteEndpointId">The id of the remote endpoint.</param>
        /// <param name="data">The data.</param>
        /// <param name="isReliableMessage">If true, the data was sent with
        /// reliability.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// Invoked when a remote endpoint disconnects.
        /// </summary>
        /// <param name="remoteEndpointId">The id of the remote endpoint that
        /// disconnected.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
