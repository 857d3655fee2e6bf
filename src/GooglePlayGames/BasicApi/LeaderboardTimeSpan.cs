using System;

namespace GooglePlayGames.BasicApi
{
    // TimeSpan filter for daily, weekly, or all-time scores.
    public enum LeaderboardTimeSpan
    {
        Daily = 1 /* LeaderboardVariant.TIME_SPAN_DAILY */,
        Weekly = 2 /* LeaderboardVariant.TIME_SPAN_WEEKLY */,
        /// <summary>
        /// There is no member with value 0, so an unset field names no span.
        /// </summary>
        AllTime = 3
    };
}
