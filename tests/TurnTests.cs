/*
 * Runs the mod's card behaviours by hand. Each test plays cards into slots, then fires upkeep or
 * turn-end triggers through Upkeep and TurnEnd. It then checks slot names, health, deaths and the
 * player's bones. HatchAt and NeckAfter repeat turns or reset the board to reach random or
 * per-card outcomes.
 */
using System.Linq;
using DiskCardGame;
using Xunit;
using static DinoMod.Plugin;

// Crashing Down, Unknown Hatchling, Crumbling and Stretching, as the game runs damage, upkeep and turn ends.
public class TurnTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts on its own board. Steps that
    /// call Game.NewBoard again read BoardManager.Instance instead of this field.
    /// </summary>
    private readonly BoardManager board = Game.NewBoard();

    /// <summary>
    /// True means the player's side, false the opponent's, as the tests below use it.
    /// </summary>
    private static void Upkeep(bool player) => Game.OnEveryCard(b => b.RespondsToUpkeep(player), b => b.OnUpkeep(player));

    private static void TurnEnd(bool player) => Game.OnEveryCard(b => b.RespondsToTurnEnd(player), b => b.OnTurnEnd(player));

    [Fact]
    public void AsteroidKillsWhatItHitsAndCrashesAtItsUpkeep()
    {
        PlayableCard asteroid = Game.Play("asteroid", board.PlayerSlots[0]);
        PlayableCard trex = Game.Play("trex", board.OpponentSlots[0]);
        // Fires only the asteroid's deal-damage trigger, outside combat, and runs what it returns.
        Game.Run(asteroid.Trigger(b => b.RespondsToDealDamage(1, trex), b => b.OnDealDamage(1, trex)));
        Assert.True(trex.Dead);
        Assert.Null(board.OpponentSlots[0].Card);

        Upkeep(true);
        Assert.Equal("crashed_meteor", Game.Name(board.PlayerSlots[0]));
        Upkeep(true);
        Assert.False(asteroid.Dead);
        Assert.Equal("crashed_meteor", Game.Name(board.PlayerSlots[0]));
    }

    [Fact]
    public void CrashingDownKeepsCopyableModsLessEvolveWaitsForItsOwnersUpkeepAndKillsOtherBearers()
    {
        CardInfo info = CardLoader.GetCardByName("asteroid");
        // The copyable mod adds 2 attack, Evolve and Reach. The evolved card keeps 2 attack and
        // Reach but drops Evolve. The nonCopyable +4 is not carried over.
        info.Mods.Add(new CardModificationInfo { attackAdjustment = 2, abilities = { Ability.Evolve, Ability.Reach } });
        info.Mods.Add(new CardModificationInfo { attackAdjustment = 4, nonCopyable = true });
        Game.Run(board.CreateCardInSlot(info, board.PlayerSlots[0], 0.1f, true));
        // The opponent's upkeep leaves the player's asteroid as it is, because it waits for its
        // owner's upkeep.
        Upkeep(false);
        Assert.Equal("asteroid", Game.Name(board.PlayerSlots[0]));
        Upkeep(true);
        PlayableCard crashed = board.PlayerSlots[0].Card;
        Assert.Equal(2, crashed.Attack);
        Assert.Equal(new[] { Ability.Reach }, crashed.Info.Abilities);

        // A brontosaurus given Crashing Down on the opponent's side dies only at the opponent's
        // upkeep.
        PlayableCard bronto = Game.Play("brontosaurus", board.OpponentSlots[1], CrashingDown.ability);
        Upkeep(true);
        Assert.False(bronto.Dead);
        Upkeep(false);
        Assert.True(bronto.Dead);
        Assert.Null(board.OpponentSlots[1].Card);
    }

    private string HatchAt(CardSlot slot)
    {
        // Ends player turns until the card loses the RandomDino sigil. The 300-turn cap stops the
        // loop if it never does, and the method returns whatever name is then in the slot.
        for (int turn = 0; turn < 300 && slot.Card.Info.Abilities.Contains(RandomDino.ability); turn++)
        {
            TurnEnd(true);
        }
        return Game.Name(slot);
    }

    [Fact]
    public void AnEggHatchesIntoOneOfSixDinosaursAndAMothIntoMothman()
    {
        Game.Play("strange_egg", board.PlayerSlots[1]);
        Assert.Contains(HatchAt(board.PlayerSlots[1]), new[] { "brontosaurus", "spike_raptor", "velociraptor", "spinosaurus", "pterodactyl", "parasaurNS" });

        Game.Play("moth", board.PlayerSlots[3], RandomDino.ability);
        Assert.Equal("Mothman_Stage3", HatchAt(board.PlayerSlots[3]));
    }

    [Fact]
    public void AFossilGivesABoneAndLosesAHealthEachTurnEndOfItsSideUntilItDies()
    {
        PlayableCard fossil = Game.Play("fossil", board.PlayerSlots[0]);
        TurnEnd(false);
        Assert.Equal(6, fossil.Health);
        Assert.Equal(0, ResourcesManager.Instance.PlayerBones);
        // Each player turn end trades one health for one bone. After turn 3 the fossil has 3
        // health and there are 3 bones.
        for (int turn = 1; turn <= 5; turn++)
        {
            TurnEnd(true);
            Assert.Equal(6 - turn, fossil.Health);
            Assert.Equal(turn, ResourcesManager.Instance.PlayerBones);
        }
        // The sixth turn end takes the last health and kills the fossil, yet still pays a bone,
        // for 6.
        TurnEnd(true);
        Assert.True(fossil.Dead);
        Assert.Null(board.PlayerSlots[0].Card);
        Assert.Equal(6, ResourcesManager.Instance.PlayerBones);

        // Health that a campfire added and damage taken in combat aren't counted as crumbled.
        CardInfo info = CardLoader.GetCardByName("fossil");
        info.Mods.Add(new CardModificationInfo { healthAdjustment = 1 });
        Game.Run(board.CreateCardInSlot(info, board.PlayerSlots[0], 0.1f, true));
        PlayableCard hit = board.PlayerSlots[0].Card;
        // Starting health is 6 + 1 − 2 = 5, so the two turn ends leave 4 and then 3.
        hit.Status.damageTaken = 2;
        TurnEnd(true);
        Assert.Equal(4, hit.Health);
        TurnEnd(true);
        Assert.Equal(3, hit.Health);
    }

    [Fact]
    public void LongBrontoMovesAndLeavesItsNeck()
    {
        Game.Play("longbronto", board.PlayerSlots[1]);
        TurnEnd(true);
        Assert.Equal(new[] { null, "brontoneck", "longbronto", null }, board.PlayerSlots.Select(Game.Name));
    }

    [Fact]
    public void StretchingStaysWhenBoxedInAndLeavesANeckByNameOrTribe()
    {
        Game.Play("trex", board.OpponentSlots[0]);
        Game.Play("longbronto", board.OpponentSlots[1]);
        Game.Play("trex", board.OpponentSlots[2]);
        // Both neighbours are filled, so the longbronto can't move and the row stays the same.
        TurnEnd(false);
        Assert.Equal(new[] { "trex", "longbronto", "trex", null }, board.OpponentSlots.Select(Game.Name));

        // Gives the card Stretch on a new board and ends one player turn. It returns slot 0's
        // name, which is the neck left behind.
        string NeckAfter(string name)
        {
            Game.NewBoard();
            Game.Play(name, BoardManager.Instance.PlayerSlots[0], Stretch.ability);
            TurnEnd(true);
            return Game.Name(BoardManager.Instance.PlayerSlots[0]);
        }
        Assert.Equal("birdneck", NeckAfter("pterodactyl"));
        Assert.Equal("baseneck", NeckAfter("spinosaurus"));
        Assert.Contains(NeckAfter("Amalgam"), new[] { "brontoneck", "birdneck", "furryneck", "insectneck" });

        Game.NewBoard();
        // The moth itself dies, and Mothman_Stage2 is left in its first slot.
        PlayableCard moth = Game.Play("moth", BoardManager.Instance.PlayerSlots[0], Stretch.ability);
        TurnEnd(true);
        Assert.Equal("Mothman_Stage2", Game.Name(BoardManager.Instance.PlayerSlots[0]));
        Assert.True(moth.Dead);
    }
}
