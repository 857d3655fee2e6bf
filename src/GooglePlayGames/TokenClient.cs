/*
 * Declares the internal token client contract for the account email, access token and id token,
 * with a synchronous email getter and a callback overload.
 */
namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.Native.PInvoke;
    using UnityEngine;

    internal interface TokenClient
    {
        /// <summary>Gets the account email.</summary>
        string GetEmail();
        void SetRationale(string rationale);
        string GetAccessToken();
        void GetEmail(System.Action<CommonStatusCodes, string> callback);
        void GetIdToken(string serverClientId,
            System.Action<string> idTokenCallback);
    }
}
