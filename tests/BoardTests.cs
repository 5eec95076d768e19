/*
 * Each test gets a fresh board from Game.NewBoard, plays cards through Game.Play, which runs their
 * resolve triggers to the end, and then checks slot names or a card's attack and mods. Deaths run
 * through Game.Run on PlayableCard.Die, which empties the slot before the OnDie triggers, so any
 * card found there afterwards was put there by a sigil.
 */
using System.Linq;
using DiskCardGame;
using Xunit;
using static DinoMod.Plugin;

// Call Allies, Roar of Terror and Experimental Vial, as cards are played and die.
public class BoardTests
{
    private readonly BoardManager board = Game.NewBoard();

    [Fact]
    public void ParasaurCallsSiglessAlliesIntoTheSlotsBesideIt()
    {
        Game.Play("parasaur", board.PlayerSlots[1]);
        Assert.Equal(new[] { "parasaurNS", "parasaur", "parasaurNS", null }, board.PlayerSlots.Select(Game.Name));
    }

    [Fact]
    public void OtherBearersCallCopiesOfThemselvesAndNoneWithoutRoom()
    {
        Game.Play("brontosaurus", board.PlayerSlots[3], CallAllies.ability);
        // Slot 3 is the row's right end, so only slot 2 beside it is empty, and one copy is
        // expected.
        Assert.Equal(new[] { null, null, "brontosaurus", "brontosaurus" }, board.PlayerSlots.Select(Game.Name));

        Game.Play("trex", board.OpponentSlots[1]);
        Game.Play("parasaur", board.OpponentSlots[0]);
        // Slot 0 has no left neighbour and the trex holds slot 1, so no ally is expected.
        Assert.Equal(new[] { "parasaur", "trex", null, null }, board.OpponentSlots.Select(Game.Name));
    }

    [Fact]
    public void RoarOfTerrorSetsTheFacingCardsAttackToOneWhenAnotherCardIsPlayed()
    {
        PlayableCard trex = Game.Play("trex", board.OpponentSlots[0]);
        PlayableCard indominus = Game.Play("Indominus", board.PlayerSlots[0]);
        // Trex in opponent slot 0 faces Indominus in player slot 0; no other card has resolved
        // yet, so its attack is unchanged.
        Assert.Equal(5, trex.Attack);

        Game.Play("brontosaurus", board.PlayerSlots[2]);
        Assert.Equal(1, trex.Attack);
        Assert.Contains(indominus.TemporaryMods, m => m.singletonId == "debuff" && m.attackAdjustment == 0 && m.healthAdjustment == 0);

        Game.Play("brontosaurus", board.PlayerSlots[3]);
        Assert.Equal(1, trex.Attack);
        // A second card resolving must still leave Indominus with one mod, not two.
        Assert.Single(indominus.TemporaryMods);
    }

    [Fact]
    public void RoarOfTerrorWithNoCardFacingItChangesNothing()
    {
        // Indominus faces opponent slot 1, but the trex goes into slot 0.
        PlayableCard indominus = Game.Play("Indominus", board.PlayerSlots[1]);
        PlayableCard trex = Game.Play("trex", board.OpponentSlots[0]);
        Assert.Empty(indominus.TemporaryMods);
        Assert.Equal(5, trex.Attack);
    }

    [Fact]
    public void AVialThatDiesBecomesIndominus()
    {
        PlayableCard vial = Game.Play("vial", board.PlayerSlots[0]);
        Game.Run(vial.Die(false, null, true));
        Assert.Equal("Indominus", Game.Name(board.PlayerSlots[0]));
    }

    [Fact]
    public void ExperimentalVialLeavesNothingWhenSacrificedAndByNameOtherwise()
    {
        // Die with wasSacrifice true, so the slot it cleared stays empty.
        Game.Run(Game.Play("vial", board.PlayerSlots[0]).Die(true, null, true));
        Assert.Null(board.PlayerSlots[0].Card);

        Game.Run(Game.Play("brontosaurus", board.PlayerSlots[1], Experimental.ability).Die(false, null, true));
        Assert.Equal("ancient_geck", Game.Name(board.PlayerSlots[1]));

        // Mothman_Stage3 is in the card list only because Game's static constructor adds it before
        // the plug-in loads.
        Game.Run(Game.Play("moth", board.PlayerSlots[2], Experimental.ability).Die(false, null, true));
        Assert.Equal("Mothman_Stage3", Game.Name(board.PlayerSlots[2]));
    }
}
