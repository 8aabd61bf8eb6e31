/*
 * Shows a notification when an alarm broadcast arrives, titled with the intent's "nazwa" extra;
 * tapping it opens Activity_Reminder with the same intent, so all of the alarm's extras reach that
 * screen.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.App;

namespace Objawienia
{
    [BroadcastReceiver]
    public class Class_AlarmReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            int id = intent.GetIntExtra("id", 0);
            // The id is both the request code and the notification id, so a second alarm with the
            // same id replaces the earlier notification.
            var pendingIntent = PendingIntent.GetActivity(context, id, intent.SetClass(context, typeof(Activity_Reminder)), PendingIntentFlags.UpdateCurrent);
            NotificationManagerCompat.From(context).Notify(id, new NotificationCompat.Builder(context).SetContentTitle(intent.GetStringExtra("nazwa"))
                .SetSmallIcon(intent.GetIntExtra("image", 0)).SetContentIntent(pendingIntent).SetAutoCancel(true).Build());
        }
    }
}
