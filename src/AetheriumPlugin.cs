using Aetherium.Compatability;
using Aetherium.Equipment;
using Aetherium.Items;
using BepInEx;
using BepInEx.Logging;
using System;
using System.Linq;
using System.Reflection;

namespace Aetherium
{
    [BepInPlugin(ModGuid, ModName, ModVer)]
    [BepInDependency(LookingGlassCompat.GUID, BepInDependency.DependencyFlags.SoftDependency)]
    public class AetheriumPlugin : BaseUnityPlugin
    {
        public const string ModGuid = "Aetherium";
        public const string ModName = "Aetherium";
        public const string ModVer = "1.0.0";

        /// <summary>
        /// The plug-in's logger, for the mod's static code.
        /// </summary>
        public static ManualLogSource ModLogger;

        /// <summary>
        /// Called by the loader: creates every item and equipment of the mod, initialises the ones
        /// switched on in the config, and hooks LookingGlass's readouts only when it is loaded.
        /// </summary>
        public void Awake()
        {
            ModLogger = Logger;

            // A switched-off item is still created, so its instance is set but has no definition,
            // and LookingGlassCompat skips it. Sorting by name gives the same catalog order on
            // every build.
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes().Where(type => !type.IsAbstract).OrderBy(type => type.Name))
            {
                if (type.IsSubclassOf(typeof(ItemBase)))
                {
                    ItemBase item = (ItemBase)Activator.CreateInstance(type);
                    if (Config.Bind(item.ConfigSection, "Enabled", true, "Should this item appear in runs?").Value)
                        item.Init(Config);
                }
                else if (type.IsSubclassOf(typeof(EquipmentBase)))
                {
                    EquipmentBase equipment = (EquipmentBase)Activator.CreateInstance(type);
                    if (Config.Bind(equipment.ConfigSection, "Enabled", true, "Should this equipment appear in runs?").Value)
                        equipment.Init(Config);
                }
            }

            if (LookingGlassCompat.IsLookingGlassInstalled)
                LookingGlassCompat.Init();
        }
    }
}
