/*
 * Adapts IErrorReporter to the Crittercism plugin. It forwards exceptions and breadcrumbs, and
 * SetUser reports the id as the username plus metadata built from email, username and extras.
 */
using DotsUtilities;
using System.Collections.Generic;

public class CrittercismWrapper : IErrorReporter
{
    private const string _EMAIL_KEY = "email";
    private const string _USERNAME_KEY = "username";

    public void LogHandledException(System.Exception e)
    {
        Crittercism.LogHandledException(e);
    }

    public void LeaveBreadcrumb(string breadcrumb)
    {
        Crittercism.LeaveBreadcrumb(breadcrumb);
    }

    public void SetUser(string id, string email = null, string username = null, Dictionary<string, string> extras = null)
    {
        // The id, not the username argument, becomes the reported username; the username argument
        // only goes into metadata.
        Crittercism.SetUsername(id);

        var keys = new List<string>();
        var values = new List<string>();

        if (!string.IsNullOrEmpty(email))
        {
            keys.Add(_EMAIL_KEY);
            values.Add(email);
        }

        if (!string.IsNullOrEmpty(username))
        {
            keys.Add(_USERNAME_KEY);
            values.Add(username);
        }

        if (extras != null)
        {
            foreach (var kvp in extras)
            {
                keys.Add(kvp.Key);
                values.Add(kvp.Value);
            }
        }

        // Metadata is sent only when at least one entry exists. Keys and values are always added
        // in pairs, so the two counts match.
        if (keys.Count > 0)
        {
            if (keys.Count == values.Count)
            {
                Crittercism.SetMetadata(keys.ToArray(), values.ToArray());
            }
        }
    }
}
