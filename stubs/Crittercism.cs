// Stand-in for the Crittercism crash-reporting SDK (a service, not rebuilt): each call logs what it
// was given.
using System;
using System.Linq;

public static class Crittercism
{
    public static void LogHandledException(Exception e) => Console.WriteLine("Crittercism exception: " + e.Message);

    public static void LeaveBreadcrumb(string breadcrumb) => Console.WriteLine("Crittercism breadcrumb: " + breadcrumb);

    public static void SetUsername(string username) => Console.WriteLine("Crittercism username: " + username);

    public static void SetMetadata(string[] keys, string[] values) => Console.WriteLine("Crittercism metadata: " + string.Join(", ", keys.Zip(values, (k, v) => k + "=" + v)));
}
