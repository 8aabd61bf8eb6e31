// The stand-in for Android and the libraries the app uses: only what it calls, kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Java.Lang { }
namespace Android.Text.Method { }
namespace Android.Text.Style { }
namespace Android.Views.Animations { }
namespace Microsoft.AppCenter.Crashes { }
namespace Android.Provider { public class Settings { } }
namespace Android.OS { public class Bundle { } }
namespace Android.Content.PM { public enum Permission { } }
namespace Android.Graphics.Drawables { public class Drawable { public void SetAlpha(int alpha) { } } }
namespace Android.Content.Res { public class AssetManager { public Stream Open(string fileName) => File.OpenRead(AppContext.BaseDirectory + "Assets/" + fileName); } }

namespace Android.Runtime
{
	public class GeneratedEnumAttribute : Attribute { }
	public class JavaList<T> : List<T> { }
	public static class ResourceIdManager { public static void UpdateIdValues() { } }
	public static class Extensions { public static T JavaCast<T>(this object instance) => (T)instance; }
}

namespace Android.Content
{
	public class Context
	{
		public const string AlarmService = "alarm";
		public Res.AssetManager Assets => new();
		/// <summary>
		/// Any service name gives a new AlarmManager here, whereas Android returns the service that
		/// the name asks for.
		/// </summary>
		public object GetSystemService(string name) => new AlarmManager();
	}

	public class Intent
	{
		internal Type Component;
		readonly Dictionary<string, object> extras = new();
		public Intent(Context packageContext, Type type) { Component = type; }
		public Intent PutExtra(string name, object value) { extras[name] = value; return this; }
		public Intent SetClass(Context packageContext, Type type) { Component = type; return this; }
		public string GetStringExtra(string name) => extras.GetValueOrDefault(name) as string;
		public int GetIntExtra(string name, int defaultValue) => extras.GetValueOrDefault(name) is int i ? i : defaultValue;
	}

	public abstract class BroadcastReceiver { public abstract void OnReceive(Context context, Intent intent); }
	public class BroadcastReceiverAttribute : Attribute { }
}

namespace Android.App
{
	public class ActivityAttribute : Attribute { public string Label; public bool MainLauncher, ResizeableActivity; }
	public class Application : Context { public static Context Context => new Application(); }
	public class Dialog { internal static Dialog Shown; internal string Button; internal View View; public void Show() { Shown = this; } }
	public class Notification { internal string Title; internal PendingIntent ContentIntent; }
	public enum PendingIntentFlags { UpdateCurrent }
	public enum AlarmType { RtcWakeup }

	public class Activity : Context
	{
		internal static Activity Top;
		internal readonly Dictionary<int, View> Views = new();
		public Intent Intent;
		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnPause() { }
		protected virtual void OnResume() { }
		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
		public void SetContentView(int layoutResID) { }
		/// <summary>
		/// An id with no view yet gets a new, empty view of type T here, whereas Android returns
		/// null.
		/// </summary>
		public T FindViewById<T>(int id) where T : View, new() => (T)(Views.TryGetValue(id, out View view) ? view : Views[id] = new T());

		internal static void Start(Intent intent)
		{
			Top = (Activity)Activator.CreateInstance(intent.Component);
			Top.Intent = intent;
			Dialog.Shown = null;
			Top.OnCreate(null);
		}
	}

	public class PendingIntent
	{
		internal Intent Intent;
		internal int Code;
		/// <summary>
		/// Flags are ignored and every call makes a new object, whereas Android with UpdateCurrent
		/// reuses a matching pending intent and replaces its extras.
		/// </summary>
		public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new() { Intent = intent, Code = requestCode };
		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => GetBroadcast(context, requestCode, intent, flags);

		public void Send()
		{
			if (Intent.Component.IsSubclassOf(typeof(Activity))) Activity.Start(Intent);
			else ((BroadcastReceiver)Activator.CreateInstance(Intent.Component)).OnReceive(Application.Context, Intent);
		}
	}

	public class AlarmManager
	{
		internal static readonly List<PendingIntent> Alarms = new();
		/// <summary>
		/// The alarm type and trigger time are ignored: the alarm only waits in Alarms, whereas
		/// Android schedules it to fire at that time.
		/// </summary>
		public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation) { Cancel(operation); Alarms.Add(operation); }
		public void Cancel(PendingIntent operation) => Alarms.RemoveAll(a => a.Intent.Component == operation.Intent.Component && a.Code == operation.Code);
	}
}

namespace Android.Views
{
	public class View
	{
		internal int Resource;
		public event EventHandler Click;
		public Graphics.Drawables.Drawable Background => new();
		public void SetBackgroundResource(int resid) { Resource = resid; }
		public virtual void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
		public override string ToString() => Host.Name(typeof(Objawienia.Resource.Drawable), Resource);
	}
}

namespace Android.Widget
{
	public enum Orientation { Vertical }
	public class RelativeLayout : View { }

	public class TextView : View
	{
		public enum BufferType { Spannable }
		public string Text;
		public void SetText(Text.ISpanned text, BufferType type) { Text = text.ToString(); }
		public override string ToString() => Text;
	}

	public class ImageView : View
	{
		public ImageView() { }
		public ImageView(Context context) { }
		public void SetImageResource(int resId) { Resource = resId; }
	}

	public class Switch : View
	{
		public bool Checked;
		public override void PerformClick() { Checked = !Checked; base.PerformClick(); }
		public override string ToString() => Checked ? "on" : "off";
	}

	public class LinearLayout : View
	{
		readonly List<View> children = new();
		public LinearLayout() { }
		public LinearLayout(Context context) { }
		public Orientation Orientation;
		public void AddView(View child) { children.Add(child); }
		public override string ToString() => string.Join(" ", children);
	}
}

namespace Android.Text
{
	public enum FromHtmlOptions { ModeLegacy }
	public interface ISpanned { }
	public class SpannedString : ISpanned { internal string Text; public override string ToString() => Text; }

	public static class Html
	{
		/// <summary>
		/// Tags are stripped and whitespace is collapsed into plain text, whereas Android builds
		/// styled spans from the HTML.
		/// </summary>
		public static ISpanned FromHtml(string source, FromHtmlOptions flags) =>
			new SpannedString { Text = Regex.Replace(Regex.Replace(source, "<[^>]*>", ""), @"\s+", " ").Trim() };
	}
}

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : Activity { }

	public class AlertDialog : Dialog
	{
		public class Builder : AlertDialog
		{
			public Builder(Context context) { }
			public Builder SetPositiveButton(string text, EventHandler handler) { Button = text; return this; }
			public Builder SetView(View view) { View = view; return this; }
			public AlertDialog Create() => this;
		}
	}
}

namespace AndroidX.Core.App
{
	public class NotificationCompat
	{
		// The app's notifications all auto-cancel, so the phone clears each one it opens.
		public class Builder : Notification
		{
			public Builder(Context context) { }
			public Builder SetContentTitle(string title) { Title = title; return this; }
			/// <summary>
			/// The icon and auto-cancel values are dropped here; the real builder keeps them on the
			/// notification.
			/// </summary>
			public Builder SetSmallIcon(int icon) => this;
			public Builder SetContentIntent(PendingIntent intent) { ContentIntent = intent; return this; }
			public Builder SetAutoCancel(bool autoCancel) => this;
			public Notification Build() => this;
		}
	}

	public class NotificationManagerCompat
	{
		internal static readonly SortedDictionary<int, Notification> Posted = new();
		public static NotificationManagerCompat From(Context context) => new();
		public void Notify(int id, Notification notification) { Posted[id] = notification; }
		public void Cancel(int id) { Posted.Remove(id); }
		public void CancelAll() { Posted.Clear(); }
	}
}

namespace Xamarin.Essentials
{
	public static class Platform
	{
		public static void Init(Activity activity, Bundle bundle) { }
		public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
	}

	public static class Preferences
	{
		/// <summary>
		/// Only booleans are kept, in memory for the process, whereas Xamarin.Essentials stores
		/// values of several types that survive a restart.
		/// </summary>
		internal static readonly Dictionary<string, bool> Values = new();
		public static bool Get(string key, bool defaultValue) => Values.GetValueOrDefault(key, defaultValue);
		public static void Set(string key, bool value) { Values[key] = value; }
	}
}
