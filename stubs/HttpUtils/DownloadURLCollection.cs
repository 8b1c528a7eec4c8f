// Stand-in for the maker's download library (not available here): only what the tester calls.
using System.Collections.ObjectModel;

namespace ZALVATIA.Libraries.ClientLibrary.HttpUtils
{
    /// <summary>
    /// The downloads that a FileDownloaderForm fetches, in the order they were added.
    /// </summary>
    public class DownloadURLCollection : Collection<DownloadURL>
    {
    }
}
