using System;
using System.Collections;
using System.IO;
using System.Linq;
using DiskCardGame;
using Xunit;

// The game's card list and singletons are static, as the game's are, so tests don't run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game as the tests drive it: the plug-in loaded once as the example loads it, beside the game's
// own cards that the sigils name; a fresh board for each test; coroutines run as Unity runs them.
public static class Game
{
    public static readonly string[] GameCards = { "Mothman_Stage2", "Mothman_Stage3", "Amalgam" };

    static Game()
    {
        foreach (string name in GameCards)
        {
            CardLoader.AllData.Add(new CardInfo { name = name });
        }
        Program.Load(Path.Combine(AppContext.BaseDirectory, "DinoMod.dll"));
    }

    public static BoardManager NewBoard()
    {
        BoardManager.Instance = new BoardManager();
        ResourcesManager.Instance = new ResourcesManager();
        return BoardManager.Instance;
    }

    // An IEnumerator yielded inside another runs to its end first.
    public static void Run(IEnumerator routine)
    {
        while (routine.MoveNext())
        {
            if (routine.Current is IEnumerator inner)
            {
                Run(inner);
            }
        }
    }

    public static PlayableCard Play(string name, CardSlot slot, Ability? sigilByMod = null)
    {
        CardInfo info = CardLoader.GetCardByName(name);
        if (sigilByMod != null)
        {
            info.Mods.Add(new CardModificationInfo { abilities = { sigilByMod.Value } });
        }
        Run(BoardManager.Instance.CreateCardInSlot(info, slot, 0.1f, true));
        return slot.Card;
    }

    // What the game runs itself: one trigger on every card on the board.
    public static void OnEveryCard(Func<AbilityBehaviour, bool> respondsTo, Func<AbilityBehaviour, IEnumerator> on)
    {
        foreach (PlayableCard card in BoardManager.Instance.CardsOnBoard)
        {
            Run(card.Trigger(respondsTo, on));
        }
    }

    public static string Name(CardSlot slot) => slot.Card?.Info.name;
}
