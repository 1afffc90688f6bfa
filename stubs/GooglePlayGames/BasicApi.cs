// A plain stand-in for the play-games plugin's pieces that the game's scripts use, not the plugin
// itself.
namespace GooglePlayGames.BasicApi
{
    // Called back when a slot's state has loaded; the game's scripts call none of its members.
    public interface OnStateLoadedListener
    {
    }

    public interface AppStateClient
    {
        void LoadState(int slot, OnStateLoadedListener listener);

        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
    }
}

namespace GooglePlayGames.OurUtils
{
    using System;

    public static class Misc
    {
        // Returns its argument; null is refused.
        public static T CheckNotNull<T>(T value)
        {
            if (value == null)
                throw new ArgumentNullException();
            return value;
        }
    }
}
