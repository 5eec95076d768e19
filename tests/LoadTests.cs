/*
 * Checks that a fresh board registers the seven sigils once each, in a fixed order, and that the
 * asteroid and parasaur cards load with their evolution and sigil.
 */
using System.Linq;
using APIPlugin;
using DiskCardGame;
using Xunit;
using static DinoMod.Plugin;

public class LoadTests
{
    [Fact]
    public void LoadingRegistersEachSigilOnceAndEveryCard()
    {
        Game.NewBoard();
        Assert.Equal(new[] { "Experimental Vial", "Call Allies", "Roar of Terror", "Crashing Down", "Unknown Hatchling", "Crumbling", "Stretching" },
            NewAbility.abilities.Select(a => a.info.rulebookName));
        // The total counts the mod's cards on top of Game.GameCards, so a missing or duplicate
        // card changes it.
        Assert.Equal(38 + Game.GameCards.Length, CardLoader.AllData.Count);
        CardInfo asteroid = CardLoader.GetCardByName("asteroid");
        Assert.Equal("crashed_meteor", asteroid.evolveParams.evolution.name);
        Assert.Equal(1, asteroid.evolveParams.turnsToEvolve);
        Assert.Equal(new[] { CallAllies.ability }, CardLoader.GetCardByName("parasaur").abilities);
    }
}
