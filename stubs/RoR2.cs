/*
 * Stand-in for the game's library (namespace RoR2), which no registry serves; the README names it.
 * It holds only what the mod and the host example call: the item and equipment definitions, the
 * catalogs that index them and report availability, and ContentManager, whose two lists take the
 * place of the game's content packs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RoR2
{
    public enum ItemIndex
    {
        None = -1
    }

    public enum EquipmentIndex
    {
        None = -1
    }

    public class ItemDef : ScriptableObject
    {
        public ItemIndex itemIndex = ItemIndex.None;
    }

    public class EquipmentDef : ScriptableObject
    {
        public EquipmentIndex equipmentIndex = EquipmentIndex.None;
    }

    /// <summary>
    /// Holds callbacks until the resource is made available, then runs each once.
    /// </summary>
    public struct ResourceAvailability
    {
        public bool available { get; private set; }

        private event Action onAvailable;

        public void CallWhenAvailable(Action callback)
        {
            if (available)
                callback();
            else
                onAvailable += callback;
        }

        public void MakeAvailable()
        {
            if (available)
                return;
            available = true;
            Action callbacks = onAvailable;
            onAvailable = null;
            callbacks?.Invoke();
        }
    }

    public static class ItemCatalog
    {
        public static ResourceAvailability availability;

        public static int itemCount { get; private set; }

        /// <summary>
        /// Each definition's position in the array becomes its catalog index.
        /// </summary>
        public static void SetItemDefs(ItemDef[] newItemDefs)
        {
            itemCount = newItemDefs.Length;
            for (int i = 0; i < newItemDefs.Length; i++)
                newItemDefs[i].itemIndex = (ItemIndex)i;
        }
    }

    public static class EquipmentCatalog
    {
        public static ResourceAvailability availability;

        public static int equipmentCount { get; private set; }

        public static void SetEquipmentDefs(EquipmentDef[] newEquipmentDefs)
        {
            equipmentCount = newEquipmentDefs.Length;
            for (int i = 0; i < newEquipmentDefs.Length; i++)
                newEquipmentDefs[i].equipmentIndex = (EquipmentIndex)i;
        }
    }
}

namespace RoR2.ContentManagement
{
    /// <summary>
    /// Takes the place of the game's content packs: the mod adds its definitions here, and the host
    /// hands them to the catalogs.
    /// </summary>
    public static class ContentManager
    {
        public static List<ItemDef> itemDefs = new List<ItemDef>();
        public static List<EquipmentDef> equipmentDefs = new List<EquipmentDef>();
    }
}
