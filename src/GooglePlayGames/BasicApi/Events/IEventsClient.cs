using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Both fetches hand their data to the callback together with a ResponseStatus, which should be
    /// checked before the data is used. stepsToIncrement is a uint, so an event can never be
    /// decremented through this interface.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetch all events for the currently authenticated player.
        /// </summary>
        /// <param name="source">The source to fetch data.</param>
        /// <param name="callback">The callback to invoke when the data is fetched.</param>
        void FetchAllEvents(DataSource source, System.Action<ResponseStatus, List<IEvent> > callback);

        /// <summary>
        /// Fetch a specific event for the current user
        /// </summary>
        /// <param name="source">The source to fetch data.</param>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="callback">The callback to invoke when the data is fetched.</param>
        void FetchEvent(DataSource source, string eventId, System.Action<ResponseStatus, IEvent> callback);


        /// <summary>
        /// Increments the event with the given identifier.
        /// </summary>
        /// <param name="eventId">The identifier of the event to increment.</param>
        /// <param name="stepsToIncrement">the number of steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }

}
