using System;
using GooglePlayGames.BasicApi;

using GooglePlayGames.OurUtils;

namespace GooglePlayGames.Native
{
    // This client is used where app state is not supported. Attempts to load or update state
    // result in a NotImplementedException being thrown with the message given at construction.
    internal class UnsupportedAppStateClient : AppStateClient
    {
        private readonly string mMessage;

        internal UnsupportedAppStateClient(string message)
        {
            // The message is checked once here so that every later load or update throws with it.
            mMessage = Misc.CheckNotNull(message);
        }

        /// <summary>
        /// The slot and listener are ignored and the listener is never called, so callers must
        /// handle the exception rather than wait for a callback.
        /// </summary>
        public void LoadState(int slot, OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }

        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }
    }
}
