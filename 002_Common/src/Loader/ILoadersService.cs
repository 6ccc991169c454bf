/*
 * Contract with one call to show a loader and one to close it.
 */
namespace Common.Loader
{
    public interface ILoadersService
    {
        void ShowTeldeRexLoader();

        void CloseTeldeRexLoader();
    }
}
