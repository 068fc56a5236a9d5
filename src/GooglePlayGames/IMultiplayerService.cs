#if !UNITY_IOS

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}

namespace GooglePlayGames.BasicApi
{
    public delegate void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
        bool shouldAutoAccept);
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}

namespace GooglePlayGames.Native
{
    internal interface AppStateClient
    {
        void LoadState(int slot, BasicApi.OnStateLoadedListener listener);

        void UpdateState(int slot, byte[] data, BasicApi.OnStateLoadedListener listener);
    }
}

#endif
