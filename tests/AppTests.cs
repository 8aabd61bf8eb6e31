/*
 * Drives the app through Host by feeding newline-separated actions as console input and splitting
 * the printed output into screens at blank lines. Screen 0 is the starting screen and each later
 * screen follows one action.
 */
using System;
using System.IO;
using Xamarin.Essentials;
using Xunit;

public class AppTests
{
    public AppTests() => Preferences.Set("switch1", false);

    // The screens that Host prints for the actions.
    static string[] Run(string actions)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(actions));
        Console.SetOut(output);
        Host.Main();
        return output.ToString().Split("\n\n");
    }

    [Fact]
    public void SwitchSetsEveryAlarmAndCancelsThemWithTheirNotifications()
    {
        var screens = Run("switch_settings_1\nalarms\nswitch_settings_1\nswitch_settings_1");
        Assert.Contains("switch_settings_1: off", screens[0]);
        Assert.EndsWith("on\nnotification 1: Lourdes\nnotification 2: Fatima\nalarms set: 0", screens[2]);
        Assert.EndsWith("off\nalarms set: 0", screens[3]);
        // Stub state is static and carries over between runs: the switch was left on, so this run
        // starts with both alarms set, and one toggle turns it off.
        screens = Run("switch_settings_1");
        Assert.EndsWith("on\nalarms set: 2", screens[0]);
        Assert.EndsWith("off\nalarms set: 0", screens[1]);
        Assert.False(Preferences.Get("switch1", true));
    }

    [Fact]
    public void NotificationOpensTheApparitionWhosePictureEnlarges()
    {
        // Screen 4 comes after the fourth action: once notification 1 is opened, clicking the
        // reminder picture shows a dialog, and notification 2 is still posted.
        var screen = Run("switch_settings_1\nalarms\n1\nimageview_reminder")[4];
        Assert.Contains("Lourdes Francja 1858r.\ntextview_reminder: W 1858 roku", screen);
        Assert.Contains("lourdes\nimageview_reminder_flag: flaga_francja\ndialog [OK]: lourdes\nnotification 2", screen);
    }
}
