/*
 * Registers a set of dinosaur-themed cards and seven custom sigils with the Inscryption API when
 * BepInEx loads the plugin, reading each card's and sigil's PNG art from an Artwork folder next to
 * the plugin DLL. The nested behaviour classes implement the sigils, and each keeps its registered
 * ability id in a static field. The registration methods fill that field and the card definitions
 * read it, so Awake must register sigils before cards. Cards refer to one another only by internal
 * name strings, through evolve, ice-cube and tail identifiers and through the behaviours that pick
 * a card to spawn from the carrier's name. Renaming any card therefore means changing every string
 * that points at it.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using APIPlugin;
using UnityEngine;
using BepInEx;
using HarmonyLib;
using DiskCardGame;
using System.Collections;

namespace DinoMod
{
    /// <summary>
    /// The BepInPlugin attribute identifies the plugin by the three constants below. The hard
    /// dependency stops BepInEx from loading this plugin unless the API plugin with that id is
    /// present, and makes it load after that plugin, so NewCard and NewAbility are usable when
    /// Awake runs.
    /// </summary>
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    [BepInDependency("cyantist.inscryption.api", BepInDependency.DependencyFlags.HardDependency)]
    public class Plugin : BaseUnityPlugin
    {
        /// <summary>
        /// These are constants rather than fields because attribute arguments must be compile-time
        /// constants.
        /// </summary>
        private const string PluginGuid = "dallemex.inscryption.dinomod";
        private const string PluginName = "DinoMod";
        private const string PluginVersion = "1.4.3";

        /// <summary>
        /// Awake runs once when BepInEx creates this plugin component. Each registration step reads
        /// a file with File.ReadAllBytes, which throws if the file is missing. That exception ends
        /// Awake at that point, and every card or sigil after it stays unregistered.
        /// </summary>
        private void Awake()
        {
            Logger.LogInfo("Loaded DinoMod!");
            // The first seven calls register the sigils. Each one stores its new id in a
            // behaviour's static ability field. The card methods below copy those fields into
            // their sigil lists, so a card registered before its sigil would capture the field's
            // default value instead of the real id.
            TestVial();
            Allies();
            HugeDebuff();
            AsteroidFix();
            dinoegg();
            fossilAbility();
            longBrontoAbility();
            // Card registration starts here. The order among cards does not matter, because
            // cross-references between them are plain name strings.
            Addstrangeegg();
            Addakain();
            Addamber();
            Addasteroid();
            Addamalgasaur();
            Addcrashed_meteor();
            Addbrontosaurus();
            Adddj_bronto();
            Addfrozentrex();
            Addghostdino();
            Addmononykus();
            Addmoth();
            Addnotosaurus();
            Addnecks();
            Addpterodactyl();
            Addvelociraptor();
            Addraptor_hatchling();
            Addfossil();
            Addrox1();
            Addrox2();
            Addspike_raptor();
            Addspinosaurus();
            Addtrex();
            Addtessie();
            Addtriceratops();
            Addpara();
            Addpara2();
            Addvial();
            Addbrokenvial();
            Addindominus();
            Addancientgeck();
            Addlongbronto();
            Addskeleraptor();
        }

        /// <summary>
        /// Defines a Reptile card offered at choice nodes and by the trader, with two stock sigils.
        /// The same steps repeat in every card method below: meta categories, optional tribe or
        /// trait lists, a sigil list, a texture from the Artwork folder, and one NewCard.Add call.
        /// </summary>
        private void Addakain()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            var sig = new List<Ability>();
            sig.Add(Ability.DeathShield);
            sig.Add(Ability.TailOnHit);

            // Info.Location is the full path of the loaded plugin DLL. Removing the file name
            // leaves its folder, and the art path is built relative to that folder. This works
            // only while the assembly file is named exactly DinoMod.dll.
            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/akaincephalus.png"));
            // The 2×2 size is only a starting size. Unity's LoadImage replaces the texture's size
            // and contents with those of the decoded PNG.
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            // The first argument is the internal name. CardLoader.GetCardByName, the evolve,
            // ice-cube and tail identifiers, and the name checks in the behaviours all use this
            // name. The second argument is the name shown on the card. The last three arguments
            // are the evolve, ice-cube and tail identifiers, all null here.
            NewCard.Add("akain", "Akainacephalus", 1, 7, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "The first hit this beast takes will be ignored.", false, 0, 4, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);
        }
        
        /// <summary>
        /// A card with no tribe list that becomes another card when it dies, through the IceCube
        /// sigil and the ice-cube identifier set below.
        /// </summary>
        private void Addamber()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);


            var sig = new List<Ability>();
            sig.Add(Ability.MadeOfStone);
            sig.Add(Ability.IceCube);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/amber.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            // The IceCubeIdentifier names the card that the IceCube sigil puts in this card's
            // place when it dies, here the card named Bee.
            NewCard.Add("amber", "Amber", 0, 3, rulebook, CardComplexity.Simple, CardTemple.Nature, "An ancient amber..", false, 1, 0, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, new IceCubeIdentifier("Bee", null), null);
        }

        /// <summary>
        /// A gold-glowing card that appears only through the Part3Random category. It pairs
        /// AllStrike with CrashingDown, so each enemy it damages is killed outright.
        /// </summary>
        private void Addasteroid()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.Part3Random);

            var apps = new List<CardAppearanceBehaviour.Appearance>();
            apps.Add(CardAppearanceBehaviour.Appearance.GoldEmission);

            var sig = new List<Ability>();
            sig.Add(Ability.AllStrike);
            sig.Add(CrashingDown.ability);


            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/meteor.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            // This card carries no stock Evolve sigil. Its EvolveIdentifier (target
            // crashed_meteor, one turn) is read by CrashingDown.OnUpkeep instead. That method
            // counts this card's upkeeps and transforms it after the first one.
            NewCard.Add("asteroid", "Asteroid", 1, 1, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "A full board clear, but be careful. It crashes after 1 use.", false, 3, 0, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, apps, tex, null, null, null, null, null, null, new EvolveIdentifier("crashed_meteor", 1, null), null, null);

        }
        
        /// <summary>
        /// The leftover terrain piece an asteroid becomes. The empty meta-category list keeps it
        /// out of every choice, trader and random pool, so in this plugin it reaches the board only
        /// through the asteroid's evolution.
        /// </summary>
        private void Addcrashed_meteor()
        {
            var rulebook = new List<CardMetaCategory>();

            var apps = new List<CardAppearanceBehaviour.Appearance>();
            apps.Add(CardAppearanceBehaviour.Appearance.TerrainLayout);

            // Terrain and Structure traits, together with the TerrainLayout appearance, mark it as
            // board terrain rather than a creature.
            var traits = new List<Trait>();
            traits.Add(Trait.Terrain);
            traits.Add(Trait.Structure);

            var sig = new List<Ability>();

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/meteor_crash.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("crashed_meteor", "Asteroid Crashsite", 0, 3, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "", false, 0, 0, 0, null, SpecialStatIcon.None, null, traits, null, sig, null, null, null, null, null, null, false, false, apps, tex, null, null, null, null, null, null, null, null, null);

        }
        
        /// <summary>
        /// A Reptile with Reach. Its internal name is also one of the RandomDino hatch options, and
        /// Stretch maps it to the brontoneck card.
        /// </summary>
        private void Addbrontosaurus()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            var sig = new List<Ability>();
            sig.Add(Ability.Reach);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/brontosaurus.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("brontosaurus", "Brontosaurus", 1, 6, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "The lanky Brontosaurus. It's neck streches so high up, it can catch airborne creatures in mid-air.", false, 2, 0, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }
        /// <summary>
        /// A Reptile carrying BuffNeighbours and ConduitNull, with the Advanced complexity level.
        /// </summary>
        private void Adddj_bronto()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            var sig = new List<Ability>();
            sig.Add(Ability.BuffNeighbours);
            sig.Add(Ability.ConduitNull);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/dj brontosaurus.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("dj_bronto", "DJ Brontosaurus", 0, 3, rulebook, CardComplexity.Advanced, CardTemple.Nature, "...", false, 0, 4, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }
        
        /// <summary>
        /// A gold-glowing Part3Random card whose IceCube sigil, together with the ice-cube
        /// identifier, releases the trex card when this card dies. No other card defined here leads
        /// to trex.
        /// </summary>
        private void Addfrozentrex()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.Part3Random);

            var apps = new List<CardAppearanceBehaviour.Appearance>();
            apps.Add(CardAppearanceBehaviour.Appearance.GoldEmission);

            var sig = new List<Ability>();
            sig.Add(Ability.IceCube);


            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/trex_frozen.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("frozentrex", "Frozen T-Rex", 0, 5, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "It's frozen. You may regret releasing it.", false, 0, 6, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, apps, tex, null, null, null, null, null, null, null, new IceCubeIdentifier("trex", null), null);

        }
        
        /// <summary>
        /// A Reptile that combines Submerge with StrafePush.
        /// </summary>
        private void Addnotosaurus()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            var sig = new List<Ability>();
            sig.Add(Ability.Submerge);
            sig.Add(Ability.StrafePush);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/notosaurus.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("notosaurus", "Notosaurus", 1, 2, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "The Notosaurus, a giant swimming beast.", false, 0, 4, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }

        /// <summary>
        /// Its tribe is Bird rather than Reptile. Its internal name is one of the RandomDino hatch
        /// options.
        /// </summary>
        private void Addpterodactyl()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Bird);

            var sig = new List<Ability>();
            sig.Add(Ability.Flying);
            sig.Add(Ability.GuardDog);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/pterodactyl.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("pterodactyl", "Pterodactyl", 1, 2, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "The Pterodactyl, a fearsome flying beast. It swoops down on its prey with maximum efficiency.", false, 0, 4, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }
        
        /// <summary>
        /// A Reptile that moves with Strafe and attacks twice with DoubleStrike. It is also a
        /// RandomDino hatch option.
        /// </summary>
        private void Addvelociraptor()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            var sig = new List<Ability>();
            sig.Add(Ability.Strafe);
            sig.Add(Ability.DoubleStrike);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/raptor.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("velociraptor", "Velociraptor", 2, 3, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "The Velociraptor, a flighty, agile beast.", false, 2, 0, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }
        
        /// <summary>
        /// Starts as a weak card carrying the stock Evolve sigil. The EvolveIdentifier makes that
        /// sigil turn it into spike_raptor after two turns on the board.
        /// </summary>
        private void Addraptor_hatchling()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            var sig = new List<Ability>();
            sig.Add(Ability.Evolve);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/raptor_hatchling.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("raptor_hatchling", "Raptor Hatchling", 0, 1, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "A weak dinosaur hatchling. Make sure to protect it.", false, 1, 0, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, new EvolveIdentifier("spike_raptor", 2, null), null, null);

        }

        /// <summary>
        /// Rox1 and rox2 evolve into each other, each after one turn. A surviving Rox therefore
        /// alternates every turn between this form and the Brittle rox2 form. Both forms use the
        /// same rox.png art.
        /// </summary>
        private void Addrox1()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var sig = new List<Ability>();
            sig.Add(Ability.Evolve);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/rox.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("rox1", "Rox", 0, 4, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "What a curious creature..", false, 0, 6, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, new EvolveIdentifier("rox2", 1, null), null, null);

        }

        /// <summary>
        /// This form has no meta categories, so it appears only as rox1's evolution. It keeps
        /// Evolve to turn back into rox1, and Brittle is added.
        /// </summary>
        private void Addrox2()
        {
            var rulebook = new List<CardMetaCategory>();

            var sig = new List<Ability>();
            sig.Add(Ability.Evolve);
            sig.Add(Ability.Brittle);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/rox.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("rox2", "Rox", 2, 1, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "fhqwhgads", false, 0, 6, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, new EvolveIdentifier("rox1", 1, null), null, null);

        }

        /// <summary>
        /// Has no meta categories of its own. It comes into play as the raptor hatchling's
        /// evolution, or when a RandomDino egg hatches into it.
        /// </summary>
        private void Addspike_raptor()
        {
            var rulebook = new List<CardMetaCategory>();

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            var sig = new List<Ability>();
            sig.Add(Ability.Sharp);
            sig.Add(Ability.DoubleStrike);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/spikedraptor.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("spike_raptor", "Spiked Raptor", 3, 3, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "", false, 0, 0, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }

        /// <summary>
        /// A card with no tribe list that pairs Strafe movement with Submerge. It is also a
        /// RandomDino hatch option.
        /// </summary>
        private void Addspinosaurus()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var sig = new List<Ability>();
            sig.Add(Ability.Strafe);
            sig.Add(Ability.Submerge);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/spinosaurus.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("spinosaurus", "Spinosaurus", 3, 2, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "The Spinosaurus. This beast is agile in water, and on land.", false, 2, 0, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }

        /// <summary>
        /// No meta categories and an empty sigil list. The frozentrex ice cube is this card's only
        /// source here, and the gold emission marks it as special.
        /// </summary>
        private void Addtrex()
        {
            var rulebook = new List<CardMetaCategory>();

            var apps = new List<CardAppearanceBehaviour.Appearance>();
            apps.Add(CardAppearanceBehaviour.Appearance.GoldEmission);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            var sig = new List<Ability>();

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/trex.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("trex", "T-Rex", 5, 9, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "hagalaz", false, 0, 0, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, apps, tex, null, null, null, null, null, null, null, null, null);

        }

        /// <summary>
        /// A Reptile with Sharp and SwapStats.
        /// </summary>
        private void Addtriceratops()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            var sig = new List<Ability>();
            sig.Add(Ability.Sharp);
            sig.Add(Ability.SwapStats);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/triceratops.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("triceratops", "Triceratops", 1, 5, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "The mighty Triceratops. Turns from defense to offense after 1 hit.", false, 0, 6, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }

        /// <summary>
        /// Carries the custom CallAllies sigil. That sigil's SpawnedCardId maps this card's name,
        /// parasaur, to parasaurNS, so the allies it summons are the sigil-less variant.
        /// </summary>
        private void Addpara()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var sig = new List<Ability>();
            sig.Add(CallAllies.ability);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/parasaur.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            // CallAllies.ability must already hold its registered id here. Awake guarantees this
            // by calling Allies before this method.
            NewCard.Add("parasaur", "Parasaurolophus", 2, 1, rulebook, CardComplexity.Advanced, CardTemple.Nature, "The Parasaurolophus. This beast calls its allies to help defend itself.", false, 2, 0, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }

        /// <summary>
        /// Same display name, stats, tribe and art as parasaur, but with a null sigil list and no
        /// meta categories. Allies spawned as this card therefore do not call allies of their own.
        /// RandomDino also uses this name as a hatch option.
        /// </summary>
        private void Addpara2()
        {
            var rulebook = new List<CardMetaCategory>();

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/parasaur.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("parasaurNS", "Parasaurolophus", 2, 1, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "The Parasaurolophus. This beast calls its allies to help defend itself.", false, 0, 0, 0, null, SpecialStatIcon.None, dino, null, null, null, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }
        
        /// <summary>
        /// A terrain card with Crumbling and MadeOfStone. Crumbling makes it yield one bone per
        /// turn end and lose health until it dies.
        /// </summary>
        private void Addfossil()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var apps = new List<CardAppearanceBehaviour.Appearance>();
            apps.Add(CardAppearanceBehaviour.Appearance.TerrainLayout);

            var sig = new List<Ability>();
            sig.Add(Crumbling.ability);
            sig.Add(Ability.MadeOfStone);

            var traits = new List<Trait>();
            traits.Add(Trait.Terrain);
            traits.Add(Trait.Structure);


            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/fossil.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("fossil", "Fossil", 0, 6, rulebook, CardComplexity.Simple, CardTemple.Nature, "A dinosaur fossil long forgotten. It's slowly falling apart.", false, 1, 0, 0, null, SpecialStatIcon.None, null, traits, null, sig, null, null, null, null, null, null, false, false, apps, tex, null, null, null, null, null, null, null, null, null);

        }
        
        /// <summary>
        /// A Part3Random Reptile with Reach and the custom Stretch sigil. Each time Stretch moves
        /// it, a neck card is left in the slot it moved out of.
        /// </summary>
        private void Addlongbronto()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.Part3Random);

            var apps = new List<CardAppearanceBehaviour.Appearance>();
            apps.Add(CardAppearanceBehaviour.Appearance.GoldEmission);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            var sig = new List<Ability>();
            sig.Add(Ability.Reach);
            sig.Add(Stretch.ability);


            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/long_bronto.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("longbronto", "Long Bronto", 1, 9, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "It's neck stretches... Too high..", false, 0, 5, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, apps, tex, null, null, null, null, null, null, null, null, null);

        }
        
        /// <summary>
        /// A Reptile whose only sigil is Crumbling. It gives a bone every turn end but loses one
        /// health each time, so it dies after as many turn ends as it has health, unless it is
        /// healed.
        /// </summary>
        private void Addskeleraptor()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            var sig = new List<Ability>();
            sig.Add(Crumbling.ability);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/undead_velociraptor.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("skeleraptor", "Undead Raptor", 3, 2, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "The Undead Velociraptor. It manages to stay alive, but only for a while.", false, 0, 4, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }
        
        /// <summary>
        /// A non-tribal flyer with Submerge whose displayed stat uses the CardsInHand icon. The
        /// matching CardsInHand special triggered ability is passed in the special-abilities
        /// position, and only this card uses that position.
        /// </summary>
        private void Addghostdino()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var spec = new List<SpecialTriggeredAbility>();
            spec.Add(SpecialTriggeredAbility.CardsInHand);

            var sig = new List<Ability>();
            sig.Add(Ability.Flying);
            sig.Add(Ability.Submerge);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/ghost dino.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("ghostdino", "Ghost Dinosaur", 0, 1, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "A ghost, stuck in the mortal realm, forever wadnering.", false, 0, 4, 0, null, SpecialStatIcon.CardsInHand, null, null, spec, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }
        
        private void Addmononykus()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Bird);

            var sig = new List<Ability>();
            sig.Add(Ability.WhackAMole);
            sig.Add(Ability.RandomConsumable);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/mononykus.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("mononykus", "Mononykus", 1, 2, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "What a weird looking creature..", false, 1, 0, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }
        
        /// <summary>
        /// Its internal name, moth, is checked by Experimental, RandomDino and Stretch, which each
        /// substitute a Mothman card when they run on it. It sets evolve, ice-cube and tail targets
        /// even though its own sigils list only Flying, so those targets apply only if the card
        /// gains the matching sigils.
        /// </summary>
        private void Addmoth()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Insect);

            var sig = new List<Ability>();
            sig.Add(Ability.Flying);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/dinomoth.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("moth", "Lepidoptera", 1, 1, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "A feeble moth. Maybe you can find a way to power it up?", false, 1, 0, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, new EvolveIdentifier("Mothman_Stage3", 1, null), new IceCubeIdentifier("Mothman_Stage3", null), new TailIdentifier("Mothman_Stage2", null, null));

        }
        
        /// <summary>
        /// Internal name tess, with SplitStrike and WhackAMole and no tribe list.
        /// </summary>
        private void Addtessie()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);

            var sig = new List<Ability>();
            sig.Add(Ability.SplitStrike);
            sig.Add(Ability.WhackAMole);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/tessie.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("tess", "Tessie", 3, 2, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "I thought I got rid of this one.. You can keep it.", false, 2, 0, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }
        
        /// <summary>
        /// A gold Part3Random card pairing SwapStats with RandomAbility, under the internal name
        /// amalgamdinosaur.
        /// </summary>
        private void Addamalgasaur()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.Part3Random);

            var apps = new List<CardAppearanceBehaviour.Appearance>();
            apps.Add(CardAppearanceBehaviour.Appearance.GoldEmission);

            var sig = new List<Ability>();
            sig.Add(Ability.SwapStats);
            sig.Add(Ability.RandomAbility);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/amalgasaur.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("amalgamdinosaur", "Amalgasaur", 3, 7, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "The Ever-Changing amalgasaur. It can never decide on its true stats.", false, 2, 0, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, apps, tex, null, null, null, null, null, null, null, null, null);

        }

        /// <summary>
        /// Registers the six neck cards that Stretch places behind a moving card. None has a meta
        /// category, so Stretch is their only source. The one rulebook list instance is passed to
        /// all six cards.
        /// </summary>
        private void Addnecks()
        {
            var rulebook = new List<CardMetaCategory>();

            var sig = new List<Ability>();
            sig.Add(Ability.Flying);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/brontoneck.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            // Four art files serve six cards. baseneck reuses the bronto neck texture, and
            // birdneck and furryneck are both given tex3.
            byte[] raw2 = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/insectneck.png"));
            Texture2D tex2 = new Texture2D(2, 2);
            tex2.LoadImage(raw2);

            byte[] raw3 = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/furryneck.png"));
            Texture2D tex3 = new Texture2D(2, 2);
            tex3.LoadImage(raw3);

            byte[] raw4 = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/scalyneck.png"));
            Texture2D tex4 = new Texture2D(2, 2);
            tex4.LoadImage(raw4);


            NewCard.Add("brontoneck", "Bronto Neck", 0, 3, rulebook, CardComplexity.Simple, CardTemple.Nature, "", false, 0, 0, 0, null, SpecialStatIcon.None, null, null, null, null, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);
            NewCard.Add("insectneck", "Insect Neck", 0, 1, rulebook, CardComplexity.Simple, CardTemple.Nature, "", false, 0, 0, 0, null, SpecialStatIcon.None, null, null, null, null, null, null, null, null, null, null, false, false, null, tex2, null, null, null, null, null, null, null, null, null);
            // Feathered Neck is the only neck given the sig list, which holds Flying.
            NewCard.Add("birdneck", "Feathered Neck", 1, 1, rulebook, CardComplexity.Simple, CardTemple.Nature, "", false, 0, 0, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, null, tex3, null, null, null, null, null, null, null, null, null);
            NewCard.Add("furryneck", "Furry Neck", 1, 2, rulebook, CardComplexity.Simple, CardTemple.Nature, "", false, 0, 0, 0, null, SpecialStatIcon.None, null, null, null, null, null, null, null, null, null, null, false, false, null, tex3, null, null, null, null, null, null, null, null, null);
            NewCard.Add("reptileneck", "Scaly Neck", 0, 2, rulebook, CardComplexity.Simple, CardTemple.Nature, "", false, 0, 0, 0, null, SpecialStatIcon.None, null, null, null, null, null, null, null, null, null, null, false, false, null, tex4, null, null, null, null, null, null, null, null, null);
            NewCard.Add("baseneck", "Neck", 0, 2, rulebook, CardComplexity.Simple, CardTemple.Nature, "", false, 0, 0, 0, null, SpecialStatIcon.None, null, null, null, null, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);
        }
        
        /// <summary>
        /// A gold Part3Random card with Experimental and Evolve. If it survives one turn, Evolve
        /// turns it into shattered_vial. If it dies while on the board without being sacrificed,
        /// Experimental replaces it with Indominus.
        /// </summary>
        private void Addvial()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.Part3Random);

            var apps = new List<CardAppearanceBehaviour.Appearance>();
            apps.Add(CardAppearanceBehaviour.Appearance.GoldEmission);

            var sig = new List<Ability>();
            sig.Add(Experimental.ability);
            sig.Add(Ability.Evolve);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/vial.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("vial", "Strange Vial", 0, 3, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "A demonic fluid in a vile. Under the right conditions it can evolve into a horryfying beast.", false, 2, 0, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, apps, tex, null, null, null, null, null, null, new EvolveIdentifier("shattered_vial", 1, null), null, null);

        }

        /// <summary>
        /// The vial's evolved form: a terrain structure with PreventAttack. It has no meta
        /// categories, so it appears only through that evolution.
        /// </summary>
        private void Addbrokenvial()
        {
            var rulebook = new List<CardMetaCategory>();

            var apps = new List<CardAppearanceBehaviour.Appearance>();
            apps.Add(CardAppearanceBehaviour.Appearance.TerrainLayout);

            var sig = new List<Ability>();
            sig.Add(Ability.PreventAttack);

            var traits = new List<Trait>();
            traits.Add(Trait.Terrain);
            traits.Add(Trait.Structure);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/broken_vial.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("shattered_vial", "Broken Vial", 0, 1, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "", false, 0, 0, 0, null, SpecialStatIcon.None, null, traits, null, sig, null, null, null, null, null, null, false, false, apps, tex, null, null, null, null, null, null, null, null, null);

        }

        /// <summary>
        /// Reached only through Experimental's vial branch. That branch looks the card up by the
        /// exact string Indominus, so this internal name's capital letter must stay.
        /// </summary>
        private void Addindominus()
        {
            var rulebook = new List<CardMetaCategory>();

            var apps = new List<CardAppearanceBehaviour.Appearance>();
            apps.Add(CardAppearanceBehaviour.Appearance.GoldEmission);

            var sig = new List<Ability>();
            // Its single sigil is majorDebuff, which pushes the attack of the card facing it down
            // to 1.
            sig.Add(majorDebuff.ability);


            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/indominus.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("Indominus", "Indominus", 9, 5, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "", false, 0, 0, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, apps, tex, null, null, null, null, null, null, null, null, null);

        }

        /// <summary>
        /// The card Experimental creates when the dying carrier is neither the vial nor the moth.
        /// </summary>
        private void Addancientgeck()
        {
            var rulebook = new List<CardMetaCategory>();

            var sig = new List<Ability>();
            sig.Add(Ability.Deathtouch);

            var dino = new List<Tribe>();
            dino.Add(Tribe.Reptile);

            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/ancient_geck.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("ancient_geck", "Ancient Geck", 2, 3, rulebook, CardComplexity.Intermediate, CardTemple.Nature, "", false, 0, 0, 0, null, SpecialStatIcon.None, dino, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }

        /// <summary>
        /// Offered at choice nodes and by the trader. Its only sigil is RandomDino, which at each
        /// of its owner's turn ends may replace it with a random dinosaur.
        /// </summary>
        private void Addstrangeegg()
        {
            var rulebook = new List<CardMetaCategory>();
            rulebook.Add(CardMetaCategory.ChoiceNode);
            rulebook.Add(CardMetaCategory.TraderOffering);


            var sig = new List<Ability>();
            sig.Add(RandomDino.ability);


            byte[] raw = File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/mystery_egg.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewCard.Add("strange_egg", "Mysterious Egg", 0, 1, rulebook, CardComplexity.Simple, CardTemple.Nature, "I don't actually know whats in it..", false, 2, 0, 0, null, SpecialStatIcon.None, null, null, null, sig, null, null, null, null, null, null, false, false, null, tex, null, null, null, null, null, null, null, null, null);

        }

        /// <summary>
        /// Registers the CallAllies sigil. The steps repeat in every sigil method below: fill an
        /// AbilityInfo with power level, rulebook text and Part 1 categories, load the icon, create
        /// a NewAbility bound to the behaviour type, and store the id the API assigns. The returned
        /// NewAbility is not kept by Awake.
        /// </summary>
        private APIPlugin.NewAbility Allies()
        {
            AbilityInfo abilityInfo = ScriptableObject.CreateInstance<AbilityInfo>();
            abilityInfo.powerLevel = 5;
            abilityInfo.rulebookName = "Call Allies";
            abilityInfo.rulebookDescription = "When a card bearing this sigil is played, it will summon allies adjacent of where the card is placed.";
            abilityInfo.metaCategories = new List<AbilityMetaCategory> { AbilityMetaCategory.Part1Rulebook, AbilityMetaCategory.Part1Modular };

            var raw = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/allies.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);
            // Binding the behaviour type here is what makes the game run CallAllies for any card
            // that lists this sigil.
            NewAbility newab = new APIPlugin.NewAbility(abilityInfo, typeof(CallAllies), tex, null);
            // The behaviour's Ability override returns this static field, so the field has to hold
            // the same id the card lists contain.
            CallAllies.ability = newab.ability;
            return newab;
        }

        /// <summary>
        /// Registers the Experimental sigil used by the vial. It must run before Addvial, which
        /// reads Experimental.ability.
        /// </summary>
        private APIPlugin.NewAbility TestVial()
        {
            AbilityInfo abilityInfo = ScriptableObject.CreateInstance<AbilityInfo>();
            abilityInfo.powerLevel = 5;
            abilityInfo.rulebookName = "Experimental Vial";
            abilityInfo.rulebookDescription = "When a card bearing this sigil dies, it will transform into a monster.";
            abilityInfo.metaCategories = new List<AbilityMetaCategory> { AbilityMetaCategory.Part1Rulebook, AbilityMetaCategory.Part1Modular };

            var raw = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/testvial.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);
            NewAbility newab = new APIPlugin.NewAbility(abilityInfo, typeof(Experimental), tex, null);
            Experimental.ability = newab.ability;
            return newab;
        }
        
        /// <summary>
        /// Registers majorDebuff under the rulebook name Roar of Terror, for the Indominus card.
        /// </summary>
        private APIPlugin.NewAbility HugeDebuff()
        {
            AbilityInfo abilityInfo = ScriptableObject.CreateInstance<AbilityInfo>();
            abilityInfo.powerLevel = 5;
            abilityInfo.rulebookName = "Roar of Terror";
            abilityInfo.rulebookDescription = "The creature opposing the bearer of this sigil will have its damage set to 1.";
            abilityInfo.metaCategories = new List<AbilityMetaCategory> { AbilityMetaCategory.Part1Rulebook, AbilityMetaCategory.Part1Modular };

            var raw = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/terrorroar.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);
            NewAbility newab = new APIPlugin.NewAbility(abilityInfo, typeof(majorDebuff), tex, null);
            majorDebuff.ability = newab.ability;
            return newab;
        }

        /// <summary>
        /// Registers CrashingDown for the asteroid. Addasteroid reads CrashingDown.ability, so this
        /// must come first.
        /// </summary>
        private APIPlugin.NewAbility AsteroidFix()
        {
            AbilityInfo abilityInfo = ScriptableObject.CreateInstance<AbilityInfo>();
            abilityInfo.powerLevel = 5;
            abilityInfo.rulebookName = "Crashing Down";
            abilityInfo.rulebookDescription = "When a card bearing this sigil attacks an enemy, it will instantly kill it. It will also crash down into the earth after 1 turn.";
            abilityInfo.metaCategories = new List<AbilityMetaCategory> { AbilityMetaCategory.Part1Rulebook, AbilityMetaCategory.Part1Modular };

            var raw = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/crashdown.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);
            NewAbility newab = new APIPlugin.NewAbility(abilityInfo, typeof(CrashingDown), tex, null);
            CrashingDown.ability = newab.ability;
            return newab;
        }

        /// <summary>
        /// Registers RandomDino with a lower power level of 2. Addstrangeegg reads the id stored
        /// here.
        /// </summary>
        private APIPlugin.NewAbility dinoegg()
        {
            AbilityInfo abilityInfo = ScriptableObject.CreateInstance<AbilityInfo>();
            abilityInfo.powerLevel = 2;
            abilityInfo.rulebookName = "Unknown Hatchling";
            abilityInfo.rulebookDescription = "At the end of the turn, a card bearing this sigil has a chance to hatch into a random Dinosaur.";
            abilityInfo.metaCategories = new List<AbilityMetaCategory> { AbilityMetaCategory.Part1Rulebook, AbilityMetaCategory.Part1Modular };

            var raw = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/unknown_evolution.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);
            NewAbility newab = new APIPlugin.NewAbility(abilityInfo, typeof(RandomDino), tex, null);
            RandomDino.ability = newab.ability;
            return newab;
        }

        /// <summary>
        /// Registers Crumbling, which both the fossil and the undead raptor list.
        /// </summary>
        private APIPlugin.NewAbility fossilAbility()
        {
            AbilityInfo abilityInfo = ScriptableObject.CreateInstance<AbilityInfo>();
            abilityInfo.powerLevel = 2;
            abilityInfo.rulebookName = "Crumbling";
            abilityInfo.rulebookDescription = "At the end of the turn, a card bearing this sigil will create 1 bone, but will lose 1 health.";
            abilityInfo.metaCategories = new List<AbilityMetaCategory> { AbilityMetaCategory.Part1Rulebook, AbilityMetaCategory.Part1Modular };

            var raw = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/crumbling.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);
            NewAbility newab = new APIPlugin.NewAbility(abilityInfo, typeof(Crumbling), tex, null);
            Crumbling.ability = newab.ability;
            return newab;
        }

        /// <summary>
        /// Registers Stretch, used by the long bronto card.
        /// </summary>
        private APIPlugin.NewAbility longBrontoAbility()
        {
            AbilityInfo abilityInfo = ScriptableObject.CreateInstance<AbilityInfo>();
            abilityInfo.powerLevel = 5;
            abilityInfo.rulebookName = "Stretching";
            abilityInfo.rulebookDescription = "At the end of the turn, a card bearing this sigil will move, and stretch it's neck.";
            abilityInfo.metaCategories = new List<AbilityMetaCategory> { AbilityMetaCategory.Part1Rulebook, AbilityMetaCategory.Part1Modular };

            var raw = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("DinoMod.dll", ""), "Artwork/stretching.png"));
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(raw);

            NewAbility newab = new APIPlugin.NewAbility(abilityInfo, typeof(Stretch), tex, null);
            Stretch.ability = newab.ability;
            return newab;
        }

        /// <summary>
        /// The CreateCardsAdjacent base class supplies the spawning into neighbouring slots. This
        /// subclass only chooses which card to spawn, supplies the message for when no room is
        /// left, and reports its registered id.
        /// </summary>
        public class CallAllies : CreateCardsAdjacent
        {
            /// <summary>
            /// Set once by Allies during Awake and shared by every instance of this behaviour.
            /// </summary>
            public static Ability ability;

            public override Ability Ability
            {
                get
                {
                    return ability;
                }
            }

            public override string SpawnedCardId
            {
                get
                {
                    // The carrier's internal name is taken as the text before the first space in
                    // Card.Info's string form. Splitting with a limit of 2 stops after that first
                    // space.
                    string title = Card.Info.ToString();
                    string[] res = title.Split(new char[] { ' ' }, 2);
                    title = res[0];

                    // parasaur spawns its sigil-less twin, so the spawned allies do not spawn more
                    // allies. Any other carrier spawns cards with its own internal name.
                    if (title == "parasaur")
                    {
                        return "parasaurNS";
                    }
                    else
                    {
                        return title;
                    }
                }
            }

            public override string CannotSpawnDialogue
            {
                get
                {
                    return "No room for the allies to come..";
                }
            }
        }

        /// <summary>
        /// When its carrier dies on the board, replaces it with a card chosen from the carrier's
        /// internal name.
        /// </summary>
        public class Experimental : AbilityBehaviour
        {
            public static Ability ability;

            public override Ability Ability
            {
                get
                {
                    return ability;
                }
            }

            public override bool RespondsToDie(bool wasSacrifice, PlayableCard killer)
            {
                // A sacrifice does not count, so spending the card as a blood cost leaves nothing
                // behind. The OnBoard check keeps deaths off the board from triggering it.
                return !wasSacrifice && base.Card.OnBoard;
            }

            public override IEnumerator OnDie(bool wasSacrifice, PlayableCard killer)
            {
                yield return base.PreSuccessfulTriggerSequence();

                yield return new WaitForSeconds(0.3f);
                // As in the other behaviours, the first space-separated word of the card's string
                // form is compared with internal names registered by this plugin.
                string title = Card.Info.ToString();
                string[] res = title.Split(new char[] { ' ' }, 2);
                title = res[0];
                string name = "";


                // Examples: a dying vial becomes Indominus, a dying moth becomes Mothman_Stage3,
                // and any other carrier becomes ancient_geck.
                if (title == "vial")
                {
                    name = "Indominus";
                }
                else if (title == "moth")
                {
                    name = "Mothman_Stage3";
                }
                else
                {
                    name = "ancient_geck";
                }

                // The new card goes into the slot the dying card occupied. The final true argument
                // is passed to CreateCardInSlot along with the 0.15 second transition.
                yield return BoardManager.Instance.CreateCardInSlot(CardLoader.GetCardByName(name), base.Card.Slot, 0.15f, true);

                yield return base.LearnAbility(0.5f);

                yield break;
            }
        }

        /// <summary>
        /// Keeps the card across from its carrier at an attack of 1. The stat change is made while
        /// the game asks RespondsToOtherCardResolve, so it is reapplied each time another card
        /// resolves.
        /// </summary>
        public class majorDebuff : AbilityBehaviour
        {
            public static Ability ability;

            /// <summary>
            /// Holds the most recent debuff marker mod added to this card. Its adjustments are
            /// zero, so it changes no stats.
            /// </summary>
            CardModificationInfo mod;
            public override Ability Ability
            {
                get
                {
                    
                     return ability;
                }
            }

            public override bool RespondsToOtherCardResolve(PlayableCard otherCard)

            {
                // Acts only when a card faces this one and that card's attack is above 0. An
                // opposing card already at 0 attack is left alone.
                if (base.Card.slot.opposingSlot.Card != null && base.Card.slot.opposingSlot.Card.Attack > 0)
                {
                    // The adjustment brings the opposing card's current Attack, less the "zeroout"
                    // mod that it replaces, to 1. For example, an attack of 4 gives an adjustment of -3.
                    CardModificationInfo zeroout = Card.Slot.opposingSlot.Card.TemporaryMods.Find((CardModificationInfo x) => x.singletonId == "zeroout");
                    // Example of reapplying: a card with base attack 4 already carries a zeroout
                    // mod of -3, so its Attack reads 1, attack becomes 1 - (-3) = 4, and the new
                    // mod is again -3.
                    int attack = Card.Slot.opposingSlot.Card.Attack - (zeroout == null ? 0 : zeroout.attackAdjustment);
                    CardModificationInfo cardModificationInfo = new CardModificationInfo();
                    // Marking the mod nonCopyable keeps it out of the mod copies that
                    // CrashingDown's evolution carries over, since that copy skips nonCopyable
                    // mods.
                    cardModificationInfo.nonCopyable = true;
                    cardModificationInfo.singletonId = "zeroout";
                    cardModificationInfo.attackAdjustment = 1 - attack;
                    cardModificationInfo.healthAdjustment = 0;
                    base.Card.slot.opposingSlot.Card.AddTemporaryMod(cardModificationInfo);
                    // A zero-stat marker with singleton id debuff is added to this card too, and
                    // the field keeps a reference to it.
                    mod = new CardModificationInfo();
                    mod.nonCopyable = true;
                    mod.singletonId = "debuff";
                    mod.attackAdjustment = 0;
                    mod.healthAdjustment = 0;
                    base.Card.AddTemporaryMod(mod);

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Kills any living card its carrier damages. On the carrier's own upkeep it either kills
        /// the carrier or, for the asteroid, runs an evolve countdown into the card named by the
        /// evolve parameters.
        /// </summary>
        public class CrashingDown : AbilityBehaviour
        {
            public static Ability ability;

            /// <summary>
            /// Counts this behaviour instance's handled upkeeps for the asteroid countdown. It
            /// starts at 0 and is never reset.
            /// </summary>
            private int numTurnsInPlay;

            public override Ability Ability
            {
                get
                {
                    return ability;
                }
            }

            public override bool RespondsToDealDamage(int amount, PlayableCard target)
            {

                // Responds only to real damage (amount above 0) dealt to a card that exists and is
                // still alive.
                return amount > 0 && target != null && !target.Dead;
            }

            public override IEnumerator OnDealDamage(int amount, PlayableCard target)
            {
                yield return base.PreSuccessfulTriggerSequence();
                yield return new WaitForSeconds(0.15f);

                target.Anim.LightNegationEffect();
                yield return new WaitForSeconds(0.15f);
                // The target dies with this card passed as its killer. The light negation flash
                // and the 0.15 second waits only pace the animation.
                yield return target.Die(false, base.Card, true);

                yield return base.LearnAbility(0f);
                yield break;
            }

            /// <summary>
            /// The constant true makes the evolution copy the carrier's copyable info mods in
            /// OnUpkeep.
            /// </summary>
            protected virtual bool EvolveInheritsInfoMods
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Seconds to wait after transforming, before the learn-ability step.
            /// </summary>
            protected virtual float PostTransformWait
            {
                get
                {
                    return 0.5f;
                }
            }

            public override bool RespondsToUpkeep(bool playerUpkeep)
            {
                // True on the upkeep of the side that owns the card. A player card has
                // OpponentCard false, so it matches a player upkeep; an opponent card matches the
                // opponent's.
                return base.Card.OpponentCard != playerUpkeep;
            }

            public override IEnumerator OnUpkeep(bool playerUpkeep)
            {
                // The carrier's internal name decides which branch runs.
                string title = Card.Info.ToString();
                string[] res = title.Split(new char[] { ' ' }, 2);
                title = res[0];
                // Any carrier other than the asteroid dies at its first own upkeep. The view
                // switch and short waits happen only outside Part 2.
                if (title != "asteroid")
                {
                    if (base.Card != null && !base.Card.Dead)
                    {
                        if (!SaveManager.SaveFile.IsPart2)
                        {
                            Singleton<ViewManager>.Instance.SwitchToView(View.BoardCentered, false, false);
                            yield return new WaitForSeconds(0.1f);
                        }
                        yield return base.Card.Die(false, null, true);
                        yield return base.LearnAbility(0.25f);
                        if (!SaveManager.SaveFile.IsPart2)
                        {
                            yield return new WaitForSeconds(0.1f);
                        }
                    }
                    yield break;
                }

                // Example: the asteroid's identifier gives turnsToEvolve 1. The first upkeep
                // raises numTurnsInPlay to 1, turnsLeft is Max(1, 0) = 1, and because 1 >= 1 it
                // transforms on that same upkeep. Without evolve parameters the count also
                // defaults to 1.
                int turnsToEvolve = (Card.Info.evolveParams != null) ? Card.Info.evolveParams.turnsToEvolve : 1;
                numTurnsInPlay++;
                int turnsLeft = Mathf.Max(1, turnsToEvolve - numTurnsInPlay);
                // The Evolve icon is overridden with the stock countdown art for turnsLeft. The
                // Max in the line above keeps that number at 1 or more, so no zero or negative art
                // name is requested.
                base.Card.RenderInfo.OverrideAbilityIcon(Ability.Evolve, ResourceBank.Get<Texture>("Art/Cards/AbilityIcons/ability_evolve_" + turnsLeft));
                base.Card.RenderCard();

                if (numTurnsInPlay >= turnsToEvolve)
                {
                    CardInfo evolution = GetTransformCardInfo();
                    if (EvolveInheritsInfoMods)
                    {
                        // Only mods not marked nonCopyable carry over. Each one is cloned, and any
                        // Evolve sigil is stripped from the clone so the evolved card does not
                        // start evolving again.
                        foreach (CardModificationInfo cardModificationInfo in base.Card.Info.Mods.FindAll((CardModificationInfo x) => !x.nonCopyable))
                        {
                            CardModificationInfo copy = (CardModificationInfo)cardModificationInfo.Clone();
                            if (copy.HasAbility(Ability.Evolve))
                            {
                                copy.abilities.Remove(Ability.Evolve);
                            }
                            evolution.Mods.Add(copy);
                        }
                    }
                    yield return base.PreSuccessfulTriggerSequence();
                    // RemoveTemporaryModsWithEvolve is handed to TransformIntoCard as a callback,
                    // which clears the carrier's temporary mods that grant Evolve.
                    yield return base.Card.TransformIntoCard(evolution, RemoveTemporaryModsWithEvolve);
                    yield return new WaitForSeconds(PostTransformWait);
                    yield return base.LearnAbility(0.5f);
                }
                yield break;
            }

            /// <summary>
            /// Without evolve parameters, the game's default evolution for this card is used.
            /// Otherwise the evolution is cloned, so the mods added above go onto the copy and not
            /// onto the registered card definition.
            /// </summary>
            protected virtual CardInfo GetTransformCardInfo()
            {
                if (Card.Info.evolveParams == null)
                {
                    return EvolveParams.GetDefaultEvolution(Card.Info);
                }
                return (Card.Info.evolveParams.evolution.Clone() as CardInfo);
            }

            private void RemoveTemporaryModsWithEvolve()
            {
                // The lookup is repeated after every removal rather than looping over the list, so
                // the list is never changed while being enumerated. The loop ends once no
                // temporary mod grants Evolve.
                for (CardModificationInfo temporaryEvolveMod = this.GetTemporaryEvolveMod(); temporaryEvolveMod != null; temporaryEvolveMod = this.GetTemporaryEvolveMod())
                {
                    base.Card.RemoveTemporaryMod(temporaryEvolveMod, true);
                }
            }

            private CardModificationInfo GetTemporaryEvolveMod()
            {
                // Returns the first temporary mod whose ability list contains Evolve, or null when
                // there is none.
                return base.Card.TemporaryMods.Find((CardModificationInfo x) => x.abilities.Contains(Ability.Evolve));
            }
        }

        /// <summary>
        /// At each of its owner's turn ends, rolls to replace its carrier with a random dinosaur,
        /// or with a Mothman card when the carrier is the moth.
        /// </summary>
        public class RandomDino : AbilityBehaviour
        {
            public static Ability ability;

            public override Ability Ability
            {
                get
                {
                    return ability;
                }
            }

            public override bool RespondsToTurnEnd(bool playerTurnEnd)
            {
                // Runs only at the end of the owning side's turn, by the same comparison
                // CrashingDown uses for upkeep.
                return base.Card.OpponentCard != playerTurnEnd;
            }

            public override IEnumerator OnTurnEnd(bool playerTurnEnd)
            {
                // Six card names and five nothing entries give each roll a 6 in 11 chance to
                // hatch, and each dinosaur a 1 in 11 chance.
                var options = new List<string> {"brontosaurus", "spike_raptor", "velociraptor", "spinosaurus", "pterodactyl", "parasaurNS", "nothing", "nothing", "nothing", "nothing", "nothing" };

                // UnityEngine.Random.Range with integers excludes the upper bound, so the index
                // runs from 0 to Count - 1.
                string name = options[UnityEngine.Random.Range(0, options.Count)];

                string title = Card.Info.ToString();
                string[] res = title.Split(new char[] { ' ' }, 2);
                title = res[0];
                // The moth ignores the first roll and rolls again on its own list: 1 in 6 to
                // become Mothman_Stage3, 5 in 6 for nothing.
                if (title == "moth")
                {
                    var opts = new List<string> { "Mothman_Stage3", "nothing", "nothing", "nothing", "nothing", "nothing" };

                    name = opts[UnityEngine.Random.Range(0, opts.Count)];
                }

                // On nothing the coroutine ends with no effect, and the carrier rolls again at the
                // next turn end.
                if (  name != "nothing")
                {
 
                        if (base.Card != null && !base.Card.Dead)
                        {
                            if (!SaveManager.SaveFile.IsPart2)
                            {
                                Singleton<ViewManager>.Instance.SwitchToView(View.BoardCentered, false, false);
                                yield return new WaitForSeconds(0.1f);
                            }
                            // The carrier dies first, and the chosen card is then created in the
                            // slot the carrier held.
                            yield return base.Card.Die(false, null, true);
                            yield return base.LearnAbility(0.25f);
                            if (!SaveManager.SaveFile.IsPart2)
                            {
                                yield return new WaitForSeconds(0.1f);
                            }

                            yield return base.PreSuccessfulTriggerSequence();

                            yield return new WaitForSeconds(0.3f);

                            // The chosen name is looked up with CardLoader.GetCardByName, so every
                            // entry in the option lists must be a registered card name.
                            yield return BoardManager.Instance.CreateCardInSlot(CardLoader.GetCardByName(name), base.Card.Slot, 0.15f, true);

                            yield return base.LearnAbility(0.5f);
                        }

                    yield break;
                }
            }
        }

        /// <summary>
        /// At each of its owner's turn ends, gives one bone and then lowers the carrier's health by
        /// one more than before, killing it when health reaches 0.
        /// </summary>
        public class Crumbling : AbilityBehaviour
        {
            public static Ability ability;

            /// <summary>
            /// Holds the last zero-stat marker mod, with singleton id statswap, added beside the
            /// health mod.
            /// </summary>
            CardModificationInfo mod;

            public override Ability Ability
            {
                get
                {
                    return ability;
                }
            }

            public override bool RespondsToTurnEnd(bool playerTurnEnd)
            {
                return base.Card.OpponentCard != playerTurnEnd;
            }

            public override IEnumerator OnTurnEnd(bool playerTurnEnd)

            {
                Singleton<ViewManager>.Instance.SwitchToView(View.BoardCentered, false, true);
                yield return new WaitForSeconds(0.1f);

                base.Card.Anim.LightNegationEffect();
                yield return base.PreSuccessfulTriggerSequence();

                // Adds exactly one bone, shown coming from the carrier's slot, before any health
                // is lost.
                yield return Singleton<ResourcesManager>.Instance.AddBones(1, base.Card.Slot);

                yield return new WaitForSeconds(0.1f);

                yield return base.LearnAbility(0.1f);
                Singleton<ViewManager>.Instance.Controller.LockState = ViewLockState.Unlocked;
                // Nothing happens to health when the card is already at 0.
                if (base.Card.Health > 0)
                {

                    // The new adjustment replaces the last one: the health crumbled so far plus
                    // one. Damage taken is left out, as it is already off the card's health.
                    int negative = base.Card.Info.Health - base.Card.Health - base.Card.Status.damageTaken;

                    // Example: Fossil has base health 6. On the first turn end the crumbled amount
                    // is 6 - 6 - 0 = 0, so the mod is -1 and health reads 5. On the next it is 6 -
                    // 5 - 0 = 1, the mod becomes -2, and health reads 4.
                    negative++;

                    CardModificationInfo cardModificationInfo = new CardModificationInfo();
                    cardModificationInfo.nonCopyable = true;
                    // This mod uses the same singleton id, zeroout, as majorDebuff's attack mod.
                    cardModificationInfo.singletonId = "zeroout";
                    cardModificationInfo.attackAdjustment = 0;
                    cardModificationInfo.healthAdjustment = -negative;
                    base.Card.AddTemporaryMod(cardModificationInfo);
                    mod = new CardModificationInfo();
                    mod.nonCopyable = true;
                    mod.singletonId = "statswap";
                    mod.attackAdjustment = 0;
                    mod.healthAdjustment = 0;
                    base.Card.AddTemporaryMod(mod);

                    // Once the new mod brings health below 1, the carrier dies after a
                    // board-centred view and a short wait.
                    if (base.Card.Health < 1)
                    {
                        Singleton<ViewManager>.Instance.SwitchToView(View.BoardCentered, false, false);
                        yield return new WaitForSeconds(0.1f);
                        yield return base.Card.Die(false, null, true);
                        yield return base.LearnAbility(0.25f);
                        yield return new WaitForSeconds(0.1f);
                    }
                }
             
            }
        }

        /// <summary>
        /// Moves like the stock Strafe sigil, which it inherits. After each successful move the
        /// base class calls PostSuccessfulMoveSequence with the slot the card just left, and this
        /// override fills that slot with a neck card.
        /// </summary>
        public class Stretch : Strafe
        {
            /// <summary>
            /// Set once by longBrontoAbility during Awake.
            /// </summary>
            public static Ability ability;

            public override Ability Ability
            {
                get
                {
                    return ability;
                }
            }
            public override IEnumerator PostSuccessfulMoveSequence(CardSlot cardSlot)
            {
                // A neck is placed only if the vacated slot is still empty.
                if (cardSlot.Card == null)
                {
                    // Neck choice follows the carrier's internal name first, then its first tribe.
                    string title = Card.Info.ToString();
                    string[] res = title.Split(new char[] { ' ' }, 2);
                    title = res[0];
                    string name = "";
                    // Both bronto cards leave the bronto neck.
                    if (title == "longbronto" || title == "brontosaurus")
                    {
                        name = "brontoneck";
                    }

                    else if (title == "Amalgam")
                    {
                        // Range excludes the upper bound, so each of the four necks has a 1 in 4
                        // chance.
                        var options = new List<string> { "brontoneck", "birdneck", "furryneck", "insectneck" };

                        name = options[UnityEngine.Random.Range(0, options.Count)];
                    }
                    else if (title == "moth")
                    {
                        // The moth leaves Mothman_Stage2 in place of a neck, and the carrier
                        // itself then dies below.
                        name = "Mothman_Stage2";
                    }

                    else if (Card.Info.tribes.Count > 0)
                    {
                        // Only the first tribe counts. Its enum name is matched as text: Reptile
                        // gives the scaly neck; Squirrel, Canine and Hooved give the furry neck;
                        // Bird the feathered neck; and Insect the insect neck. Any other tribe
                        // matches no case and keeps the name set earlier.
                        string t = Card.Info.tribes[0].ToString();

                        switch (t)
                        {
                            case "Reptile":
                                name = "reptileneck";
                                break;

                            case "Squirrel":
                            case "Canine":
                            case "Hooved":
                                name = "furryneck";
                                break;

                            case "Bird":
                                name = "birdneck";
                                break;

                            case "Insect":
                                name = "insectneck";
                                break;
                        }
                    }

                    else
                    {
                        // A card with no tribes leaves the plain neck.
                        name = "baseneck";
                    }

                    // The neck goes into the vacated slot with a 0.1 second transition.
                    yield return BoardManager.Instance.CreateCardInSlot(CardLoader.GetCardByName(name), cardSlot, 0.1f, true);

                    // After leaving Mothman_Stage2 behind, a moth carrier dies. The extra view
                    // change and waits happen only outside Part 2.
                    if (title == "moth")
                    {
                        
                            if (base.Card != null && !base.Card.Dead)
                            {
                                if (!SaveManager.SaveFile.IsPart2)
                                {
                                    Singleton<ViewManager>.Instance.SwitchToView(View.BoardCentered, false, false);
                                    yield return new WaitForSeconds(0.1f);
                                }
                                yield return base.Card.Die(false, null, true);
                                yield return base.LearnAbility(0.25f);
                                if (!SaveManager.SaveFile.IsPart2)
                                {
                                    yield return new WaitForSeconds(0.1f);
                                }
                            }
                        
                    }
                }
            }
        }
    }
}
