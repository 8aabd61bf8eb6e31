// The stand-in for the phone: opens the activity marked MainLauncher, then does one action a
// line from standard input, as README.md lists them, and prints the screen after each.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using static Android.App.AlarmManager;
using static AndroidX.Core.App.NotificationManagerCompat;
using Objawienia;

public static class Host
{
	public static void Main()
	{
		Activity.Start(new Intent(Application.Context, typeof(Host).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)));
		for (string action = ""; action != null; action = Console.ReadLine()?.Trim())
		{
			// Each pending alarm is sent at once on this command, whereas Android's AlarmManager
			// delivers each alarm at its own trigger time.
			if (action == "alarms")
				foreach (var alarm in Alarms.ToArray()) { Alarms.Remove(alarm); alarm.Send(); }
			else if (int.TryParse(action, out int id) && Posted.TryGetValue(id, out Notification notification) && Posted.Remove(id))
				notification.ContentIntent.Send();
			else Activity.Top.Views.FirstOrDefault(v => Name(typeof(Resource.Id), v.Key) == action).Value?.PerformClick();

			foreach (var view in Activity.Top.Views) Console.WriteLine($"{Name(typeof(Resource.Id), view.Key)}: {view.Value}");
			if (Dialog.Shown != null) Console.WriteLine($"dialog [{Dialog.Shown.Button}]: {Dialog.Shown.View}");
			foreach (var posted in Posted) Console.WriteLine($"notification {posted.Key}: {posted.Value.Title}");
			Console.WriteLine($"alarms set: {Alarms.Count}\n");
		}
	}

	internal static string Name(Type resources, int id) => resources.GetFields().FirstOrDefault(f => (int)f.GetValue(null) == id)?.Name;
}
