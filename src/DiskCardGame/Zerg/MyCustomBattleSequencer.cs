/*
 * Battle sequencer for the custom boss. It reports the boss type and the story event on defeat,
 * and builds each battle's encounter from the blueprint stored by MyBossOpponentEncounter. Its ID
 * string is passed to OpponentManager.Add in MyBossOpponent.Initialize.
 */
using DiskCardGame;
using InscryptionAPI.Encounters;
using UnityEngine;
using ZergMod;
using ZergMod.Scripts.Encounters;

namespace DiskCardGame.Zerg
{
    public class MyCustomBattleSequencer : Part1BossBattleSequencer
    {
        public static readonly string ID = "Zerg.MyCustomBattleSequencer";

		public override Opponent.Type BossType
		{
			get
			{
				return MyBossOpponent.ID;
			}
		}

		public override StoryEvent DefeatedStoryEvent
		{
			get
			{
				return StoryEvent.TutorialRunCompleted;
			}
		}

		public override EncounterData BuildCustomEncounter(CardBattleNodeData nodeData)
		{
			EncounterData result = base.BuildCustomEncounter(nodeData);
			result.Blueprint = MyBossOpponentEncounter.Instance;
			// The turn plan uses node difficulty plus the run's modifier. For example, difficulty
			// 12 with modifier 2 builds the plan at 14.
			result.opponentTurnPlan = EncounterBuilder.BuildOpponentTurnPlan(result.Blueprint, nodeData.difficulty + RunState.Run.DifficultyModifier, true);
			// This check uses node difficulty alone, without the run modifier. At 15 or above,
			// BaitBucket cards start in opponent slots 0 and 3.
			if (nodeData.difficulty >= 15)
			{
				EncounterData.StartCondition startCondition = new EncounterData.StartCondition();
				startCondition.cardsInOpponentSlots[0] = CardLoader.GetCardByName("BaitBucket");
				startCondition.cardsInOpponentSlots[3] = CardLoader.GetCardByName("BaitBucket");
				result.startConditions.Add(startCondition);
			}
			Plugin.Log.LogInfo("["+nameof(MyCustomBattleSequencer) +"] " + result.Blueprint);
			Plugin.Log.LogInfo("["+nameof(MyCustomBattleSequencer) +"] " + result.Blueprint.name);
			return result;
		}
	}
}
