// Stand-in for the card game's own data (namespace DiskCardGame), which can't be had here: the
// enums, sigil and card data, and the game's card list, with only the members that Plugin.cs and
// the card API call. The game's own sigils are names only.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DiskCardGame
{
    /// <summary>
    /// Holds the game's enums, sigil and card data, and the card list that the card API fills and
    /// CardLoader.GetCardByName reads. Each lookup hands out a copy that shares the list fields but
    /// has its own Mods, so mods added to a played card don't reach the list's entry. The Ability
    /// enum here ends at WhackAMole, 24, so the card API's first new sigil gets 25.
    /// </summary>
    public enum Ability
    {
        None,
        AllStrike,
        Brittle,
        BuffNeighbours,
        ConduitNull,
        DeathShield,
        Deathtouch,
        DoubleStrike,
        Evolve,
        Flying,
        GuardDog,
        IceCube,
        MadeOfStone,
        PreventAttack,
        RandomAbility,
        RandomConsumable,
        Reach,
        Sharp,
        SplitStrike,
        Strafe,
        StrafePush,
        Submerge,
        SwapStats,
        TailOnHit,
        WhackAMole
    }

    public enum AbilityMetaCategory
    {
        Part1Rulebook,
        Part1Modular
    }

    public enum CardMetaCategory
    {
        ChoiceNode,
        TraderOffering,
        Part3Random
    }

    public enum CardComplexity
    {
        Simple,
        Intermediate,
        Advanced
    }

    public enum CardTemple
    {
        Nature
    }

    public enum Tribe
    {
        Squirrel,
        Bird,
        Canine,
        Hooved,
        Reptile,
        Insect
    }

    public enum Trait
    {
        Terrain,
        Structure
    }

    public enum SpecialStatIcon
    {
        None,
        CardsInHand
    }

    public enum SpecialTriggeredAbility
    {
        CardsInHand
    }

    public class CardAppearanceBehaviour
    {
        public enum Appearance
        {
            GoldEmission,
            TerrainLayout
        }
    }

    public class AbilityInfo : ScriptableObject
    {
        public Ability ability;
        public int powerLevel;
        public string rulebookName;
        public string rulebookDescription;
        public List<AbilityMetaCategory> metaCategories = new List<AbilityMetaCategory>();
    }

    public class CardModificationInfo
    {
        public int attackAdjustment;
        public int healthAdjustment;
        public List<Ability> abilities = new List<Ability>();
        public bool nonCopyable;
        public string singletonId;

        public bool HasAbility(Ability ability)
        {
            return abilities.Contains(ability);
        }

        public object Clone()
        {
            CardModificationInfo copy = (CardModificationInfo)MemberwiseClone();
            copy.abilities = new List<Ability>(abilities);
            return copy;
        }
    }

    public class CardInfo : ScriptableObject
    {
        public string displayedName;
        public string description;
        public int baseAttack;
        public int baseHealth;
        public int cost;
        public int bonesCost;
        public int energyCost;
        public List<CardMetaCategory> metaCategories = new List<CardMetaCategory>();
        public CardComplexity cardComplexity;
        public CardTemple temple;
        public SpecialStatIcon specialStatIcon;
        public List<Tribe> tribes = new List<Tribe>();
        public List<Trait> traits = new List<Trait>();
        public List<SpecialTriggeredAbility> specialAbilities = new List<SpecialTriggeredAbility>();
        public List<Ability> abilities = new List<Ability>();
        public List<CardAppearanceBehaviour.Appearance> appearanceBehaviour = new List<CardAppearanceBehaviour.Appearance>();
        public Texture2D portraitTex;
        public EvolveParams evolveParams;
        public IceCubeParams iceCubeParams;
        public TailParams tailParams;

        public List<CardModificationInfo> Mods { get; private set; } = new List<CardModificationInfo>();

        public int Attack => baseAttack + Mods.Sum(m => m.attackAdjustment);

        public int Health => baseHealth + Mods.Sum(m => m.healthAdjustment);

        // Its own sigils and those its mods add.
        public List<Ability> Abilities => abilities.Concat(Mods.SelectMany(m => m.abilities)).ToList();

        // The copy keeps the name and gets its own list of mods.
        public object Clone()
        {
            CardInfo copy = (CardInfo)MemberwiseClone();
            copy.Mods = new List<CardModificationInfo>(Mods);
            return copy;
        }
    }

    public class EvolveParams
    {
        public CardInfo evolution;
        public int turnsToEvolve;

        public static CardInfo GetDefaultEvolution(CardInfo info)
        {
            return (CardInfo)info.Clone();
        }
    }

    public class IceCubeParams
    {
        public CardInfo creatureWithin;
    }

    public class TailParams
    {
        public CardInfo tail;
    }

    public static class CardLoader
    {
        // The game's card list; the card API adds the plug-ins' cards to it.
        public static List<CardInfo> AllData { get; } = new List<CardInfo>();

        public static CardInfo GetCardByName(string name)
        {
            return (CardInfo)AllData.Find(c => c.name == name).Clone();
        }
    }
}
