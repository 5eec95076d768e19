// Stand-in for the community card API (namespace APIPlugin, plug-in id cyantist.inscryption.api),
// which can't be had here; written from Plugin.cs's calls. It gives new sigils their ids, builds
// cards and adds them to the game's card list, and, once the plug-ins have loaded, finds the cards
// that cards name as their evolution, ice cube and tail.
using System;
using System.Collections.Generic;
using System.Linq;
using BepInEx.Logging;
using DiskCardGame;
using UnityEngine;

namespace APIPlugin
{
    public class NewAbility
    {
        // Every sigil registered, in order: the rulebook, and where the game finds a sigil's
        // behaviour and icon by its id.
        public static List<NewAbility> abilities = new List<NewAbility>();

        public Ability ability;
        public AbilityInfo info;
        public Type abilityBehaviour;
        public Texture tex;

        // Plugin.cs passes null as the last argument; nothing here reads it.
        public NewAbility(AbilityInfo info, Type abilityBehaviour, Texture tex, object identifier)
        {
            // The new ids follow the game's own, so no sigil's id is taken twice.
            ability = (Ability)(Enum.GetValues(typeof(Ability)).Cast<int>().Max() + 1 + abilities.Count);
            info.ability = ability;
            this.info = info;
            this.abilityBehaviour = abilityBehaviour;
            this.tex = tex;
            abilities.Add(this);
        }
    }

    // The names below are looked up only when NewCard.ResolveIdentifiers runs; last arguments as NewAbility's.
    public class EvolveIdentifier
    {
        public string name;
        public int turnsToEvolve;

        public EvolveIdentifier(string name, int turnsToEvolve, object unused)
        {
            this.name = name;
            this.turnsToEvolve = turnsToEvolve;
        }
    }

    public class IceCubeIdentifier
    {
        public string name;

        public IceCubeIdentifier(string name, object unused)
        {
            this.name = name;
        }
    }

    public class TailIdentifier
    {
        public string name;

        public TailIdentifier(string name, object unused, object unused2)
        {
            this.name = name;
        }
    }

    public static class NewCard
    {
        private static readonly ManualLogSource Log = new ManualLogSource("API");
        private static readonly List<(CardInfo card, EvolveIdentifier evolve, IceCubeIdentifier iceCube, TailIdentifier tail)> named =
            new List<(CardInfo, EvolveIdentifier, IceCubeIdentifier, TailIdentifier)>();

        // The arguments that Plugin.cs passes only as null or false are taken and not used.
        public static void Add(string name, string displayedName, int baseAttack, int baseHealth, List<CardMetaCategory> metaCategories,
            CardComplexity cardComplexity, CardTemple temple, string description, bool unusedFlag, int bloodCost, int bonesCost, int energyCost,
            object unused13, SpecialStatIcon specialStatIcon, List<Tribe> tribes, List<Trait> traits, List<SpecialTriggeredAbility> specialAbilities,
            List<Ability> abilities, object unused19, object unused20, object unused21, object unused22, object unused23, object unused24,
            bool unusedFlag25, bool unusedFlag26, List<CardAppearanceBehaviour.Appearance> appearanceBehaviour, Texture2D tex,
            object unused29, object unused30, object unused31, object unused32, object unused33, object unused34,
            EvolveIdentifier evolveId, IceCubeIdentifier iceCubeId, TailIdentifier tailId)
        {
            CardInfo card = ScriptableObject.CreateInstance<CardInfo>();
            card.name = name;
            card.displayedName = displayedName;
            card.baseAttack = baseAttack;
            card.baseHealth = baseHealth;
            card.metaCategories = metaCategories ?? card.metaCategories;
            card.cardComplexity = cardComplexity;
            card.temple = temple;
            card.description = description;
            card.cost = bloodCost;
            card.bonesCost = bonesCost;
            card.energyCost = energyCost;
            card.specialStatIcon = specialStatIcon;
            card.tribes = tribes ?? card.tribes;
            card.traits = traits ?? card.traits;
            card.specialAbilities = specialAbilities ?? card.specialAbilities;
            card.abilities = abilities ?? card.abilities;
            card.appearanceBehaviour = appearanceBehaviour ?? card.appearanceBehaviour;
            card.portraitTex = tex;
            CardLoader.AllData.Add(card);
            named.Add((card, evolveId, iceCubeId, tailId));
        }

        // Run once all plug-ins have loaded, so a card may name one added after it. A name that the
        // game's card list lacks is left unresolved.
        public static void ResolveIdentifiers()
        {
            foreach (var (card, evolve, iceCube, tail) in named)
            {
                if (evolve != null && Find(card, evolve.name) is CardInfo evolution)
                {
                    card.evolveParams = new EvolveParams { evolution = evolution, turnsToEvolve = evolve.turnsToEvolve };
                }
                if (iceCube != null && Find(card, iceCube.name) is CardInfo creatureWithin)
                {
                    card.iceCubeParams = new IceCubeParams { creatureWithin = creatureWithin };
                }
                if (tail != null && Find(card, tail.name) is CardInfo tailCard)
                {
                    card.tailParams = new TailParams { tail = tailCard };
                }
            }
        }

        private static CardInfo Find(CardInfo card, string name)
        {
            CardInfo found = CardLoader.AllData.Find(c => c.name == name);
            if (found == null)
            {
                Log.LogWarning(card.name + " names a card that isn't there: " + name);
            }
            return found;
        }
    }
}
