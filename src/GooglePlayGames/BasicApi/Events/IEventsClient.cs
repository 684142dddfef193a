using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{

    /// <summary> The main endpoint for loading and changing information about a player's events. </summary>
    public interface IEventsClient
    {

        /// <summary> Loads a specific event's metadata. </summary>
        ///
        /// <param name="eventId"> ID of event to retrieve. </param>
        /// <param name="source"> Source for event data to be retrieved from. </param>
        /// <param name="callback"> The function that should be run upon data retrieval. </param>
        void FetchEvent(DataSource source, string eventId,
            System.Action<ResponseStatus, IEvent> callback);

        /// <summary> Gets all events known about the authenticated player. </summary>
        ///
        /// <param name="source"> Source for event data to be retrieved from. </param>
        /// <param name="callback"> The function that should be run upon data retrieval. </param>
        void FetchAllEvents(DataSource source,
            System.Action<ResponseStatus, List<IEvent>> callback);

        /// <summary> Increments an event. </summary>
        ///
        /// <param name="eventId"> ID of event to increment. </param>
        /// <param name="stepsToIncrement">
        /// Number of steps to increment the event by.
        /// </param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }

    /// <summary>
    /// The visibility possible values.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Numbering starts at 1, so a zero or default value is neither Hidden nor Revealed.
        /// </summary>
        Hidden = 1,
        Revealed = 2
    }

}
