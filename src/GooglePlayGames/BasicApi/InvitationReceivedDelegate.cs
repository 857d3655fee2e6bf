using System;
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    /// <summary>Delegate fired when an invitation is received.</summary>
    /// <param name="invitation">The invitation that was received.</param>
    /// <param name="shouldAutoAccept">True when play games overlay could not
    ///     be shown, and this client should auto accept the invitation.
    /// </param>
    public delegate void InvitationReceivedDelegate(Invitation invitation,
        bool shouldAutoAccept);
}
