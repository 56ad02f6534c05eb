/*
 * Callback types for an incoming invitation and a turn-based match, each carrying an auto-accept
 * or auto-launch flag.
 */
namespace GooglePlayGames.BasicApi
{
    public delegate void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    using GooglePlayGames.BasicApi;
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
