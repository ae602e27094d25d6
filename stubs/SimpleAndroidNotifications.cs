// A plain stand-in for the device's side of the Android notifications plug-in, which no package
// serves: the pending notifications stay in a list that the host can read.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
	public enum NotificationIcon { Message }

	public static class NotificationManager
	{
		public static List<(DateTime due, string title, string message, Color color, NotificationIcon icon)> pending = new List<(DateTime due, string title, string message, Color color, NotificationIcon icon)>();
		public static void SendWithAppIcon(TimeSpan delay, string title, string message, Color color, NotificationIcon icon) => pending.Add((DateTime.Now + delay, title, message, color, icon));
		public static void CancelAll() => pending.Clear();
	}
}
