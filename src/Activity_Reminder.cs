/*
 * Shows the reminder screen for one apparition. It reads a name, country, year, description asset
 * name and two drawable ids from the launching Intent, loads the description from the app's assets
 * as HTML, and fills a header, a text view and two images. The extras keys are the same ones
 * Activity_Settings.SetNotification puts on its alarm broadcast. Tapping the main image opens a
 * dialog showing the same picture.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Content.PM;
using Xamarin.Essentials;
using System.IO;
using Android.Views;
using AndroidX.AppCompat.App;
using Android.Views.Animations;
using Android.Content;
using Java.Lang;
using System.Security.Principal;
using Android.Content.Res;
using Android.Text.Style;
using Android.Runtime;
using Microsoft.AppCenter.Crashes;



namespace Objawienia
{
    [Activity(Label = "Activity_Reminder", ResizeableActivity = false)]
    public class Activity_Reminder : AppCompatActivity
    {

        /// <summary>
        /// Hands the permission result to Xamarin.Essentials so any of its pending permission
        /// requests can complete, then to the base class.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Essentials must be initialised with this activity before any of its APIs are used
            // here.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);

            this.SetContentView(Resource.Layout.layout_reminder);

            var rl_Reminder = this.FindViewById<RelativeLayout>(Resource.Id.rl_Reminder);
            rl_Reminder.SetBackgroundResource(Resource.Drawable.background);
            // Alpha runs from 0 to 255, so 80 leaves the background about 31% opaque behind the
            // text.
            rl_Reminder.Background.SetAlpha(80);

            TextView _textview_reminder_head = FindViewById<TextView>(Resource.Id.textview_reminder_head);
            TextView _textview_reminder = FindViewById<TextView>(Resource.Id.textview_reminder);

            var _imageview_reminder = FindViewById<ImageView>(Resource.Id.imageview_reminder);
            var _imageview_reminder_flag = FindViewById<ImageView>(Resource.Id.imageview_reminder_flag);


            string nazwa = Intent.GetStringExtra("nazwa");
            string opis = Intent.GetStringExtra("opis");
            string kraj = Intent.GetStringExtra("kraj");
            // Missing int extras fall back to 0, so a missing "rok" shows as 0 in the header.
            int rok = Intent.GetIntExtra("rok", 0);
            int image = Intent.GetIntExtra("image", 0);
            int flag = Intent.GetIntExtra("flag", 0);


            // opis is the name of a file under the app's assets, not the text itself, and that
            // file holds HTML.
            string FileText = FileToString(opis);
            // Legacy mode separates block-level elements with blank lines, as older Android
            // versions did.
            var FromHtml = Html.FromHtml(FileText, FromHtmlOptions.ModeLegacy);

            // For nazwa "A", kraj "B" and rok 1917 the header reads "A B 1917r.".
            _textview_reminder_head.Text = nazwa + " " + kraj + " " + rok.ToString() + "r.";

            _textview_reminder.SetText(FromHtml, TextView.BufferType.Spannable);

            _imageview_reminder.SetImageResource(image);
            _imageview_reminder_flag.SetImageResource(flag);


            // Each tap builds a new dialog with a fresh ImageView of the same drawable, and
            // nothing is kept between taps.
            _imageview_reminder.Click += delegate
            {

                LinearLayout layout = new LinearLayout(this);
                layout.Orientation = Android.Widget.Orientation.Vertical;

                ImageView img = new ImageView(this);
                img.SetImageResource(image);

                layout.AddView(img);

                AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);

                // The handler does nothing itself, because the dialog closes on its own when its
                // positive button is pressed.
                alert.SetPositiveButton("OK", (senderAlert, args) =>
                {
                    return;
                });
                alert.SetView(layout);
                Dialog dialog = alert.Create();
                dialog.Show();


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

        /// <summary>
        /// Opens the named asset relative to the assets folder and reads it whole as text, using
        /// StreamReader's default UTF-8 decoding. The stream is disposed when the method returns. A
        /// name that does not exist makes Assets.Open throw.
        /// </summary>
        private string FileToString(string FileName)
        {
            using (var Reader = new StreamReader(Assets.Open(FileName)))
            {
                return Reader.ReadToEnd();

            }
        }
    }

}
