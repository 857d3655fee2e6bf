/*
 * Declares internal platform hooks for player stats, platform configuration and token clients,
 * plus a ReportProgress delegate that reports progress for an id through a bool callback.
 */
namespace GooglePlayGames
{
    internal interface IClientImpl
    {

        void GetPlayerStats(System.IntPtr apiClientPtr, System.Action<BasicApi.CommonStatusCodes, BasicApi.PlayerStats> callback);

        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient (string playerId, bool reset);
    }

    internal delegate void ReportProgress (string id, double progress,
        System.Action<bool> callback);
}
