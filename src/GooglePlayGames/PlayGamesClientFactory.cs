/*
 * Picks the Play Games client implementation. Inside the Unity editor it returns a DummyClient.
 * Everywhere else it builds a NativeClient around an AndroidClient with the given configuration.
 */
namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using UnityEngine;

    /// <summary>
    /// Creates the Play Games client for the current platform.
    /// </summary>
    internal class PlayGamesClientFactory
    {
        internal static IPlayGamesClient GetPlatformPlayGamesClient(PlayGamesClientConfiguration config)
        {
            if (Application.isEditor)
            {
                GooglePlayGames.OurUtils.Logger.d("Creating IPlayGamesClient in editor, using DummyClient.");
                return new DummyClient();
            }

            GooglePlayGames.OurUtils.Logger.d("Creating Android IPlayGamesClient Client");
            // Every non-editor platform takes this path; no other platform check is made.
            return new GooglePlayGames.Native.NativeClient(config, new GooglePlayGames.Android.AndroidClient());
        }
    }
}
