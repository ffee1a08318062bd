// Stand-in for Google Play Games' Invitation and TurnBasedMatch (no registry serves the plugin):
// empty, as nothing calls a member of them.
namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation
    {
    }

    public class TurnBasedMatch
    {
    }
}
