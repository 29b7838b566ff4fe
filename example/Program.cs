/*
 * Host example: does the part of the game, the loader and LookingGlass that starts the mod, then
 * prints each item's and equipment's readout as the overlay shows it, for the stack count and luck
 * given on the command line (1 and 0 where none is given).
 */
using Aetherium;
using BepInEx;
using BepInEx.Bootstrap;
using LookingGlass.ItemStatsNameSpace;
using RoR2;
using RoR2.ContentManagement;
using System;
using System.Collections.Generic;
using System.Globalization;

int count = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 1;
float luck = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 0f;

// LookingGlass's plug-in GUID, as the loader lists it once loaded.
Chainloader.PluginInfos["droppod.lookingglass"] = new PluginInfo();
new AetheriumPlugin().Awake();

ItemCatalog.SetItemDefs(ContentManager.itemDefs.ToArray());
EquipmentCatalog.SetEquipmentDefs(ContentManager.equipmentDefs.ToArray());
ItemDefinitions.allItemDefinitions = new ItemStatsDef[ItemCatalog.itemCount];
ItemDefinitions.allEquipmentDefinitions = new ItemStatsDef[EquipmentCatalog.equipmentCount];
ItemCatalog.availability.MakeAvailable();
EquipmentCatalog.availability.MakeAvailable();

foreach (ItemDef item in ContentManager.itemDefs)
    Print(item.name, ItemDefinitions.allItemDefinitions[(int)item.itemIndex]);
foreach (EquipmentDef equipment in ContentManager.equipmentDefs)
    Print(equipment.name, ItemDefinitions.allEquipmentDefinitions[(int)equipment.equipmentIndex]);

void Print(string name, ItemStatsDef def)
{
    Console.WriteLine(name);
    if (def == null)
        return;
    List<float> values = def.hasChance ? def.calculateValuesNew(luck, count, 1f) : def.calculateValuesFlat(count);
    for (int i = 0; i < def.descriptions.Count; i++)
    {
        string value = def.measurementUnits[i] switch
        {
            ItemStatsDef.MeasurementUnits.Percentage => (values[i] * 100).ToString("0.##", CultureInfo.InvariantCulture) + "%",
            ItemStatsDef.MeasurementUnits.Seconds => values[i].ToString("0.##", CultureInfo.InvariantCulture) + "s",
            ItemStatsDef.MeasurementUnits.Meters => values[i].ToString("0.##", CultureInfo.InvariantCulture) + "m",
            _ => values[i].ToString("0.##", CultureInfo.InvariantCulture)
        };
        Console.WriteLine("    " + def.descriptions[i] + value);
    }
}
