// Stand-in for the rest of the Play Games plugin, not its code: only the types that
// src/GooglePlayGames and src/Com name, empty where nothing calls a member. There is no games
// service here; the sign-in and leaderboard stand-in is UnityEngine.Social.
using UnityEngine;

namespace GooglePlayGames
{
    public interface IPlayGamesClient
    {
    }

    public class PlayGamesClientConfiguration
    {
    }

    /// <summary>The client in the editor: it does nothing.</summary>
    public class DummyClient : IPlayGamesClient
    {
    }
}

namespace GooglePlayGames.Android
{
    public class AndroidClient
    {
    }
}

namespace GooglePlayGames.Native
{
    /// <summary>The client on a device, built from a configuration and a platform client.</summary>
    public class NativeClient : IPlayGamesClient
    {
        public readonly PlayGamesClientConfiguration Configuration;
        public readonly GooglePlayGames.Android.AndroidClient Client;

        public NativeClient(PlayGamesClientConfiguration configuration, GooglePlayGames.Android.AndroidClient client)
        {
            Configuration = configuration;
            Client = client;
        }
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }
}

namespace GooglePlayGames.OurUtils
{
    public static class Logger
    {
        public static void d(string message) => Debug.Log(message);
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes
    {
        Success = 0
    }

    public enum ResponseStatus
    {
        Success = 1
    }

    public class PlayerStats
    {
    }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent
    {
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation
    {
    }

    public class TurnBasedMatch
    {
    }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public struct EndpointDetails
    {
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public class PendingResult<R>
    {
    }

    public class GoogleApiClient
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats
    {
    }

    public class Stats_LoadPlayerStatsResultObject
    {
    }
}
