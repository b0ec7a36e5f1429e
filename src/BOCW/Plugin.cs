/*
 * Boots a BepInEx plugin that swaps player models for suits through the ModelReplacement API. On
 * Awake it binds one config switch, loads an asset bundle embedded in this assembly, maps five
 * suit names to body replacement classes, optionally makes Adler the fallback for every other
 * suit, then applies Harmony patches. The static Assets class holds the single bundle that every
 * replacement class reads when it loads its model, so the bundle must be populated before any
 * replacement is built.
 */
using UnityEngine;
using System;
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using BepInEx.Configuration;
using HarmonyLib;
using ModelReplacement;

namespace BOCW
{
    [BepInPlugin("lorrotor.coldwarports", "Black Ops Company War", "0.1.0")]
    [BepInDependency("meow.ModelReplacementAPI")]
    [BepInDependency("x753.More_Suits")]
    public class Plugin : BaseUnityPlugin
    {
        public static ConfigFile config;

        public static ConfigEntry<bool> enableModelAsDefault { get; private set; }

        private static void InitConfig()
        {
            // Bind returns the value stored in the plugin's config file, writing the false default
            // there on first run, so by default only the five named suits are replaced.
            enableModelAsDefault = config.Bind("Suits to Replace Settings", "Enable Model as default", false, "Enable to model replace every suit that hasn't been otherwise registered.");
        }

        void Awake()
        {
            // Must be set before InitConfig, which binds through this static field.
            config = base.Config;

            InitConfig();

            // Runs before registration so MainAssetBundle is ready when a replacement class later
            // loads its prefab.
            Assets.PopulateAssets();

            // Register all the replacements
            ModelReplacementAPI.RegisterSuitModelReplacement("Adler", typeof(MRADLER));
            ModelReplacementAPI.RegisterSuitModelReplacement("Bayan", typeof(MRBAYAN2));
            ModelReplacementAPI.RegisterSuitModelReplacement("Bell", typeof(MRBELL));
            ModelReplacementAPI.RegisterSuitModelReplacement("Perseus", typeof(MRPERSEUS));
            ModelReplacementAPI.RegisterSuitModelReplacement("Stone", typeof(MRSTONE));
            // When enabled, any suit without its own registration gets the Adler model.
            if (enableModelAsDefault.Value)
            {
                ModelReplacementAPI.RegisterModelReplacementDefault(typeof(MRADLER));
            }

            var harmony = new Harmony("lorrotor.coldwarports");
            harmony.PatchAll();

            Logger.LogInfo("Plugin lorrotor.coldwarports is loaded!");
        }
    }

    public static class Assets
    {
        /// <summary>
        /// The resource prefix is the assembly name with spaces turned into underscores, e.g. an
        /// assembly named "BOCW" gives the resource "BOCW.Black Ops Company War".
        /// </summary>
        private static string GetAssemblyName() => Assembly.GetExecutingAssembly().GetName().Name.Replace(" ", "_");

        public static string mainAssetBundleName = "Black Ops Company War";

        public static AssetBundle MainAssetBundle = null;

        public static void PopulateAssets()
        {
            // Later calls do nothing once the bundle is loaded, so the bundle is read from the
            // resource only once.
            if (MainAssetBundle == null)
            {
                Console.WriteLine(GetAssemblyName() + "." + mainAssetBundleName);

                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(GetAssemblyName() + "." + mainAssetBundleName))
                {
                    MainAssetBundle = AssetBundle.LoadFromStream(assetStream);
                }
            }
        }
    }
}
