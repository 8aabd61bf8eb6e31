/*
 * Holds a single reminder switch and keeps the system alarms in step with it. On start the switch
 * shows the saved "switch1" preference. Each tap saves the new state, then does one of two things.
 * It either schedules one wake-up alarm per location returned by
 * Class_Lokalizacja_Item.Dodaj_Lokalizacja_Item for that location's next anniversary, or it
 * cancels those alarms and clears the app's notifications. Alarms are keyed by the location's Id,
 * which is what lets CancelNotification find what SetNotification scheduled.
 */
using System;
using AndroidX.AppCompat.App;

using Android.Widget;
using Android.OS;
using Xamarin.Essentials;
using Android.Content;
using Android.Content.PM;
using static Android.Views.View;
using Android.Runtime;
using AndroidX.Core.App;
using Android.App;
using static Android.Provider.Settings;
using Microsoft.AppCenter.Crashes;

namespace Objawienia
{
    /// <summary>
    /// Lets the user turn reminders on or off. Turning them on sets, and turning them off cancels,
    /// the alarm for every location.
    /// </summary>
    [Activity(Label = "Activity_Settings", MainLauncher = true, ResizeableActivity = false)]
    public class Activity_Settings : AppCompatActivity
    {
        /// <summary>
        /// Kept as a field so the click handler can read the state that the tap has just set.
        /// </summary>
        Switch switch1;
        /// <summary>
        /// Only the switch-off branch assigns this, replacing it with a new instance each time.
        /// </summary>
        internal static Class_Lokalizacja_Item Class_Lokalizacja_Item { get; private set; }




        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);


            this.SetContentView(Resource.Layout.layout_settings);

            LinearLayout ll_settings = this.FindViewById<LinearLayout>(Resource.Id.ll_settings);
            ll_settings.SetBackgroundResource(Resource.Drawable.background);
            ll_settings.Background.SetAlpha(80);

            switch1 = FindViewById<Switch>(Resource.Id.switch_settings_1);


            Class_Preferences pref = new Class_Preferences();
            bool switch1Status = pref.LoadPreferencesBool("switch1");
            // Setting Checked from code does not raise Click, so loading the stored state neither
            // schedules nor cancels anything.
            switch1.Checked = switch1Status;

            switch1.Click += (sender, args) =>
            {

                Class_Preferences pref2 = new Class_Preferences();
                // The new state is stored before the alarms change, so the saved preference always
                // matches what the switch shows.
                pref2.SavePreferencesBool("switch1", switch1.Checked);

                if (!switch1.Checked)
                {
                    Class_Lokalizacja_Item = new Class_Lokalizacja_Item();

                    JavaList<Class_Lokalizacja> lokalizacje = Class_Lokalizacja_Item.Dodaj_Lokalizacja_Item();

                    foreach (Class_Lokalizacja lokalizacja in lokalizacje)
                    {
                        CancelNotification(lokalizacja.Id);
                    }

                }
                else
                {
                    foreach (Class_Lokalizacja lokalizacja in new Class_Lokalizacja_Item().Dodaj_Lokalizacja_Item())
                    {
                        SetNotification(lokalizacja);
                    }
                }

            };


        }

        protected override void OnPause()
        {
            base.OnPause();

        }

        protected override void OnResume()
        {
            base.OnResume();

        }


        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

        }

        public void SetNotification(Class_Lokalizacja lokalizacja)
        {
            var intent = new Intent(Application.Context, typeof(Class_AlarmReceiver))
                .PutExtra("id", lokalizacja.Id).PutExtra("nazwa", lokalizacja.Nazwa).PutExtra("opis", lokalizacja.Opis)
                .PutExtra("kraj", lokalizacja.Kraj).PutExtra("rok", lokalizacja.Data.Year)
                .PutExtra("image", lokalizacja.Image).PutExtra("flag", lokalizacja.Flag);
            // The location Id is the request code, so each location gets its own PendingIntent.
            // UpdateCurrent reuses an existing one for that Id and swaps in these extras, so
            // turning reminders on again does not stack alarms.
            var pendingIntent = PendingIntent.GetBroadcast(Application.Context, lokalizacja.Id, intent, PendingIntentFlags.UpdateCurrent);
            var alarmManager = GetSystemService(AlarmService).JavaCast<AlarmManager>();

            // The next anniversary of the apparition.
            DateTime rocznica = lokalizacja.Data.AddYears(DateTime.Now.Year - lokalizacja.Data.Year);
            // Example: Data 13 May 1917 10:00 and now 20 June 2024. AddYears(107) gives 13 May
            // 2024, which has already passed, so the result is 13 May 2025 10:00. A 29 February
            // date lands on 28 February in non-leap years.
            rocznica = rocznica < DateTime.Now ? rocznica.AddYears(1) : rocznica;
            // RtcWakeup uses wall-clock time and wakes the device. DateTimeOffset applies the
            // local offset unless the date's Kind is Utc.
            alarmManager.Set(AlarmType.RtcWakeup, new DateTimeOffset(rocznica).ToUnixTimeMilliseconds(), pendingIntent);
        }

        public void CancelNotification(int alarmId)
        {

            // The Intent carries no extras because PendingIntent matching ignores them. With the
            // same receiver and request code, this refers to the alarm that SetNotification made
            // for that Id.
            var intent = new Intent(Application.Context, typeof(Class_AlarmReceiver));
            var pendingIntent = PendingIntent.GetBroadcast(Application.Context, alarmId, intent, PendingIntentFlags.UpdateCurrent);
            var alarmManager = GetSystemService(AlarmService).JavaCast<AlarmManager>();
            NotificationManagerCompat notificationManager = AndroidX.Core.App.NotificationManagerCompat.From(Application.Context);


            if (pendingIntent != null)
            {
                alarmManager.Cancel(pendingIntent);
                // CancelAll removes every notification this app has posted, not only the one for
                // alarmId. When reminders are switched off, the first location in the loop already
                // clears them all.
                notificationManager.CancelAll();
                notificationManager.Cancel(alarmId);


            }





        }



    }
}
