/*
 * Internal contract for a platform-specific native client. It builds the platform configuration
 * from client config, creates a token client, fetches player stats and places popups.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.Nearby;
using GooglePlayGames.BasicApi.Events;
using UnityEngine;
using System;

namespace GooglePlayGames
{
    // The native client implementation to use.
    internal interface IClientImpl
    {
        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration(GooglePlayGames.BasicApi.PlayGamesClientConfiguration clientConfig);

        TokenClient CreateTokenClient(bool reset);

        /// <summary>
        /// Results come back through the callback as a status code plus stats, not as a return
        /// value.
        /// </summary>
        void GetPlayerStats(System.IntPtr apiClientPtr, 
            System.Action<GooglePlayGames.BasicApi.CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats> callback);

        void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
    }
}
