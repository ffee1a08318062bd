// Stand-in for Google Play Games' OnStateLoadedListener (no registry serves the plugin): empty, as
// nothing calls a member of it.
namespace GooglePlayGames.BasicApi
{
    public interface OnStateLoadedListener
    {
    }
}
