/*
 * Defines compile-time constant strings for the plugin's identifier, name and version.
 */
namespace DinoMod;

public static class PluginInfo
{
    public const string PLUGIN_GUID = "DinoMod";
    public const string PLUGIN_NAME = "DinoMod";
    public const string PLUGIN_VERSION = "1.2.1";
}
