// Stand-in for the phone's local notifications (no device here): keeps the scheduled reminders in a list
// and prints each scheduling and the cancel.
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotificationHelper
{
    static readonly List<string> scheduled = new List<string>();

    public static void CancleAllNotification()
    {
        scheduled.Clear();
        Debug.Log("LocalNotificationHelper.CancleAllNotification");
    }

    public static void ShowNotificationRepeated(string title, string content, int hour, int minute, int second, int repeatSeconds)
    {
        scheduled.Add(string.Format("{0:00}:{1:00}:{2:00} every {3} s: {4}: {5}", hour, minute, second, repeatSeconds, title, content));
        Debug.Log("LocalNotificationHelper.ShowNotificationRepeated " + scheduled[scheduled.Count - 1] + " (" + scheduled.Count + " scheduled)");
    }
}
