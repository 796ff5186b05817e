// Stand-in for Google Play Games (sign-in and the real-time multiplayer service). There is no server: a quick
// game connects a room that holds the local player alone (it fails while the device is offline), LeaveRoom
// leaves it, and the host can deliver an invitation to the delegate the game registered.
using System;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Participant { public string DisplayName; }
    public class Invitation { public Participant Inviter; }

    /// <summary>What a room tells the game that asked for it.</summary>
    public interface RealTimeMultiplayerListener
    {
        void OnRoomSetupProgress(float percent);
        void OnRoomConnected(bool success);
        void OnLeftRoom();
    }

    public class RealTimeClient
    {
        RealTimeMultiplayerListener room;
        /// <summary>
        /// The opponent counts and variant are ignored; the real Google Play Games client matches
        /// players by them.
        /// </summary>
        public void CreateQuickGame(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener)
        {
            bool online = UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable;
            room = online ? listener : null;
            listener.OnRoomSetupProgress(online ? 100f : 0f);
            listener.OnRoomConnected(online);
        }
        public void LeaveRoom()
        {
            var left = room;
            room = null;
            left?.OnLeftRoom();
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;

    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);

    public class PlayGamesClientConfiguration
    {
        public InvitationReceivedDelegate InvitationDelegate;
        public class Builder
        {
            readonly PlayGamesClientConfiguration config = new PlayGamesClientConfiguration();
            public Builder WithInvitationDelegate(InvitationReceivedDelegate d) { config.InvitationDelegate = d; return this; }
            public PlayGamesClientConfiguration Build() { return config; }
        }
    }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.BasicApi.Multiplayer;

    public class PlayGamesPlatform
    {
        static PlayGamesClientConfiguration config = new PlayGamesClientConfiguration();
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
        public static bool DebugLogEnabled;
        public readonly RealTimeClient RealTime = new RealTimeClient();
        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { config = configuration; }
        public static PlayGamesPlatform Activate() { return Instance; }
        /// <summary>
        /// Does nothing here; the real client signs the player out.
        /// </summary>
        public void SignOut() { }
        /// <summary>The host's side: an invitation from another player reaches the registered delegate.</summary>
        public static void DeliverInvitation(string inviterName)
        {
            config.InvitationDelegate?.Invoke(new Invitation { Inviter = new Participant { DisplayName = inviterName } }, false);
        }
    }
}
