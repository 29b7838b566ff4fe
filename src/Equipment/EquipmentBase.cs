using BepInEx.Configuration;
using RoR2;
using RoR2.ContentManagement;
using UnityEngine;

namespace Aetherium.Equipment
{
    /// <summary>
    /// One equipment of the mod: binds its configured values and hands its definition to the game.
    /// </summary>
    public abstract class EquipmentBase
    {
        public EquipmentDef EquipmentDef;

        public string EquipmentName => GetType().Name;

        /// <summary>
        /// Each equipment keeps its switch and values under a config section of its own.
        /// </summary>
        public string ConfigSection => "Equipment: " + EquipmentName;

        public void Init(ConfigFile config)
        {
            CreateConfig(config);
            EquipmentDef = ScriptableObject.CreateInstance<EquipmentDef>();
            EquipmentDef.name = EquipmentName;
            ContentManager.equipmentDefs.Add(EquipmentDef);
        }

        protected abstract void CreateConfig(ConfigFile config);
    }

    /// <summary>
    /// Gives each equipment class a static instance, set when the equipment is created.
    /// </summary>
    public abstract class EquipmentBase<T> : EquipmentBase where T : EquipmentBase<T>
    {
        public static T instance { get; private set; }

        protected EquipmentBase()
        {
            instance = this as T;
        }
    }
}
