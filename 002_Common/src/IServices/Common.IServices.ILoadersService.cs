/*
 * Shows and closes the main loader and the sync loader, with optional lock and close-all flags.
 */
namespace Common.IServices
{
    public interface ILoadersService
    {
        void ShowTeldeRexLoader(bool lockloader = false);

        void CloseTeldeRexLoader(bool closeAll = false);

        void ShowTeldeRexSyncLoader();

        void CloseSyncBuilderLoader();
    }
}
