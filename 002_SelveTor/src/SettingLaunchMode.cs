/// <summary>
/// Numbered from one, so a default-initialized value matches neither member.
/// </summary>
public enum SettingLaunchMode
{
    FromOperation = 1,
    FromSettings = 2,
}
