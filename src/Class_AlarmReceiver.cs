using Android.Content;

namespace Objawienia
{
    [BroadcastReceiver]
    public class Class_AlarmReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
        }
    }
}
