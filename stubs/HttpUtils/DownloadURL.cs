// Stand-in for the maker's download library (not available here): only what the tester calls.
namespace ZALVATIA.Libraries.ClientLibrary.HttpUtils
{
    /// <summary>
    /// One download: the address and the local file it is saved to.
    /// </summary>
    public class DownloadURL
    {
        public DownloadURL(string sAddress, string sLocalPath)
        {
            Address = sAddress;
            LocalPath = sLocalPath;
        }

        public string Address { get; private set; }

        public string LocalPath { get; private set; }
    }
}
