// The loader's part, as BepInEx and Unity do it in the game: the [BepInPlugin] class is taken out of
// DinoMod.dll, created, given its Info and woken; then the card API resolves the names that cards
// give, and what the plug-in registered is printed.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using APIPlugin;
using BepInEx;
using DiskCardGame;

public static class Program
{
    public static BaseUnityPlugin Load(string dllPath)
    {
        Type type = Assembly.LoadFrom(dllPath).GetTypes().First(t => t.GetCustomAttribute<BepInPlugin>() != null);
        BaseUnityPlugin plugin = (BaseUnityPlugin)Activator.CreateInstance(type);
        plugin.Info = new PluginInfo { Location = dllPath };
        type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(plugin, null);
        NewCard.ResolveIdentifiers();
        return plugin;
    }

    public static void Main()
    {
        Load(Path.Combine(AppContext.BaseDirectory, "DinoMod.dll"));
        Console.WriteLine($"{NewAbility.abilities.Count} sigils:");
        foreach (NewAbility sigil in NewAbility.abilities)
        {
            Console.WriteLine($"  {(int)sigil.ability} {sigil.info.rulebookName}: {sigil.info.rulebookDescription} ({sigil.abilityBehaviour.Name})");
        }
        Console.WriteLine($"{CardLoader.AllData.Count} cards:");
        foreach (CardInfo card in CardLoader.AllData)
        {
            string sigils = string.Join(", ", card.abilities.Select(a => NewAbility.abilities.Find(n => n.ability == a)?.info.rulebookName ?? a.ToString()));
            Console.WriteLine($"  {card.name} \"{card.displayedName}\" {card.baseAttack}/{card.baseHealth}, costs {card.cost} blood {card.bonesCost} bones {card.energyCost} energy;"
                + $" tribes [{string.Join(", ", card.tribes)}] traits [{string.Join(", ", card.traits)}] sigils [{sigils}]"
                + (card.evolveParams == null ? "" : $"; evolves into {card.evolveParams.evolution.name} after {card.evolveParams.turnsToEvolve} turns")
                + (card.iceCubeParams == null ? "" : $"; ice cube holds {card.iceCubeParams.creatureWithin.name}")
                + (card.tailParams == null ? "" : $"; tail {card.tailParams.tail.name}"));
        }
    }
}
