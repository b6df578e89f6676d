// Plain stand-in for the card game: only the members that are called; what it would show or play is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DiskCardGame
{
	public class Singleton<T> : MonoBehaviour where T : new()
	{
		public static T Instance { get; } = new T();
	}

	public enum Tribe { Insect }
	public enum StoryEvent { TutorialRunCompleted }
	public enum View { Default }
	public enum ViewLockState { Locked, Unlocked }
	public enum Emotion { Neutral }

	public class CardInfo : ScriptableObject
	{
	}

	public static class CardLoader
	{
		/// <summary>
		/// Returns a fresh card that holds only the name, so any name works; the game's CardLoader
		/// instead looks the name up among its loaded cards.
		/// </summary>
		public static CardInfo GetCardByName(string name) => new CardInfo { name = name };
	}

	public class PlayableCard
	{
		public CardInfo Info;
	}

	public class CardSlot
	{
		public PlayableCard Card;
		public CardSlot opposingSlot;
	}

	public class BoardManager : Singleton<BoardManager>
	{
		private readonly List<CardSlot> playerSlots = Enumerable.Range(0, 4).Select(i => new CardSlot()).ToList();
		private readonly List<CardSlot> opponentSlots;

		public BoardManager() => opponentSlots = playerSlots.Select(player => player.opposingSlot = new CardSlot { opposingSlot = player }).ToList();

		public List<CardSlot> PlayerSlotsCopy => new List<CardSlot>(playerSlots);

		public List<CardSlot> OpponentSlotsCopy => new List<CardSlot>(opponentSlots);

		/// <summary>
		/// Places the card at once and ignores transitionLength and resolveTriggers; the game
		/// spawns a card object, animates it in over the transition and, when asked, resolves its
		/// triggers.
		/// </summary>
		public IEnumerator CreateCardInSlot(CardInfo info, CardSlot slot, float transitionLength, bool resolveTriggers)
		{
			slot.Card = new PlayableCard { Info = info };
			yield break;
		}
	}

	public class EncounterBlueprintData : ScriptableObject
	{
		public class CardBlueprint
		{
			public CardInfo card;
			public int minDifficulty;
			public int maxDifficulty = int.MaxValue;
		}

		public class TurnModBlueprint
		{
			public int turn;
			public int applyAtDifficulty;
		}

		public int minDifficulty;
		public int maxDifficulty;
		public List<Tribe> dominantTribes = new List<Tribe>();
		public List<CardInfo> randomReplacementCards = new List<CardInfo>();
		public List<TurnModBlueprint> turnMods = new List<TurnModBlueprint>();
		public List<List<CardBlueprint>> turns = new List<List<CardBlueprint>>();
	}

	public static class EncounterBuilder
	{
		/// <summary>
		/// Only filters each turn's cards by difficulty; removeLockedCards, turnMods and
		/// randomReplacementCards are not used, whereas the game's builder applies them.
		/// </summary>
		public static List<List<CardInfo>> BuildOpponentTurnPlan(EncounterBlueprintData blueprint, int difficulty, bool removeLockedCards)
		{
			return blueprint.turns.Select(turn => turn
				.Where(card => card.minDifficulty <= difficulty && difficulty <= card.maxDifficulty)
				.Select(card => card.card).ToList()).ToList();
		}
	}

	public class EncounterData
	{
		public class StartCondition
		{
			public CardInfo[] cardsInOpponentSlots = new CardInfo[4];
		}

		public Opponent.Type opponentType;
		public EncounterBlueprintData Blueprint;
		public List<List<CardInfo>> opponentTurnPlan;
		public List<StartCondition> startConditions = new List<StartCondition>();
	}

	public class CardBattleNodeData
	{
		public int difficulty;
	}

	public class RunState
	{
		public static RunState Run = new RunState();
		public int DifficultyModifier;
	}

	public class RegionData : ScriptableObject
	{
		public List<Opponent.Type> bosses = new List<Opponent.Type>();
	}

	public class Opponent : MonoBehaviour
	{
		public enum Type { Default, ProspectorBoss, AnglerBoss, TrapperTraderBoss }

		public EncounterBlueprintData Blueprint;
		public List<List<CardInfo>> TurnPlan = new List<List<CardInfo>>();

		public virtual string DefeatedPlayerDialogue => "";

		// The game locks the camera while an opponent is brought in.
		public virtual IEnumerator IntroSequence(EncounterData encounterData)
		{
			ViewManager.Instance.Controller.LockState = ViewLockState.Locked;
			yield break;
		}

		public IEnumerator ClearBoard()
		{
			foreach (CardSlot slot in BoardManager.Instance.OpponentSlotsCopy)
			{
				slot.Card = null;
			}
			yield break;
		}

		/// <summary>
		/// Does nothing here; the game removes the opponent's queued cards.
		/// </summary>
		public IEnumerator ClearQueue()
		{
			yield break;
		}

		public IEnumerator ReplaceBlueprint(string blueprintId, bool removeLockedCards)
		{
			Blueprint = new EncounterBlueprintData { name = blueprintId };
			yield break;
		}
	}

	public class Part1BossOpponent : Opponent
	{
		public virtual IEnumerator StartNewPhaseSequence()
		{
			yield break;
		}

		public IEnumerator FaceZoomSequence()
		{
			yield break;
		}

		public void SpawnScenery(string sceneryId) => Console.WriteLine("Scenery: " + sceneryId);
	}

	public abstract class Part1BossBattleSequencer
	{
		public abstract Opponent.Type BossType { get; }

		public abstract StoryEvent DefeatedStoryEvent { get; }

		public virtual EncounterData BuildCustomEncounter(CardBattleNodeData nodeData) => new EncounterData { opponentType = BossType };
	}

	public class AudioController : Singleton<AudioController>
	{
		public void FadeOutLoop(float fadeSpeed, int[] loopsToFade)
		{
		}

		public void SetLoopAndPlay(string loopName, int loopIndex, bool loop, bool fadeIn) => Console.WriteLine("Music " + loopIndex + ": " + loopName);

		public void SetLoopVolume(float volume, float duration, int loopIndex, bool stop)
		{
		}
	}

	public class ViewController
	{
		public ViewLockState LockState;
	}

	public class ViewManager : Singleton<ViewManager>
	{
		public ViewController Controller = new ViewController();

		/// <summary>
		/// Does nothing here; the game moves the camera to the given view.
		/// </summary>
		public void SwitchToView(View view, bool immediate, bool lockAfter)
		{
		}
	}

	public class DialogueEvent
	{
		public enum Speaker { Single }
	}

	public class TextDisplayer : Singleton<TextDisplayer>
	{
		public enum MessageAdvanceMode { Input }
		public enum EventIntersectMode { Wait }
		public enum LetterAnimation { None }

		public IEnumerator PlayDialogueEvent(string eventId, MessageAdvanceMode advanceMode, EventIntersectMode intersectMode, string[] variables, Action callback)
		{
			Console.WriteLine("Dialogue event: " + eventId);
			yield break;
		}

		public IEnumerator ShowUntilInput(string message, float fovOffset, float eyelids, Emotion emotion, LetterAnimation animation, DialogueEvent.Speaker speaker, string[] variables, bool obeyTimescale)
		{
			Console.WriteLine("Says: " + message);
			yield break;
		}
	}

	public class LeshyAnimationController : Singleton<LeshyAnimationController>
	{
		public enum Mask { GiantMag }

		public void PutOnMask(Mask mask, bool justHead) => Console.WriteLine("Mask: " + mask);
	}

	public class OpponentAnimationController : Singleton<OpponentAnimationController>
	{
		public void SetHeadTilt(float angle, float duration, float speed)
		{
		}
	}
}
