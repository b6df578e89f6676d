/*
 * xUnit checks of the boss mod, run after the static constructor calls the plug-in's Awake once,
 * so the boss is registered before any test. They cover registration in OpponentManager and
 * RegionManager, the turn plan and bait built by the battle sequencer at given difficulties, the
 * intro's dialogue and camera, and the second phase's board. The tests share the stub singletons
 * and RunState, which is why the battle test puts DifficultyModifier back to 0.
 */
using System;
using System.IO;
using System.Linq;
using DiskCardGame;
using DiskCardGame.Zerg;
using InscryptionAPI.Encounters;
using InscryptionAPI.Regions;
using Xunit;
using ZergMod.Scripts.Encounters;

namespace ZergMod.Tests
{
	public class BossTests
	{
		static BossTests()
		{
			new Plugin().Awake();
		}

		[Fact]
		public void LoadRegistersTheBossAsTheOnlyBossOfEveryRegion()
		{
			FullOpponent boss = OpponentManager.AllOpponents.Single(o => o.Id == MyBossOpponent.ID);
			Assert.Equal(typeof(MyCustomBattleSequencer), typeof(Plugin).Assembly.GetType("DiskCardGame." + boss.SpecialSequencerId));
			// Five frames are expected, each 64 pixels wide as the stub's LoadImage reads from the
			// PNG header.
			Assert.Equal(5, boss.NodeAnimation.Count);
			Assert.All(boss.NodeAnimation, texture => Assert.Equal(64, texture.width));
			Assert.All(RegionManager.AllRegionsCopy, region => Assert.Equal(new[] { MyBossOpponent.ID }, region.bosses));
		}

		[Fact]
		public void BattleBuildsTheTurnPlanAtDifficultyAndBaitFromNodeDifficulty()
		{
			var sequencer = new MyCustomBattleSequencer();
			// The modifier is reset right after this build, so later builds and tests see 0.
			RunState.Run.DifficultyModifier = 1;
			var encounter = sequencer.BuildCustomEncounter(new CardBattleNodeData { difficulty = 14 });
			RunState.Run.DifficultyModifier = 0;
			Assert.Equal(new[] { 1, 0, 1, 0, 1, 0, 1 }, encounter.opponentTurnPlan.Select(turn => turn.Count));
			// Node difficulty 14 gives no bait even with the modifier at 1, while 15 below gives
			// one, so bait follows the node's difficulty alone.
			Assert.Empty(encounter.startConditions);
			Assert.Equal(MyBossOpponent.ID, encounter.opponentType);
			// At difficulty 9 the third turn is empty, while at 14 with the modifier it holds one
			// card.
			Assert.Empty(sequencer.BuildCustomEncounter(new CardBattleNodeData { difficulty = 9 }).opponentTurnPlan[2]);
			var bait = sequencer.BuildCustomEncounter(new CardBattleNodeData { difficulty = 15 }).startConditions.Single();
			// Bait sits in the two outer slots, 0 and 3.
			Assert.Equal(new[] { "BaitBucket", null, null, "BaitBucket" }, bait.cardsInOpponentSlots.Select(card => card?.name));
		}

		[Fact]
		public void IntroPlaysTheDialogueAndLeavesTheCameraUnlocked()
		{
			var output = new StringWriter();
			Console.SetOut(output);
			var boss = new MyBossOpponent();
			boss.StartCoroutine(boss.IntroSequence(new EncounterData()));
			Assert.Contains("Dialogue event: AnglerIntro", output.ToString());
			// LockState starts as Locked, the enum's first value, so Unlocked shows that the intro
			// set it.
			Assert.Equal(ViewLockState.Unlocked, ViewManager.Instance.Controller.LockState);
		}

		[Fact]
		public void SecondPhasePlacesCrawlerForestOnlyOppositePlayerCards()
		{
			var boss = new MyBossOpponent();
			boss.StartCoroutine(boss.StartNewPhaseSequence());
			Assert.All(BoardManager.Instance.OpponentSlotsCopy, slot => Assert.Null(slot.Card));
			BoardManager.Instance.PlayerSlotsCopy[2].Card = new PlayableCard();
			// A turn plan is built here so the check below can show that the phase leaves TurnPlan
			// empty.
			boss.TurnPlan = EncounterBuilder.BuildOpponentTurnPlan(MyBossOpponentEncounter.Instance, 1, true);
			boss.StartCoroutine(boss.StartNewPhaseSequence());
			// Only slot 2, the one facing the player's card, is filled.
			Assert.Equal(new[] { null, null, "Zerg_JSON_CrawlerForest", null }, BoardManager.Instance.OpponentSlotsCopy.Select(slot => slot.Card?.Info.name));
			Assert.Empty(boss.TurnPlan);
			// The stub's ReplaceBlueprint stores the id as the blueprint's name.
			Assert.Equal("AnglerBossP2", boss.Blueprint.name);
		}
	}
}
