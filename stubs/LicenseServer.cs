// Stand-in for the licence server that the licence dialog asks, which can't be had here. It
// refuses every key.
namespace PLR_Manager
{
    public class LicenseServer
    {
        /// <summary>
        /// Asks the server to accept the key; true when it does.
        /// </summary>
        public bool Activate(string key)
        {
            return false;
        }
    }
}
