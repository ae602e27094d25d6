using System;
using UnityEngine;

Scena.Postav ();
Scena.Hraj (1);
GameObject map = GameObject.Find ("NEBULA_MAP");
GameObject list = GameObject.Find ("shop_items");
Console.WriteLine ("map target " + Text (map.GetComponent<goTo2> ().list_of_pos [0]) + ", map at " + Text (map.transform.position));

// A tap on NEBULA_BG centres the map there.
Scena.Mys (500, 300, true);
Scena.Mys (500, 300, false);
Scena.Hraj (2);
Console.WriteLine ("after a tap at (500, 300): map target " + Text (map.GetComponent<goTo2> ().list_of_pos [0]) + ", map at " + Text (map.transform.position));

// The open shop list follows a drag beside the map and coasts on.
Console.WriteLine ("shop list at " + Text (list.transform.localPosition));
Shop_HideShow.open = true;
Scena.Mys (50, 50, true);
for (int i = 1; i <= 6; i++) {
	Scena.Mys (50, 50 + i * 10, true);
}
Scena.Mys (50, 110, false);
Scena.Hraj (1);
Console.WriteLine ("after a drag of 60 px: shop list at " + Text (list.transform.localPosition));

Console.WriteLine ("spark " + (GameObject.Find ("spark") == null ? "cleaned up" : "still there"));
foreach (var n in Assets.SimpleAndroidNotifications.NotificationManager.pending) {
	Console.WriteLine ("notification in " + Math.Round ((n.due - DateTime.Now).TotalHours) + " h: " + n.title + ": " + n.message);
}

static string Text(Vector3 v)
{
	return "(" + v.x.ToString ("0.00") + ", " + v.y.ToString ("0.00") + ", " + v.z.ToString ("0.00") + ")";
}
