// Stand-in for the Google Play Games plugin and service: sign-in signs this machine's user in,
// achievements and the leaderboard screen print a line, and saved games are slots by name kept in
// memory for the process (the cloud outlives scenes). Callbacks run at once.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static bool signedIn;
        static readonly Dictionary<string, Slot> slots = new Dictionary<string, Slot>();

        public static PlayGamesPlatform Instance { get; private set; }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) => Instance = new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Instance ??= new PlayGamesPlatform();
            Social.Active = Instance;
            return Instance;
        }

        /// <summary>Signs out and empties every saved game, for a clean start.</summary>
        public static void Clear()
        {
            signedIn = false;
            slots.Clear();
        }

        public ILocalUser localUser { get; } = new User();
        public ISavedGameClient SavedGame { get; } = new SavedGames();

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("Achievement " + achievementID + " " + progress + ": " + (signedIn ? "reported" : "refused, nobody is signed in"));
            callback(signedIn);
        }

        public void ShowLeaderboardUI() => Console.WriteLine("Leaderboards shown");

        class User : ILocalUser
        {
            public bool authenticated => signedIn;
            public string userName => Environment.UserName;
            public string id => Environment.UserName + "@" + Environment.MachineName;

            public void Authenticate(Action<bool> callback)
            {
                signedIn = true;
                Console.WriteLine("Signed in: " + userName + " (" + id + ")");
                callback(true);
            }
        }

        class Slot : ISavedGameMetadata
        {
            public string name;
            public string description;
            public byte[] data = new byte[0];
        }

        class SavedGames : ISavedGameClient
        {
            public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
                Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback)
            {
                if (!signedIn)
                {
                    completedCallback(SavedGameRequestStatus.AuthenticationError, null);
                    return;
                }
                if (!slots.TryGetValue(filename, out Slot slot)) slots[filename] = slot = new Slot { name = filename };
                completedCallback(SavedGameRequestStatus.Success, slot);
            }

            public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
                Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
            {
                var slot = (Slot)metadata;
                slot.data = updatedBinaryData;
                slot.description = updateForMetadata.description;
                Console.WriteLine("Saved game " + slot.name + ": " + updatedBinaryData.Length + " bytes");
                callback(SavedGameRequestStatus.Success, slot);
            }

            public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback) =>
                completedCallback(SavedGameRequestStatus.Success, ((Slot)metadata).data);
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder EnableSavedGames() => this;
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SavedGameRequestStatus
    {
        Success,
        AuthenticationError,
    }

    public interface ISavedGameMetadata { }

    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);

        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
    }

    public class SavedGameMetadataUpdate
    {
        internal string description;

        public class Builder
        {
            string description;

            public Builder WithUpdatedDescription(string description)
            {
                this.description = description;
                return this;
            }

            public SavedGameMetadataUpdate Build() => new SavedGameMetadataUpdate { description = description };
        }
    }
}
