using BepInEx.Configuration;
using RoR2;
using RoR2.ContentManagement;
using UnityEngine;

namespace Aetherium.Items
{
    /// <summary>
    /// One item of the mod: binds its configured values and hands its definition to the game.
    /// </summary>
    public abstract class ItemBase
    {
        public ItemDef ItemDef;

        public string ItemName => GetType().Name;

        /// <summary>
        /// Each item keeps its switch and values under a config section of its own.
        /// </summary>
        public string ConfigSection => "Item: " + ItemName;

        public void Init(ConfigFile config)
        {
            CreateConfig(config);
            ItemDef = ScriptableObject.CreateInstance<ItemDef>();
            ItemDef.name = ItemName;
            ContentManager.itemDefs.Add(ItemDef);
        }

        protected abstract void CreateConfig(ConfigFile config);
    }

    /// <summary>
    /// Gives each item class a static instance, set when the item is created.
    /// </summary>
    public abstract class ItemBase<T> : ItemBase where T : ItemBase<T>
    {
        public static T instance { get; private set; }

        protected ItemBase()
        {
            instance = this as T;
        }
    }
}
