using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Assets.SimpleAndroidNotifications;

public class NotifikacieTests
{
	[Fact]
	public void SixNotificationsAreScheduledAndReplaced ()
	{
		Scena.Postav ();
		Scena.Hraj (0.1f);
		Assert.Equal (new double[] { 23, 71, 167, 335, 503, 719 }, NotificationManager.pending.Select (n => Math.Round ((n.due - DateTime.Now).TotalHours)));
		Scena.Hraj (300);
		Assert.Equal (6, NotificationManager.pending.Count);
		foreach (var n in NotificationManager.pending) {
			string s = n.message.Substring (0, 2);
			Assert.Equal (s + s + s, n.message.Substring (0, 6));
			Assert.EndsWith (s + s + s, n.message);
			Assert.Equal (Application.productName, n.title);
			Assert.Equal (0.6f, n.color.g);
			Assert.Equal (1, n.color.b);
			Assert.Equal (NotificationIcon.Message, n.icon);
		}
		Assert.Equal (6, NotificationManager.pending.Select (n => n.message.Substring (0, 2)).Distinct ().Count ());
	}

	[Fact]
	public void NotificationsOffSchedulesNothing ()
	{
		Scena.Postav ();
		PlayerPrefs.SetInt ("notifications", 1);
		Scena.Hraj (31);
		Assert.Empty (NotificationManager.pending);
	}

	[Fact]
	public void CancelClearsThePendingOnesOnItsOwnTimer ()
	{
		Scena.Postav ();
		NOTIFICATION_MANAGER m = GameObject.Find ("GAME").GetComponent<NOTIFICATION_MANAGER> ();
		Scena.Hraj (1);
		m.zrus_notifikacie ();
		Assert.Empty (NotificationManager.pending);
		Scena.Hraj (10);
		m.vytvor_notifikacie ();
		m.zrus_notifikacie ();
		Assert.Equal (6, NotificationManager.pending.Count);
	}
}
