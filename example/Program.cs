// Stands in for the host: does what BepInEx and the game would do with the plug-in, and no more.
using System;
using System.Collections.Generic;
using System.Linq;
using DiskCardGame;
using InscryptionAPI.Encounters;
using InscryptionAPI.Regions;
using ZergMod;

// Awake has to run first: it fills OpponentManager and RegionManager, which the lookups below
// read.
new Plugin().Awake();
// Per the tests, every region's only boss is the mod's boss, so the first region's first boss is
// that boss.
FullOpponent boss = OpponentManager.AllOpponents.Find(full => full.Id == RegionManager.AllRegionsCopy[0].bosses[0]);
// The sequencer type is found by name, DiskCardGame plus SpecialSequencerId, in the plug-in's
// assembly; an unmatched name gives null, and CreateInstance then throws.
var sequencer = (Part1BossBattleSequencer)Activator.CreateInstance(typeof(Plugin).Assembly.GetType("DiskCardGame." + boss.SpecialSequencerId));
// args[0] is the node difficulty; int.Parse throws if it is missing or not a number.
EncounterData encounter = sequencer.BuildCustomEncounter(new CardBattleNodeData { difficulty = int.Parse(args[0]) });
foreach (EncounterData.StartCondition condition in encounter.startConditions)
{
	Console.WriteLine("Start condition: " + Names(condition.cardsInOpponentSlots));
}
for (int turn = 0; turn < encounter.opponentTurnPlan.Count; turn++)
{
	Console.WriteLine("Turn " + (turn + 1) + ": " + Names(encounter.opponentTurnPlan[turn]));
}

var opponent = (Part1BossOpponent)Activator.CreateInstance(OpponentManager.AllOpponents.Find(full => full.Id == encounter.opponentType).Opponent);
opponent.StartCoroutine(opponent.IntroSequence(encounter));
// Each further argument is a player slot index, 0 to 3, given a Squirrel before the second phase,
// which per the tests places cards only opposite player cards.
foreach (string slot in args.Skip(1))
{
	BoardManager.Instance.PlayerSlotsCopy[int.Parse(slot)].Card = new PlayableCard { Info = CardLoader.GetCardByName("Squirrel") };
}
opponent.StartCoroutine(opponent.StartNewPhaseSequence());
Console.WriteLine("Opponent slots: " + Names(BoardManager.Instance.OpponentSlotsCopy.Select(slot => slot.Card?.Info)));
Console.WriteLine("Blueprint: " + opponent.Blueprint.name);
Console.WriteLine("Player loses: " + opponent.DefeatedPlayerDialogue);

static string Names(IEnumerable<CardInfo> cards) => string.Join(", ", cards.Select(card => card?.name ?? "-"));
