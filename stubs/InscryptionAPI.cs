// Small working replacement for the InscryptionAPI modding library, keeping in memory what it is given.
using System;
using System.Collections.Generic;
using System.Linq;
using DiskCardGame;
using UnityEngine;

namespace InscryptionAPI.Encounters
{
	public static class EncounterManager
	{
		/// <summary>
		/// addToPool is ignored and nothing is registered; the API adds the blueprint to its
		/// encounter list.
		/// </summary>
		public static EncounterBlueprintData New(string name, bool addToPool) => new EncounterBlueprintData { name = name };
	}

	public static class EncounterExtensions
	{
		public static void SetDifficulty(this EncounterBlueprintData blueprint, int min, int max)
		{
			blueprint.minDifficulty = min;
			blueprint.maxDifficulty = max;
		}

		public static void AddDominantTribes(this EncounterBlueprintData blueprint, params Tribe[] tribes) => blueprint.dominantTribes.AddRange(tribes);

		public static void AddRandomReplacementCards(this EncounterBlueprintData blueprint, params string[] cards) => blueprint.randomReplacementCards.AddRange(cards.Select(CardLoader.GetCardByName));

		public static void AddTurnMods(this EncounterBlueprintData blueprint, params EncounterBlueprintData.TurnModBlueprint[] turnMods) => blueprint.turnMods.AddRange(turnMods);

		public static void AddTurn(this EncounterBlueprintData blueprint, params EncounterBlueprintData.CardBlueprint[] cards) => blueprint.turns.Add(cards.ToList());
	}

	public class FullOpponent
	{
		public Opponent.Type Id;
		public Type Opponent;
		public string SpecialSequencerId;
		public List<Texture2D> NodeAnimation;
	}

	public static class OpponentManager
	{
		public static readonly List<FullOpponent> AllOpponents = new List<FullOpponent>();

		// New ids start past the game's own opponent types.
		public static FullOpponent Add(string guid, string opponentName, string sequencerID, Type opponent, List<Texture2D> nodeAnimation)
		{
			// guid and opponentName are ignored here; the API derives a lasting id from them.
			FullOpponent full = new FullOpponent { Id = (Opponent.Type)(100 + AllOpponents.Count), Opponent = opponent, SpecialSequencerId = sequencerID, NodeAnimation = nodeAnimation };
			AllOpponents.Add(full);
			return full;
		}
	}
}

namespace InscryptionAPI.Regions
{
	public static class RegionManager
	{
		// The game's three regions, each with one of its bosses.
		private static readonly List<RegionData> Regions = new[] { Opponent.Type.ProspectorBoss, Opponent.Type.AnglerBoss, Opponent.Type.TrapperTraderBoss }
			.Select(boss => new RegionData { bosses = { boss } }).ToList();

		public static List<RegionData> AllRegionsCopy => new List<RegionData>(Regions);
	}
}
