/*
 * Declares the callback shape for handing over a turn-based match plus an auto-launch flag.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public delegate void MatchDelegate(TurnBasedMatch match,
        bool shouldAutoLaunch);
}
