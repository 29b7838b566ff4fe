/*
 * Stand-in for the LookingGlass overlay mod, which no registry serves; the README names it. It
 * holds the stat definition that the overlay reads its rows and values from, and the two arrays,
 * one slot per catalog index, that the host sizes once the catalogs are set.
 */
using System;
using System.Collections.Generic;

namespace LookingGlass.ItemStatsNameSpace
{
    public class ItemStatsDef
    {
        public enum ValueType
        {
            Utility,
            Damage,
            Healing,
            Armor,
            Health,
            Void,
            Death,
            Gold
        }

        public enum MeasurementUnits
        {
            Percentage,
            Number,
            Seconds,
            Meters
        }

        public List<string> descriptions = new List<string>();
        public List<ValueType> valueTypes = new List<ValueType>();
        public List<MeasurementUnits> measurementUnits = new List<MeasurementUnits>();
        public bool hasChance;

        /// <summary>Takes the stack count.</summary>
        public Func<int, List<float>> calculateValuesFlat;

        /// <summary>Takes the luck, the stack count and the proc chance.</summary>
        public Func<float, int, float, List<float>> calculateValuesNew;
    }

    public static class ItemDefinitions
    {
        public static ItemStatsDef[] allItemDefinitions;
        public static ItemStatsDef[] allEquipmentDefinitions;
    }
}
