// Stand-in for Firebase Analytics: prints each event on a line of its own instead of sending it to Google.
namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name, string parameterName, string parameterValue) =>
            System.Console.WriteLine($"analytics event: {name} {parameterName}={parameterValue}");
    }
}
