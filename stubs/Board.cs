// Stand-in for the card game's board (namespace DiskCardGame), which can't be had here: two rows
// of slots, the cards played into them, and the triggers through which their sigils act, with only
// the members that Plugin.cs calls. Views, sound, art and the save file are plain and do nothing.
// Upkeep, turn end and combat are run by whoever drives the game, through PlayableCard.Trigger.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using APIPlugin;
using UnityEngine;

namespace DiskCardGame
{
    public enum View
    {
        BoardCentered
    }

    public enum ViewLockState
    {
        Unlocked
    }

    public class Singleton<T> where T : new()
    {
        public static T Instance { get; set; } = new T();
    }

    public class ViewController
    {
        public ViewLockState LockState { get; set; }
    }

    public class ViewManager : Singleton<ViewManager>
    {
        public ViewController Controller { get; } = new ViewController();

        public void SwitchToView(View view, bool immediate, bool lockAfter)
        {
        }
    }

    public class SaveFile
    {
        public bool IsPart2 => false;
    }

    public static class SaveManager
    {
        public static SaveFile SaveFile { get; } = new SaveFile();
    }

    public static class ResourceBank
    {
        // No art is held, so nothing is found.
        public static T Get<T>(string path) where T : UnityEngine.Object
        {
            return null;
        }
    }

    public class ResourcesManager : Singleton<ResourcesManager>
    {
        public int PlayerBones { get; private set; }

        public IEnumerator AddBones(int amount, CardSlot slot)
        {
            PlayerBones += amount;
            yield break;
        }
    }

    public class CardSlot
    {
        public PlayableCard Card { get; set; }
        public CardSlot opposingSlot;
        // The neighbours in the row, null at its ends.
        public CardSlot leftSlot;
        public CardSlot rightSlot;
    }

    public class BoardManager : Singleton<BoardManager>
    {
        public List<CardSlot> PlayerSlots { get; } = Row();
        public List<CardSlot> OpponentSlots { get; } = Row();

        public BoardManager()
        {
            for (int i = 0; i < PlayerSlots.Count; i++)
            {
                PlayerSlots[i].opposingSlot = OpponentSlots[i];
                OpponentSlots[i].opposingSlot = PlayerSlots[i];
            }
        }

        public List<PlayableCard> CardsOnBoard => PlayerSlots.Concat(OpponentSlots).Select(s => s.Card).Where(c => c != null).ToList();

        private static List<CardSlot> Row()
        {
            List<CardSlot> row = Enumerable.Range(0, 4).Select(i => new CardSlot()).ToList();
            for (int i = 1; i < row.Count; i++)
            {
                row[i - 1].rightSlot = row[i];
                row[i].leftSlot = row[i - 1];
            }
            return row;
        }

        // Plays a card: it takes the slot, then it resolves and every other card sees it resolve.
        public IEnumerator CreateCardInSlot(CardInfo info, CardSlot slot, float transitionLength, bool resolveTriggers)
        {
            PlayableCard card = new PlayableCard(info, slot, OpponentSlots.Contains(slot));
            slot.Card = card;
            if (resolveTriggers)
            {
                yield return card.Trigger(b => b.RespondsToResolveOnBoard(), b => b.OnResolveOnBoard());
                foreach (PlayableCard other in CardsOnBoard.Where(c => c != card))
                {
                    yield return other.Trigger(b => b.RespondsToOtherCardResolve(card), b => b.OnOtherCardResolve(card));
                }
            }
        }
    }

    public class PlayableCardStatus
    {
        public int damageTaken;
    }

    public class CardAnimationController
    {
        public void LightNegationEffect()
        {
        }
    }

    public class CardRenderInfo
    {
        public void OverrideAbilityIcon(Ability ability, Texture texture)
        {
        }
    }

    public class PlayableCard
    {
        public CardSlot slot;

        public PlayableCard(CardInfo info, CardSlot slot, bool opponentCard)
        {
            this.slot = slot;
            OpponentCard = opponentCard;
            SetInfo(info);
        }

        public CardInfo Info { get; private set; }
        public CardSlot Slot => slot;
        public bool OpponentCard { get; }
        // A card keeps its slot when it dies, so it still counts as on the board while it dies.
        public bool OnBoard => slot != null;
        public bool Dead { get; private set; }
        public List<CardModificationInfo> TemporaryMods { get; } = new List<CardModificationInfo>();
        public List<AbilityBehaviour> Behaviours { get; private set; }
        public CardAnimationController Anim { get; } = new CardAnimationController();
        public CardRenderInfo RenderInfo { get; } = new CardRenderInfo();

        public int Attack => Info.Attack + TemporaryMods.Sum(m => m.attackAdjustment);

        public int Health => Info.Health + TemporaryMods.Sum(m => m.healthAdjustment) - Status.damageTaken;

        // The damage taken in combat, which whoever drives the game deals.
        public PlayableCardStatus Status { get; } = new PlayableCardStatus();

        // Each sigil acts through the behaviour class that the card API registered for it.
        private void SetInfo(CardInfo info)
        {
            Info = info;
            Behaviours = new List<AbilityBehaviour>();
            foreach (Ability ability in info.Abilities)
            {
                NewAbility registered = NewAbility.abilities.Find(a => a.ability == ability);
                if (registered != null)
                {
                    AbilityBehaviour behaviour = (AbilityBehaviour)Activator.CreateInstance(registered.abilityBehaviour);
                    behaviour.Card = this;
                    Behaviours.Add(behaviour);
                }
            }
        }

        // A mod with the singletonId of one the card carries replaces that one.
        public void AddTemporaryMod(CardModificationInfo mod)
        {
            if (mod.singletonId != null)
            {
                TemporaryMods.RemoveAll(m => m.singletonId == mod.singletonId);
            }
            TemporaryMods.Add(mod);
        }

        public void RemoveTemporaryMod(CardModificationInfo mod, bool updateDisplay)
        {
            TemporaryMods.Remove(mod);
        }

        public void RenderCard()
        {
        }

        public IEnumerator Die(bool wasSacrifice, PlayableCard killer, bool playSound)
        {
            Dead = true;
            if (slot.Card == this)
            {
                slot.Card = null;
            }
            yield return Trigger(b => b.RespondsToDie(wasSacrifice, killer), b => b.OnDie(wasSacrifice, killer));
        }

        public IEnumerator TransformIntoCard(CardInfo evolvedInfo, Action onTransformed)
        {
            SetInfo(evolvedInfo);
            onTransformed();
            yield break;
        }

        // Runs one trigger on the card's sigils: each is asked first, and acts only where it answers true.
        public IEnumerator Trigger(Func<AbilityBehaviour, bool> respondsTo, Func<AbilityBehaviour, IEnumerator> on)
        {
            foreach (AbilityBehaviour behaviour in Behaviours.ToList())
            {
                if (respondsTo(behaviour))
                {
                    yield return on(behaviour);
                }
            }
        }
    }

    public abstract class AbilityBehaviour
    {
        public PlayableCard Card { get; internal set; }

        public abstract Ability Ability { get; }

        protected IEnumerator PreSuccessfulTriggerSequence()
        {
            yield break;
        }

        protected IEnumerator LearnAbility(float startDelay)
        {
            yield break;
        }

        public virtual bool RespondsToResolveOnBoard() => false;

        public virtual IEnumerator OnResolveOnBoard()
        {
            yield break;
        }

        public virtual bool RespondsToOtherCardResolve(PlayableCard otherCard) => false;

        public virtual IEnumerator OnOtherCardResolve(PlayableCard otherCard)
        {
            yield break;
        }

        public virtual bool RespondsToDie(bool wasSacrifice, PlayableCard killer) => false;

        public virtual IEnumerator OnDie(bool wasSacrifice, PlayableCard killer)
        {
            yield break;
        }

        public virtual bool RespondsToDealDamage(int amount, PlayableCard target) => false;

        public virtual IEnumerator OnDealDamage(int amount, PlayableCard target)
        {
            yield break;
        }

        public virtual bool RespondsToUpkeep(bool playerUpkeep) => false;

        public virtual IEnumerator OnUpkeep(bool playerUpkeep)
        {
            yield break;
        }

        public virtual bool RespondsToTurnEnd(bool playerTurnEnd) => false;

        public virtual IEnumerator OnTurnEnd(bool playerTurnEnd)
        {
            yield break;
        }
    }

    // The game's sigil that fills the empty slots beside a card as it is played.
    public abstract class CreateCardsAdjacent : AbilityBehaviour
    {
        public abstract string SpawnedCardId { get; }

        public abstract string CannotSpawnDialogue { get; }

        public override bool RespondsToResolveOnBoard() => true;

        public override IEnumerator OnResolveOnBoard()
        {
            List<CardSlot> empty = new[] { Card.Slot.leftSlot, Card.Slot.rightSlot }.Where(s => s != null && s.Card == null).ToList();
            if (empty.Count == 0)
            {
                Console.WriteLine(CannotSpawnDialogue);
            }
            foreach (CardSlot slot in empty)
            {
                yield return BoardManager.Instance.CreateCardInSlot(CardLoader.GetCardByName(SpawnedCardId), slot, 0.1f, true);
            }
        }
    }

    // The game's sigil that moves a card one slot along its row at its side's turn end.
    public class Strafe : AbilityBehaviour
    {
        private bool movingLeft;

        public override Ability Ability => Ability.Strafe;

        public override bool RespondsToTurnEnd(bool playerTurnEnd) => Card.OpponentCard != playerTurnEnd;

        public override IEnumerator OnTurnEnd(bool playerTurnEnd)
        {
            CardSlot from = Card.Slot;
            CardSlot to = EmptySlotAhead(from);
            if (to == null)
            {
                movingLeft = !movingLeft;
                to = EmptySlotAhead(from);
            }
            if (to != null)
            {
                from.Card = null;
                to.Card = Card;
                Card.slot = to;
                yield return PostSuccessfulMoveSequence(from);
            }
        }

        private CardSlot EmptySlotAhead(CardSlot from)
        {
            CardSlot ahead = movingLeft ? from.leftSlot : from.rightSlot;
            return ahead != null && ahead.Card == null ? ahead : null;
        }

        public virtual IEnumerator PostSuccessfulMoveSequence(CardSlot cardSlot)
        {
            yield break;
        }
    }
}
