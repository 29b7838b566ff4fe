/*
 * Drives the mod's LookingGlass integration the way a host would. Start writes a config file,
 * resets the static catalog and content state, runs the plugin's Awake, and sizes the catalogs and
 * LookingGlass's arrays. MakeAvailable then fires the queued availability callbacks. The tests
 * read the resulting stat definitions through Def and evaluate them through Values. Every test
 * calls Start before MakeAvailable, because the callbacks write into whatever arrays are in place
 * when availability fires.
 */
using Aetherium.Equipment;
using Aetherium.Items;
using Aetherium.Items.Tier1;
using Aetherium.Items.Tier2;
using Aetherium.Items.Tier3;
using Aetherium.Items.TierLunar;
using BepInEx;
using BepInEx.Bootstrap;
using LookingGlass.ItemStatsNameSpace;
using RoR2;
using RoR2.ContentManagement;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Aetherium.Tests
{
    /// <summary>
    /// Starts the mod as the host example does and reads the definitions LookingGlass would read.
    /// One class, so that no two tests share the static state at once.
    /// </summary>
    public class LookingGlassCompatTests
    {
        /// <summary>
        /// Writes the config file, clears the host's state, runs Awake and sets the catalogs and
        /// LookingGlass's arrays; the catalogs are not yet available.
        /// </summary>
        private static void Start(string config, bool lookingGlass = true)
        {
            // Every test writes this same file under the working directory, and WriteAllText
            // replaces its contents, so settings from an earlier test do not carry over.
            string path = Path.Combine(Directory.GetCurrentDirectory(), "BepInEx", "config", AetheriumPlugin.ModGuid + ".cfg");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, config);
            // Whether the LookingGlass GUID is present here decides if the mod sees LookingGlass
            // as loaded; passing false leaves it absent.
            Chainloader.PluginInfos.Clear();
            if (lookingGlass)
                Chainloader.PluginInfos["droppod.lookingglass"] = new PluginInfo();
            ContentManager.itemDefs.Clear();
            ContentManager.equipmentDefs.Clear();
            // Resetting to default sets available back to false and drops callbacks queued by an
            // earlier test. Without this, MakeAvailable would return early, and CallWhenAvailable
            // would run new callbacks at once during Awake, against the previous test's arrays.
            ItemCatalog.availability = default;
            EquipmentCatalog.availability = default;

            // Per the first test's assertions, Awake fills the ContentManager lists and queues the
            // registration instead of writing definitions straight away.
            new AetheriumPlugin().Awake();

            // The catalogs number definitions by list position, so Def can index LookingGlass's
            // arrays by itemIndex; the arrays are sized from those counts so every index has one
            // slot.
            ItemCatalog.SetItemDefs(ContentManager.itemDefs.ToArray());
            EquipmentCatalog.SetEquipmentDefs(ContentManager.equipmentDefs.ToArray());
            ItemDefinitions.allItemDefinitions = new ItemStatsDef[ItemCatalog.itemCount];
            ItemDefinitions.allEquipmentDefinitions = new ItemStatsDef[EquipmentCatalog.equipmentCount];
        }

        /// <summary>
        /// Items become available before equipment, which is why a failing item pass still leaves
        /// the equipment definitions written.
        /// </summary>
        private static void MakeAvailable()
        {
            ItemCatalog.availability.MakeAvailable();
            EquipmentCatalog.availability.MakeAvailable();
        }

        /// <summary>
        /// A disabled item has a null ItemDef, so this would throw for it rather than return null.
        /// </summary>
        private static ItemStatsDef Def(ItemBase item) => ItemDefinitions.allItemDefinitions[(int)item.ItemDef.itemIndex];

        private static ItemStatsDef Def(EquipmentBase equipment) => ItemDefinitions.allEquipmentDefinitions[(int)equipment.EquipmentDef.equipmentIndex];

        /// <summary>
        /// Chance definitions get the luck, the stack count and a proc chance fixed at 1; the
        /// others get only the stack count.
        /// </summary>
        private static List<float> Values(ItemStatsDef def, int count, float luck = 0f)
        {
            return def.hasChance ? def.calculateValuesNew(luck, count, 1f) : def.calculateValuesFlat(count);
        }

        [Fact]
        public void StartRegistersEveryReadoutOnceTheCatalogsAreAvailable()
        {
            Start("");
            // Every slot is still null before availability, proving the registration waits for the
            // catalogs.
            Assert.All(ItemDefinitions.allItemDefinitions.Concat(ItemDefinitions.allEquipmentDefinitions), Assert.Null);

            MakeAvailable();

            // An empty config enables 16 items and 3 equipment; disabling one of each gives 15 and
            // 2 in DisabledEntriesGetNoDefinition.
            Assert.Equal(16, ItemDefinitions.allItemDefinitions.Length);
            Assert.Equal(3, ItemDefinitions.allEquipmentDefinitions.Length);
            // Every definition has one value per row.
            Assert.All(ItemDefinitions.allItemDefinitions.Concat(ItemDefinitions.allEquipmentDefinitions),
                def => Assert.Equal(def.descriptions.Count, Values(def, 2).Count));
            ItemStatsDef plume = Def(ItemBase<FeatheredPlume>.instance);
            Assert.Equal(new[] { "Max Speed Boost: ", "Max Buff Stacks: ", "Buff Duration: " }, plume.descriptions);
            Assert.All(plume.valueTypes, type => Assert.Equal(ItemStatsDef.ValueType.Utility, type));
            Assert.Equal(new[] { ItemStatsDef.MeasurementUnits.Percentage, ItemStatsDef.MeasurementUnits.Number, ItemStatsDef.MeasurementUnits.Seconds }, plume.measurementUnits);
            Assert.Equal(new[] { "Shockwave Radius: ", "Time Between Rings: " }, Def(EquipmentBase<BellTotem>.instance).descriptions);
        }

        [Fact]
        public void WithoutLookingGlassNoDefinitionIsWritten()
        {
            Start("", lookingGlass: false);
            MakeAvailable();

            Assert.All(ItemDefinitions.allItemDefinitions.Concat(ItemDefinitions.allEquipmentDefinitions), Assert.Null);
            Assert.Equal(16, ContentManager.itemDefs.Count);
            Assert.Equal(3, ContentManager.equipmentDefs.Count);
        }

        [Fact]
        public void ItemValuesFollowTheConfigAndStackCount()
        {
            // With a base of 20 and an increment of 10, three copies give 20 + 10 × 2 = 40, twice
            // the one-copy value, matching the asserted 2 and 4.
            Start("[Item: UnstableDesign]\nLunarChimeraBaseDamageBoost = 20\nLunarChimeraAdditionalDamageBoost = 10\n" +
                "[Item: BloodthirstyShield]\nShieldPercentageRestoredPerKill = 0.2\n" +
                "AdditionalShieldPercentageRestoredPerKillDiminishing = 0.5\nMaximumPercentageShieldRestoredPerKill = 0.6\n");
            MakeAvailable();

            // Linear: one copy gives the base, each further copy adds the increment.
            ItemStatsDef design = Def(ItemBase<UnstableDesign>.instance);
            Assert.Equal(2f, Values(design, 1)[0], 4);
            Assert.Equal(4f, Values(design, 3)[0], 4);
            // Hyperbolic: 0.2 + (0.6 - 0.2) * (1 - 1 / (1 + 0.5 * 2)) = 0.4.
            ItemStatsDef shield = Def(ItemBase<BloodthirstyShield>.instance);
            Assert.Equal(0.2f, Values(shield, 1)[0], 4);
            Assert.Equal(0.4f, Values(shield, 3)[0], 4);
        }

        [Fact]
        public void ChancesTakeLuckRoundedUp()
        {
            Start("[Item: EngineersToolbelt]\nBaseDuplicationPercentChance = 0.2\n");
            MakeAvailable();

            ItemStatsDef toolbelt = Def(ItemBase<EngineersToolbelt>.instance);
            Assert.True(toolbelt.hasChance);
            // With zero luck, the configured 0.2 comes back unchanged.
            Assert.Equal(0.2f, Values(toolbelt, 1, 0f)[0], 4);
            // 0.5 acts as one extra roll: 1 - 0.8^2.
            Assert.Equal(0.36f, Values(toolbelt, 1, 0.5f)[0], 4);
            // -1 needs both rolls: 0.2^2.
            Assert.Equal(0.04f, Values(toolbelt, 1, -1f)[0], 4);
        }

        [Fact]
        public void EquipmentValuesFollowTheConfig()
        {
            // MaxActiveBargains of 2.7 reads back as 2, so the count is rounded down; a stack
            // count of 5 leaves all three rows at their configured values.
            Start("[Equipment: Faust]\nResourceMultiplierPerHit = 0.1\nHealthThresholdPercentage = 0.4\nMaxActiveBargains = 2.7\n");
            MakeAvailable();

            Assert.Equal(new List<float> { 0.1f, 0.4f, 2f }, Values(Def(EquipmentBase<Faust>.instance), 5));
        }

        [Fact]
        public void ConfiguredModesSwitchRowsAndValues()
        {
            // Each alternate mode changes row text as well as values, so the assertions check a
            // description and a value for each.
            Start("[Item: NailBomb]\nUseAlternateImplementation = true\nNailBombDropDelay = 2\nDurationPercentageReducedByWithAdditionalStacks = 0.5\n" +
                "[Item: SharkTeeth]\nEnableCleanseOnHit = true\nCleansePercentage = 0.2\n" +
                "[Item: InspiringDrone]\nEnableDeathExplosion = true\n" +
                "[Item: AlienMagnet]\nUseOldFunctionality = true\nOldStartingForceMultiplier = 6\nOldAdditionalForceMultiplier = 1\n");
            MakeAvailable();

            ItemStatsDef nailBomb = Def(ItemBase<NailBomb>.instance);
            Assert.Equal("Drop Interval: ", nailBomb.descriptions[0]);
            Assert.Equal(1f, Values(nailBomb, 3)[0], 4);
            ItemStatsDef sharkTeeth = Def(ItemBase<SharkTeeth>.instance);
            Assert.Equal("Bleed Cleansed per Hit: ", sharkTeeth.descriptions[2]);
            Assert.Equal(0.2f, Values(sharkTeeth, 1)[2], 4);
            ItemStatsDef drone = Def(ItemBase<InspiringDrone>.instance);
            Assert.Equal(new[] { "Stats Shared: ", "Explosion Damage: ", "Explosion Radius: " }, drone.descriptions);
            // Skip(1) drops the shared-stats row, leaving the explosion damage and radius that
            // EnableDeathExplosion adds.
            Assert.Equal(new[] { 6f, 16f }, Values(drone, 2).Skip(1));
            // The old magnet formula is linear: a start of 6 plus 1 for each of the two extra
            // copies gives 8 at three stacks.
            Assert.Equal(8f, Values(Def(ItemBase<AlienMagnet>.instance), 3)[0], 4);
        }

        [Fact]
        public void CappedRowsStopAtTheirCaps()
        {
            Start("[Item: AlienMagnet]\nUseOldFunctionality = true\nOldMaximumForceMultiplier = 10\n" +
                "[Item: Voidheart]\nVoidHeartMaxTickingTimeBombHealthThreshold = 0.9\n" +
                "[Item: WeightedAnklet]\nAttackSpeedReductionPercentageCap = 0.6\nMovementSpeedReductionPercentageCap = 0.5\n");
            MakeAvailable();

            // Fifty stacks lies far beyond each configured cap, so every capped row reads exactly
            // its cap.
            Assert.Equal(10f, Values(Def(ItemBase<AlienMagnet>.instance), 50)[0], 4);
            Assert.Equal(0.9f, Values(Def(ItemBase<Voidheart>.instance), 50)[2], 4);
            Assert.Equal(new[] { 0.6f, 0.5f, 1f }, Values(Def(ItemBase<WeightedAnklet>.instance), 50));
        }

        [Fact]
        public void DisabledEntriesGetNoDefinition()
        {
            Start("[Item: SharkTeeth]\nEnabled = false\n[Equipment: Faust]\nEnabled = false\n");
            MakeAvailable();

            Assert.Null(ItemBase<SharkTeeth>.instance.ItemDef);
            Assert.Null(EquipmentBase<Faust>.instance.EquipmentDef);
            // Disabled entries never reach ContentManager, so the catalogs shrink and no slot is
            // left null.
            Assert.Equal(15, ItemDefinitions.allItemDefinitions.Length);
            Assert.Equal(2, ItemDefinitions.allEquipmentDefinitions.Length);
            Assert.All(ItemDefinitions.allItemDefinitions.Concat(ItemDefinitions.allEquipmentDefinitions), Assert.NotNull);
        }

        [Fact]
        public void AFailingPassIsLoggedAndKeepsEarlierDefinitions()
        {
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            // The failure is reported on the console, so output is captured; the finally block
            // restores it even if Start or MakeAvailable throws.
            Console.SetOut(log);
            try
            {
                Start("");
                // Too short for the catalog, so a tier 2 item past NailBomb's index throws.
                ItemDefinitions.allItemDefinitions = new ItemStatsDef[(int)ItemBase<NailBomb>.instance.ItemDef.itemIndex + 1];
                MakeAvailable();
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Contains("Failed to register LookingGlass item stats", log.ToString());
            // Tier 1 and NailBomb's own slot were written before the overrun, so a failing pass
            // keeps the definitions it had already set.
            Assert.NotNull(Def(ItemBase<FeatheredPlume>.instance));
            Assert.NotNull(Def(ItemBase<NailBomb>.instance));
            // Tier 3 comes after the failure.
            Assert.Null(Def(ItemBase<BlasterSword>.instance));
            // The equipment callback still runs after the item pass fails, so every equipment slot
            // is filled.
            Assert.All(ItemDefinitions.allEquipmentDefinitions, Assert.NotNull);
        }
    }
}
