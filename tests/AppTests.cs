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
    public void SwitchSetsEveryAlarmAndCancelsThem()
    {
        var screens = Run("switch_settings_1\nswitch_settings_1\nswitch_settings_1");
        Assert.Contains("switch_settings_1: off", screens[0]);
        Assert.EndsWith("on\nalarms set: 2", screens[1]);
        Assert.EndsWith("off\nalarms set: 0", screens[2]);
        screens = Run("switch_settings_1");
        Assert.EndsWith("on\nalarms set: 2", screens[0]);
        Assert.EndsWith("off\nalarms set: 0", screens[1]);
        Assert.False(Preferences.Get("switch1", true));
    }
}
