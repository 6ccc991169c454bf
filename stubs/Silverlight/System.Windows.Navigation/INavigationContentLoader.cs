// Stand-in for the Silverlight SDK's INavigationContentLoader and LoadResult: what a Frame's ContentLoader is asked to load.
namespace System.Windows.Navigation
{
    public interface INavigationContentLoader
    {
        IAsyncResult BeginLoad(Uri targetUri, Uri currentUri, AsyncCallback userCallback, object asyncState);

        bool CanLoad(Uri targetUri, Uri currentUri);

        void CancelLoad(IAsyncResult asyncResult);

        LoadResult EndLoad(IAsyncResult asyncResult);
    }

    public class LoadResult
    {
        public LoadResult(object loadedContent)
        {
            LoadedContent = loadedContent;
        }

        public object LoadedContent { get; private set; }
    }
}
