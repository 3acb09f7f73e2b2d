/*
 * Settles a saved-game conflict, either by choosing metadata or by choosing metadata with an
 * update and new data.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface IConflictResolver
    {
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);

        void ResolveConflict(ISavedGameMetadata chosenMetadata,
            SavedGameMetadataUpdate metadataUpdate,
            byte[] updatedData);
    }
}
