namespace GooglePlayGames.BasicApi.Events
{
    using System.Collections.Generic;
    using UnityEngine.SocialPlatforms;

    /// <summary>
    /// Interface for accessing the Play Games Events APIs.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches data for all of the games events.
        /// </summary>
        /// <returns>A list of <see cref="IEvent"/> objects containing all of
        ///      the events.</returns>
        void FetchAllEvents(
            DataSource source,
            System.Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches data for the specified event.
        /// </summary>
        ///
        /// <param name="eventId">Id of the event to retrieve.</param>
        /// <returns>The retrieved <see cref="IEvent"/>.</returns>
        void FetchEvent(
            DataSource source,
            string eventId,
            System.Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the specified event.
        /// </summary>
        /// <param name="eventId">Event id to increment.</param>
        ///
        /// <param name="stepsToIncrement">Number to increment the event by.</param>
        void IncrementEvent(
            string eventId,
            uint stepsToIncrement);
    }
}
