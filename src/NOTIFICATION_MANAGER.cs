/*
 * Keeps a rolling set of six local Android notifications queued while the player has not switched
 * them off. Update checks every 30 seconds of game time. When the PlayerPrefs key "notifications"
 * reads 0, which is also what an unset key returns, it calls vytvor_notifikacie, which cancels the
 * whole queue and sends all six again, so their delays count from the most recent check. Each
 * message puts a random text between three copies of one symbol on each side, and the symbol moves
 * one step through the list for each notification. zrus_notifikacie clears the queue on its own
 * separate timer.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public class NOTIFICATION_MANAGER : MonoBehaviour
{
	/// <summary>
	/// Game time (Time.time) of the next check; starting at 0 makes the first Update check at once.
	/// </summary>
	float sleepUntil = 0;
	/// <summary>
	/// Throttle used only by zrus_notifikacie, so cancelling and scheduling never delay each other.
	/// </summary>
	float sleepUntil2 = 0;
	/// <summary>
	/// Symbol cursor shared by all six sends; each send moves it by one and it wraps at 19.
	/// Starting at 3, one run uses symbols 4 to 9 and the next run uses 10 to 15.
	/// </summary>
	int index = 0;
	string[] texty = {
		"Soon your gift will end, return?", 
		"Your daily bonus is ready!",
		"Entire casino in your pocket ready to play",
		"Jackpot 50.000.000.00$ awaits you now",
		"250 Slot machines are in your reach",
		"Special action games are ready",
		"Return to game now and get ultra reward",
		"Heroes needs your help champion!",
		"Reach new slot machines with ultra bonus!",
		"Return to game with mega $$$ bonus!"

	};
	string[] symboly = {
		"🎰","🍀","👑","💎","💖","💚","💝","💓","💕","💙","💗","💞","💣","💰","💲","💵","🔶","🔵","🔴"
	};
    void Start ()
    {
		// Range with int bounds excludes 10, so the cursor starts in 0..9 and the first
		// notification uses a symbol from 1 to 10.
		index = UnityEngine.Random.Range (0, 10);
    }

    void Update()
    {
		if (sleepUntil < Time.time)
        {
			// Any nonzero value skips scheduling but keeps the same 30 s cadence, so turning
			// notifications back on takes effect within 30 s.
			if (PlayerPrefs.GetInt ("notifications") == 0) {
				vytvor_notifikacie ();
				sleepUntil = Time.time + 30;
			} else {
				sleepUntil = Time.time + 30;
			}
		}
    }

	public void zrus_notifikacie()
	{
		// Cancels every pending notification on its own 30 s timer: a second call within 30 s
		// does nothing.
		if (sleepUntil2 < Time.time)
		{
			sleepUntil2 = Time.time + 30;
			Assets.SimpleAndroidNotifications.NotificationManager.CancelAll ();
		}	
	}

    public void vytvor_notifikacie()
    {
		// Cancelling first stops each 30 s run from stacking duplicates, because every run
		// replaces the whole set.
		Assets.SimpleAndroidNotifications.NotificationManager.CancelAll ();
		index = (index + 1) % symboly.Length;
		// Delays are 23, 71, 167, 335, 503 and 719 hours, each one hour short of 1, 3, 7, 14, 21
		// and 30 days. The text is drawn separately for each send, so two notifications can repeat
		// one text.
		Assets.SimpleAndroidNotifications.NotificationManager.SendWithAppIcon (TimeSpan.FromHours (23), Application.productName, 
			symboly[index] + symboly[index] + symboly[index] + texty [UnityEngine.Random.Range (0, texty.Length)]  + symboly[index] +symboly[index] + symboly[index], 
			new Color (0, 0.6f, 1), Assets.SimpleAndroidNotifications.NotificationIcon.Message);

		index = (index + 1) % symboly.Length;
		Assets.SimpleAndroidNotifications.NotificationManager.SendWithAppIcon (TimeSpan.FromHours (71), Application.productName, 
			symboly[index] + symboly[index] + symboly[index] + texty [UnityEngine.Random.Range (0, texty.Length)]  + symboly[index] +symboly[index] + symboly[index], 
			new Color (0, 0.6f, 1), Assets.SimpleAndroidNotifications.NotificationIcon.Message);

		index = (index + 1) % symboly.Length;
		Assets.SimpleAndroidNotifications.NotificationManager.SendWithAppIcon (TimeSpan.FromHours (167), Application.productName, 
			symboly[index] + symboly[index] + symboly[index] + texty [UnityEngine.Random.Range (0, texty.Length)]  + symboly[index] +symboly[index] + symboly[index], 
			new Color (0, 0.6f, 1), Assets.SimpleAndroidNotifications.NotificationIcon.Message);

		index = (index + 1) % symboly.Length;
		Assets.SimpleAndroidNotifications.NotificationManager.SendWithAppIcon (TimeSpan.FromHours (335), Application.productName, 
			symboly[index] + symboly[index] + symboly[index] + texty [UnityEngine.Random.Range (0, texty.Length)]  + symboly[index] +symboly[index] + symboly[index], 
			new Color (0, 0.6f, 1), Assets.SimpleAndroidNotifications.NotificationIcon.Message);

		index = (index + 1) % symboly.Length;
		Assets.SimpleAndroidNotifications.NotificationManager.SendWithAppIcon (TimeSpan.FromHours (503), Application.productName, 
			symboly[index] + symboly[index] + symboly[index] + texty [UnityEngine.Random.Range (0, texty.Length)]  + symboly[index] +symboly[index] + symboly[index], 
			new Color (0, 0.6f, 1), Assets.SimpleAndroidNotifications.NotificationIcon.Message);

		index = (index + 1) % symboly.Length;
		Assets.SimpleAndroidNotifications.NotificationManager.SendWithAppIcon (TimeSpan.FromHours (719), Application.productName, 
			symboly[index] + symboly[index] + symboly[index] + texty [UnityEngine.Random.Range (0, texty.Length)]  + symboly[index] +symboly[index] + symboly[index], 
			new Color (0, 0.6f, 1), Assets.SimpleAndroidNotifications.NotificationIcon.Message);
	}

}
