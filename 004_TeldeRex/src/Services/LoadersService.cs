/*
 * Shows and hides the application's loaders by publishing true or false on messenger events. A
 * lock flag lets one caller keep the main loader up against other show and close calls.
 */
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.IServices;

namespace TeldeRex.Services
{
    public class LoadersService : ILoadersService
    {
        /// <summary>
        /// Set while a locked show is active. It blocks show calls and plain closes.
        /// </summary>
        private bool _lockLoader;

        /// <summary>
        /// While a locked loader is shown, further show calls are ignored; passing true keeps the
        /// loader shown until CloseTeldeRexLoader(true).
        /// </summary>
        public void ShowTeldeRexLoader(bool lockloader = false)
        {
            if (_lockLoader)
            {
                return;
            }

            Messenger.Current.GetEvent<ShowMockupLoaderEvent>().Publish(true);
            _lockLoader = lockloader;
        }

        /// <summary>
        /// When unlocked, it always hides. When locked, it does nothing unless closeAll is set,
        /// which clears the lock and hides.
        /// </summary>
        public void CloseTeldeRexLoader(bool closeAll = false)
        {
            if (!_lockLoader)
            {
                Messenger.Current.GetEvent<ShowMockupLoaderEvent>().Publish(false);

            }
            else if (closeAll)
            {
                _lockLoader = false;
                Messenger.Current.GetEvent<ShowMockupLoaderEvent>().Publish(false);
            }

        }

        /// <summary>
        /// The sync loader has its own event and ignores the lock.
        /// </summary>
        public void ShowTeldeRexSyncLoader()
        {
            Messenger.Current.GetEvent<ShowSyncLoaderEvent>().Publish(true);
        }

        public void CloseSyncBuilderLoader()
        {
           Messenger.Current.GetEvent<ShowSyncLoaderEvent>().Publish(false);
        }
    }
}
