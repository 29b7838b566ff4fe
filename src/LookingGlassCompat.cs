/*
 * Replaces the LookingGlass overlay's default stat readouts for this mod's items and equipment
 * with custom ones once the game catalogs are ready. Init defers two registration passes until the
 * item and equipment catalogs report availability. Each entry pairs a list of labelled rows with a
 * value callback. The helpers turn the rows into an ItemStatsDef and write it into LookingGlass's
 * definition array at the item's or equipment's catalog index. Stack counts, and luck for chance
 * items, pass to the callbacks, which use small scaling helpers to build one value per row.
 */
using Aetherium.Equipment;
using Aetherium.Items;
using Aetherium.Items.Tier1;
using Aetherium.Items.Tier2;
using Aetherium.Items.Tier3;
using Aetherium.Items.TierLunar;
using Aetherium.Utils;
using BepInEx.Bootstrap;
using LookingGlass.ItemStatsNameSpace;
using RoR2;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Aetherium.Compatability
{
    internal static class LookingGlassCompat
    {
        /// <summary>
        /// Plugin identifier that the BepInEx chainloader is checked against to tell whether
        /// LookingGlass is loaded.
        /// </summary>
        public const string GUID = "droppod.lookingglass";

        /// <summary>
        /// Looks only at which plugins the chainloader knows about, so no LookingGlass type is
        /// touched when the mod is absent.
        /// </summary>
        public static bool IsLookingGlassInstalled => Chainloader.PluginInfos.ContainsKey(GUID);

        /// <summary>
        /// NoInlining stops each method's references to LookingGlass types from being compiled into
        /// its caller, so code that never calls these methods does not need that assembly to load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {
            // Catalog indexes are needed to address the definition arrays, so registration waits
            // until each catalog is available; items and equipment are registered independently.
            ItemCatalog.availability.CallWhenAvailable(RegisterItemStats);
            EquipmentCatalog.availability.CallWhenAvailable(RegisterEquipmentStats);
        }

        /// <summary>
        /// Builds three parallel lists, where entry i of each list describes row i; the value
        /// callback attached afterwards must return values in the same order and number as the
        /// rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ItemStatsDef Create(Line[] lines)
        {
            ItemStatsDef def = new ItemStatsDef();
            foreach (var line in lines)
            {
                def.descriptions.Add(line.description);
                def.valueTypes.Add(line.valueType);
                def.measurementUnits.Add(line.units);
            }
            return def;
        }

        /// <summary>
        /// For items whose values depend only on the stack count; the callback is stored as the
        /// flat calculator and registered by item index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddItem(ItemBase item, Func<int, List<float>> values, params Line[] lines)
        {
            ItemStatsDef def = Create(lines);
            def.calculateValuesFlat = values;
            Register(item, def);
        }

        /// <summary>
        /// Marks the definition as chance-based and adapts the three-argument calculator to a
        /// two-argument callback, passing luck and stack count through and ignoring the proc-chance
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddChanceItem(ItemBase item, Func<float, int, List<float>> values, params Line[] lines)
        {
            ItemStatsDef def = Create(lines);
            def.hasChance = true;
            def.calculateValuesNew = (float luck, int stackCount, float procChance) => values(luck, stackCount);

            Register(item, def);
        }

        /// <summary>
        /// Uses the same guards as Register: a null wrapper, a missing EquipmentDef (Unity object
        /// truthiness) or an index of None leaves the array untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddEquipment(EquipmentBase equipment, Func<List<float>> values, params Line[] lines)
        {
            if (equipment == null || !equipment.EquipmentDef || equipment.EquipmentDef.equipmentIndex == EquipmentIndex.None)
                return;

            ItemStatsDef def = Create(lines);
            // Equipment does not stack, so the count the overlay passes in is discarded and the
            // callback takes no arguments.
            def.calculateValuesFlat = _ => values();

            //Replace the default definition with our own
            ItemDefinitions.allEquipmentDefinitions[(int)equipment.EquipmentDef.equipmentIndex] = def;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Register(ItemBase item, ItemStatsDef def)
        {
            // Skips items that are disabled or not yet indexed; without the None check the array
            // write below would throw.
            if (item == null || !item.ItemDef || item.ItemDef.itemIndex == ItemIndex.None)
                return;

            //Replace the default definition with our own
            ItemDefinitions.allItemDefinitions[(int)item.ItemDef.itemIndex] = def;
        }

        /// <summary>
        /// Linear stacking, where the first copy gives the initial value and each further copy adds
        /// the increment: initial 10, additional 5, count 3 gives 10 + 5*2 = 20. A count of 0 gives
        /// initial minus additional.
        /// </summary>
        private static float Stack(float initial, float additional, int count)
        {
            return initial + additional * (count - 1);
        }

        /// <summary>
        /// Treats luck as extra rolls: positive luck keeps the best of several rolls, negative luck
        /// needs every roll to succeed.
        /// </summary>
        private static float ChanceWithLuck(float chance, float luck)
        {
            // Capped at 1 so the power terms below stay within a probability range.
            chance = Math.Min(chance, 1f);

            // Luck is rounded up, so 0.5 acts as 1 and -0.5 acts as 0. With chance 0.1, luck 1
            // gives 1 - 0.9^2 = 0.19, and luck -1 gives 0.1^2 = 0.01.
            int roundedLuck = (int)Math.Ceiling(luck);
            if (roundedLuck > 0)
                return 1 - (float)Math.Pow(1 - chance, roundedLuck + 1);
            else if (roundedLuck < 0)
                return (float)Math.Pow(chance, -roundedLuck + 1);
            // Zero luck, or any luck above -1 and up to 0, leaves the chance unchanged.
            return chance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterItemStats()
        {
            // All tiers share one try block, so an exception in one tier skips every tier after
            // it; items already registered keep their custom definitions.
            try
            {
                RegisterTier1();
                RegisterTier2();
                RegisterTier3();
                RegisterLunar();
            }
            catch (Exception e)
            {
                // The failure is only logged, so the game continues and the unregistered items
                // keep LookingGlass's default readouts.
                AetheriumPlugin.ModLogger.LogError("Failed to register LookingGlass item stats: " + e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterTier1()
        {
            // Speed boost is per-stack bonus times the buff-stack cap times item count; the cap is
            // truncated to int first, so a fractional configured cap is rounded down in both rows.
            AddItem(ItemBase<FeatheredPlume>.instance, count => new List<float>
            {
                FeatheredPlume.MoveSpeedPercentageBonusPerBuffStack * (int)FeatheredPlume.BuffStacksPerFeatheredPlume * count,
                (int)FeatheredPlume.BuffStacksPerFeatheredPlume * count,
                Stack(FeatheredPlume.BaseDurationOfBuffInSeconds, FeatheredPlume.AdditionalDurationOfBuffInSeconds, count)
            },
            new Line("Max Speed Boost: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Max Buff Stacks: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
            new Line("Buff Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            // The branch is chosen once, at registration, so rows and values follow whichever
            // implementation was active then, while the values inside a lambda are read each time
            // the overlay evaluates it.
            if (NailBomb.UseAlternateImplementation)
            {
                // Drop interval shrinks hyperbolically: delay 2 with reduction 0.5 at count 3
                // gives 2 / (1 + 0.5*2) = 1. Nail damage scales linearly from a factor of 1, and
                // the nail count does not change with stacks.
                AddItem(ItemBase<NailBomb>.instance, count => new List<float>
                {
                    NailBomb.NailBombDropDelay / (1f + NailBomb.DurationPercentageReducedByWithAdditionalStacks * (count - 1)),
                    NailBomb.PercentDamagePerNailInNailBomb * Stack(1f, NailBomb.PercentDamageBonusOfAdditionalStacks, count),
                    (int)NailBomb.AmountOfNailsPerNailBomb
                },
                new Line("Drop Interval: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds),
                new Line("Damage per Nail: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Nails: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Number));
            }
            else
            {
                // Threshold and nail count are fixed, so only nail damage changes with stacks in
                // this branch.
                AddItem(ItemBase<NailBomb>.instance, count => new List<float>
                {
                    NailBomb.PercentDamageThresholdRequiredToActivate,
                    NailBomb.PercentDamagePerNailInNailBomb * Stack(1f, NailBomb.PercentDamageBonusOfAdditionalStacks, count),
                    (int)NailBomb.AmountOfNailsPerNailBomb
                },
                new Line("Damage Threshold: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Damage per Nail: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Nails: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Number));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterTier2()
        {
            // The restored share is computed by MathHelpers from the base, the diminishing
            // per-stack amount, the cap and the count; the shield grant does not change with
            // stacks.
            AddItem(ItemBase<BloodthirstyShield>.instance, count => new List<float>
            {
                MathHelpers.InverseHyperbolicScaling(BloodthirstyShield.ShieldPercentageRestoredPerKill, BloodthirstyShield.AdditionalShieldPercentageRestoredPerKillDiminishing, BloodthirstyShield.MaximumPercentageShieldRestoredPerKill, count),
                BloodthirstyShield.BaseGrantShieldMultiplier
            },
            new Line("Shield Restored per Kill: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Shield from Max Health: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.Percentage));

            // The chance for the current stack count is computed with an upper bound of 1, and
            // luck is then applied to the result, so the overlay shows the chance after luck.
            AddChanceItem(ItemBase<EngineersToolbelt>.instance, (luck, count) => new List<float>
            {
                ChanceWithLuck(MathHelpers.InverseHyperbolicScaling(EngineersToolbelt.BaseDuplicationPercentChance, EngineersToolbelt.AdditionalDuplicationPercentChance, 1f, count), luck),
                ChanceWithLuck(MathHelpers.InverseHyperbolicScaling(EngineersToolbelt.BaseRevivalPercentChance, EngineersToolbelt.AdditionalRevivalPercentChance, 1f, count), luck)
            },
            new Line("Duplication Chance: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Revival Chance: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));

            // Shared by both branches below. One copy gives the base value, and each further copy
            // approaches base + max hyperbolically, clamped to 0..0.9. Base 0.25, max 0.75 and
            // additional 0.25 at count 5 give 0.25 + (0.75 - 0.75/2) = 0.625.
            Func<int, float> sharkTeethDelayed = count => Mathf.Clamp(SharkTeeth.BaseDamageSpreadPercentage + (SharkTeeth.MaxDamageSpreadPercentage - SharkTeeth.MaxDamageSpreadPercentage / (1f + SharkTeeth.AdditionalDamageSpreadPercentage * (count - 1))), 0f, .9f);
            // The row count differs between the branches; each value list must stay the same
            // length as its rows.
            if (SharkTeeth.EnableCleanseOnHit)
            {
                AddItem(ItemBase<SharkTeeth>.instance, count => new List<float>
                {
                    sharkTeethDelayed(count),
                    SharkTeeth.DurationOfDamageSpread,
                    SharkTeeth.CleansePercentage
                },
                new Line("Damage Delayed: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Bleed Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds),
                new Line("Bleed Cleansed per Hit: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.Percentage));
            }
            else
            {
                AddItem(ItemBase<SharkTeeth>.instance, count => new List<float>
                {
                    sharkTeethDelayed(count),
                    SharkTeeth.DurationOfDamageSpread
                },
                new Line("Damage Delayed: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Bleed Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));
            }

            // Armor grows linearly with copies, while the shield grant is the fixed base
            // multiplier.
            AddItem(ItemBase<ShieldingCore>.instance, count => new List<float>
            {
                Stack(ShieldingCore.BaseShieldingCoreArmorGrant, ShieldingCore.AdditionalShieldingCoreArmorGrant, count),
                ShieldingCore.BaseGrantShieldMultiplier
            },
            new Line("Armor While Shielded: ", ItemStatsDef.ValueType.Armor, ItemStatsDef.MeasurementUnits.Number),
            new Line("Shield from Max Health: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.Percentage));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterTier3()
        {
            // Single row: sword damage stacks linearly.
            AddItem(ItemBase<BlasterSword>.instance, count => new List<float>
            {
                Stack(BlasterSword.BaseSwordDamageMultiplier, BlasterSword.AdditionalSwordDamageMultiplier, count),
            },
            new Line("Sword Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));

            // With the explosion enabled, two extra rows scale with count using fixed numbers:
            // count 2 gives 6 and 12 + 4 = 16.
            if (InspiringDrone.EnableDeathExplosion)
            {
                AddItem(ItemBase<InspiringDrone>.instance, count => new List<float>
                {
                    InspiringDrone.AllStatValueGrantedPercentage * count,
                    3f * count,
                    12f + 2f * count
                },
                new Line("Stats Shared: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Explosion Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Explosion Radius: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Meters));
            }
            else
            {
                AddItem(ItemBase<InspiringDrone>.instance, count => new List<float>
                {
                    InspiringDrone.AllStatValueGrantedPercentage * count,
                },
                new Line("Stats Shared: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));
            }

            // The threshold is fixed; the cooldown divides the base by 1 + reduction*(count-1), so
            // base 10 with reduction 0.25 at count 5 gives 10 / 2 = 5.
            AddItem(ItemBase<WitchesRing>.instance, count => new List<float>
            {
                WitchesRing.WitchesRingTriggerThreshold,
                WitchesRing.BaseCooldownDuration / (1f + WitchesRing.AdditionalCooldownReduction * (count - 1))
            },
            new Line("Damage Threshold: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Cooldown: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterLunar()
        {
            // The cooldown is multiplied by the reduction factor once per extra copy: factor 0.75
            // at count 3 gives base*0.5625. The radius stacks linearly.
            AddItem(ItemBase<AccursedPotion>.instance, count => new List<float>
            {
                AccursedPotion.BaseSipCooldownDuration * Mathf.Pow(AccursedPotion.AdditionalStackSipCooldownReductionPercentage, count - 1),
                Stack(AccursedPotion.BaseRadiusGranted, AccursedPotion.AdditionalRadiusGranted, count),
            },
            new Line("Sip Cooldown: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds),
            new Line("Sharing Radius: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Meters));

            // As with the nail bomb, the readout matches the mode chosen at registration.
            if (AlienMagnet.UseOldFunctionality)
            {
                // The linear multiplier is kept between the configured minimum and maximum, so
                // enough stacks make the row stop changing.
                AddItem(ItemBase<AlienMagnet>.instance, count => new List<float>
                {
                    Mathf.Clamp(Stack(AlienMagnet.OldStartingForceMultiplier, AlienMagnet.OldAdditionalForceMultiplier, count), AlienMagnet.OldMinimumForceMultiplier, AlienMagnet.OldMaximumForceMultiplier)
                },
                new Line("Pull Force Multiplier: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number));
            }
            else
            {
                AddItem(ItemBase<AlienMagnet>.instance, count => new List<float>
                {
                    Stack(AlienMagnet.NewStartingForceMultiplier, AlienMagnet.NewAdditionalForceMultiplier, count)
                },
                new Line("Pull Force Multiplier: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number));
            }

            // Hits needed are fixed. Duration is linear in count, pull strength starts from a
            // factor of 1, and the self-pull share is 1 / (1 + (count-1)*reduction), so count 1
            // always shows 1 and reduction 0.5 at count 3 shows 0.5.
            AddItem(ItemBase<AlienMagnetGravityRework>.instance, count => new List<float>
            {
                (int)AlienMagnetGravityRework.HitsRequiredToLevitate,
                AlienMagnetGravityRework.LevitationDuration * count,
                Stack(1f, AlienMagnetGravityRework.PullStrengthIncrease, count),
                1f / (1f + (count - 1) * AlienMagnetGravityRework.SelfPullReduction)
            },
            new Line("Hits to Levitate: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
            new Line("Levitation Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds),
            new Line("Pull Strength: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Pull on Self: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));

            // Each configured value is cast to int before scaling by the constant factors; the
            // attack-speed row does not use the count.
            AddItem(ItemBase<UnstableDesign>.instance, count => new List<float>
            {
                (((int)UnstableDesign.LunarChimeraBaseDamageBoost + ((int)UnstableDesign.LunarChimeraAdditionalDamageBoost * (count - 1))) * 0.1f),
                ((int)UnstableDesign.LunarChimeraBaseHPBoost * count * 0.1f),
                ((int)UnstableDesign.LunarChimeraBaseAttackSpeedBoost * 0.1f),
                ((int)UnstableDesign.LunarChimeraBaseMovementSpeedBoost * count * 0.14f),
                UnstableDesign.LunarChimeraResummonCooldownDuration
            },
            new Line("Chimera Damage Boost: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Chimera Health Boost: ", ItemStatsDef.ValueType.Health, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Chimera Attack Speed Boost: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Chimera Movement Speed Boost: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Summon Cooldown: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            // The health threshold stacks linearly but is clamped between its base and configured
            // maximum; damage and cooldown do not change with stacks.
            AddItem(ItemBase<Voidheart>.instance, count => new List<float>
            {
                Voidheart.VoidImplosionDamageMultiplier,
                Stack(Voidheart.VoidImplosionBaseRadius, Voidheart.VoidImplosionAdditionalRadius, count),
                Mathf.Clamp(Stack(Voidheart.VoidHeartBaseTickingTimeBombHealthThreshold, Voidheart.VoidHeartAdditionalTickingTimeBombHealthThreshold, count), Voidheart.VoidHeartBaseTickingTimeBombHealthThreshold, Voidheart.VoidHeartMaxTickingTimeBombHealthThreshold),
                Voidheart.VoidHeartCooldownDebuffDuration
            },
            new Line("Implosion Damage: ", ItemStatsDef.ValueType.Void, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Implosion Radius: ", ItemStatsDef.ValueType.Void, ItemStatsDef.MeasurementUnits.Meters),
            new Line("Health Threshold: ", ItemStatsDef.ValueType.Death, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Cooldown: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            // Both penalties grow linearly up to their caps. The knockback expression clamps 1 -
            // count*reduction into 0..1 and subtracts that from 1, so reduction 0.25 at count 5
            // shows 1.
            AddItem(ItemBase<WeightedAnklet>.instance, count => new List<float>
            {
                Mathf.Min(count * WeightedAnklet.BaseAttackSpeedReductionPercentage, WeightedAnklet.AttackSpeedReductionPercentageCap),
                Mathf.Min(count * WeightedAnklet.BaseMovementSpeedReductionPercentage, WeightedAnklet.MovementSpeedReductionPercentageCap),
                1f - Mathf.Clamp01(1f - (count * WeightedAnklet.BaseKnockbackReductionPercentage))
            },
            new Line("Attack Speed Penalty: ", ItemStatsDef.ValueType.Death, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Movement Speed Penalty: ", ItemStatsDef.ValueType.Death, ItemStatsDef.MeasurementUnits.Percentage),
            new Line("Knockback Reduction: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));

            // The pattern match skips registration when there is no instance. Its values are
            // instance members, captured through zenith and read when the overlay evaluates the
            // lambda.
            if (ItemBase<ZenithAccelerator>.instance is ZenithAccelerator zenith)
            {
                // The minimum is the base multiplier raised to the stack count, so 0.9 at count 2
                // gives 0.81. The maximum stacks linearly, and the per-hit increase is fixed.
                AddItem(zenith, count => new List<float>
                {
                    Mathf.Pow(zenith.ExponentialBaseMultiplier, count),
                    Stack(zenith.BaseMaximumPercentageCap, zenith.AdditionalMaximumPercentageCap, count),
                    zenith.PercentageIncreasePerHit
                },
                new Line("Minimum Attack Speed: ", ItemStatsDef.ValueType.Death, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Maximum Attack Speed: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Attack Speed per Hit: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterEquipmentStats()
        {
            // Like the item pass, one exception stops the remaining equipment registrations, and
            // the failure is only logged.
            try
            {
                // Equipment values are fixed configuration reads; none depend on a count.
                AddEquipment(EquipmentBase<BellTotem>.instance, () => new List<float>
                {
                    BellTotem.RadiusOfBellRinging,
                    BellTotem.TimeBetweenUses
                },
                new Line("Shockwave Radius: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Meters),
                new Line("Time Between Rings: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

                // The bargain cap is truncated to int before it is shown as a number.
                AddEquipment(EquipmentBase<Faust>.instance, () => new List<float>
                {
                    Faust.ResourceMultiplierPerHit,
                    Faust.HealthThresholdPercentage,
                    (int)Faust.MaxActiveBargains
                },
                new Line("Kill Reward per Hit: ", ItemStatsDef.ValueType.Gold, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Health Lost Before Hat Falls: ", ItemStatsDef.ValueType.Health, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Max Active Bargains: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number));

                AddEquipment(EquipmentBase<JarOfReshaping>.instance, () => new List<float>
                {
                    JarOfReshaping.BaseRadiusGranted,
                    JarOfReshaping.ProjectileAbsorptionTime
                },
                new Line("Absorption Radius: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Meters),
                new Line("Absorption Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));
            }
            catch (Exception e)
            {
                AetheriumPlugin.ModLogger.LogError("Failed to register LookingGlass equipment stats: " + e);
            }
        }

        /// <summary>
        /// One overlay row: its label, the value type it is styled by, and the unit its value is
        /// shown in; Create copies these into the definition's parallel lists.
        /// </summary>
        private struct Line
        {
            public string description;
            public ItemStatsDef.ValueType valueType;
            public ItemStatsDef.MeasurementUnits units;

            public Line(string description, ItemStatsDef.ValueType valueType, ItemStatsDef.MeasurementUnits units)
            {
                this.description = description;
                this.valueType = valueType;
                this.units = units;
            }
        }
    }
}
