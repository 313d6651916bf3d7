// Stand-in for Microsoft.AppCenter (an analytics service): takes the user id that the app sets; nothing is sent.
namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void SetUserId(string userId)
        {
        }
    }
}
