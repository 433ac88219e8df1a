/*
 * Holds the plugin version as compile-time constants: a number, a dotted string and a key string.
 */
using UnityEngine;

using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;
namespace GooglePlayGames
{
    public class PluginVersion
    {
        public const int VersionInt = 4104;
        public const string VersionString = "0.10.08";
        public const string VersionKey = "01008";
    }
}
