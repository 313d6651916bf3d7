// Stand-in for Microsoft.AppCenter (an analytics service): keeps the user id that the app sets.
namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static string UserId { get; private set; }

        public static void SetUserId(string userId)
        {
            UserId = userId;
        }
    }
}
