/*
 * Registers a custom Part 1 boss opponent through the Inscryption API and makes it the only entry
 * in each listed region's boss list. The same class scripts the boss intro and the phase-two
 * transition. Initialize sets the static ID that MyCustomBattleSequencer.BossType returns, so ID
 * keeps its default value until Initialize has run. In phase two the board and queue are cleared,
 * crawlers are placed opposite the player's cards, and the blueprint is swapped.
 */
using System.Collections;
using System.Collections.Generic;
using DiskCardGame;
using UnityEngine;
using InscryptionAPI.Encounters;
using ZergMod.Scripts.Encounters;
using ZergMod;
using InscryptionAPI.Regions;

namespace DiskCardGame.Zerg
{
    public class MyBossOpponent : Part1BossOpponent
    { 

        /// <summary>
        /// Set from the result of OpponentManager.Add in Initialize, then read by the sequencer and
        /// added to the region boss lists.
        /// </summary>
        public static Opponent.Type ID;

		public override string DefeatedPlayerDialogue
		{
			get
			{
				return "Well that sucks";
			}
		}

        /// <summary>
        /// Builds the encounter blueprint, then registers the opponent with the sequencer's ID and
        /// five node animation frames, then rewrites each region's boss list.
        /// </summary>
        public static void Initialize()
        {
            // Initializing the Encounter (Boss pre-game)
            MyBossOpponentEncounter.Initialize();

            // Creating Boss
            ID = OpponentManager.Add(
                Plugin.PluginGuid,
                "MyBossOpponent",
                MyCustomBattleSequencer.ID,
                typeof(MyBossOpponent),
                new List<Texture2D>() {
                    Utils.GetTextureFromPath("Artwork/Opponents/animated_bossnode_abathar_1.png"),
                    Utils.GetTextureFromPath("Artwork/Opponents/animated_bossnode_abathar_2.png"),
                    Utils.GetTextureFromPath("Artwork/Opponents/animated_bossnode_abathar_3.png"),
                    Utils.GetTextureFromPath("Artwork/Opponents/animated_bossnode_abathar_4.png"),
                    Utils.GetTextureFromPath("Artwork/Opponents/animated_bossnode_abathar_5.png")

                }
            ).Id;

			// Adding Boss to Regions
			foreach (RegionData region in RegionManager.AllRegionsCopy)
            {
				// Clearing before adding leaves ID as the only boss in each listed region, so that
				// region's boss node can pick only this opponent.
				region.bosses.Clear();
				region.bosses.Add(ID);
            }
		}

        /// <summary>
        /// Fades the current music, runs the base intro, plays the pre-intro dialogue, then puts on
        /// the mask and starts two audio loops. Loop layer 1 is lowered to 0.25 volume over 4
        /// seconds. The intro dialogue follows the face zoom, and the scenery is spawned last. The
        /// waits between steps pace the camera and animations.
        /// </summary>
        public override IEnumerator IntroSequence(EncounterData encounterData)
		{
			AudioController.Instance.FadeOutLoop(0.75f, new int[0]);
			yield return base.IntroSequence(encounterData);
			yield return new WaitForSeconds(0.75f);
			ViewManager.Instance.SwitchToView(View.Default, false, true);
			yield return new WaitForSeconds(0.25f);
			yield return TextDisplayer.Instance.PlayDialogueEvent("AnglerPreIntro", TextDisplayer.MessageAdvanceMode.Input, TextDisplayer.EventIntersectMode.Wait, null, null);
			yield return new WaitForSeconds(0.15f);
			LeshyAnimationController.Instance.PutOnMask(LeshyAnimationController.Mask.GiantMag, false);
			AudioController.Instance.SetLoopAndPlay("boss_angler_base", 0, true, true);
			AudioController.Instance.SetLoopAndPlay("boss_angler_ambient", 1, true, true);
			AudioController.Instance.SetLoopVolume(0.25f, 4f, 1, true);
			yield return new WaitForSeconds(1.5f);
			OpponentAnimationController.Instance.SetHeadTilt(5f, 1.5f, 0.1f);
			yield return base.FaceZoomSequence();
			yield return TextDisplayer.Instance.PlayDialogueEvent("AnglerIntro", TextDisplayer.MessageAdvanceMode.Input, TextDisplayer.EventIntersectMode.Wait, null, null);
			ViewManager.Instance.SwitchToView(View.Default, false, false);
			// Control of the camera goes back to the player only after the intro dialogue has
			// finished.
			ViewManager.Instance.Controller.LockState = ViewLockState.Unlocked;
			yield return new WaitForSeconds(0.25f);
			base.SpawnScenery("HookedFishTableEffects");
			yield return new WaitForSeconds(0.5f);
			yield break;
		}

		public override IEnumerator StartNewPhaseSequence()
		{
			// Runs the base phase change first, then discards the remaining phase-one turn plan
			// before the crawlers are placed and the blueprint is replaced with "AnglerBossP2".
			yield return base.StartNewPhaseSequence();
			base.TurnPlan.Clear();
			yield return this.PlaceBaitSequence();
			yield return base.ReplaceBlueprint("AnglerBossP2", true);
			yield break;
		}

		private IEnumerator PlaceBaitSequence()
		{
			ViewManager.Instance.SwitchToView(View.Default, false, false);
			yield return new WaitForSeconds(0.2f);
			// Board and queue are emptied first so that each crawler below lands in an empty slot.
			yield return base.ClearBoard();
			yield return base.ClearQueue();
			yield return new WaitForSeconds(0.4f);
			yield return TextDisplayer.Instance.ShowUntilInput("Go fish you dirty boy.", -0.65f, 0.4f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single, null, true);
			yield return new WaitForSeconds(0.1f);
			// FindAll runs once on a copy of the slots before the loop, so newly created cards do
			// not change which slots are chosen. For example, player cards in slots 1 and 3
			// produce crawlers in opponent slots 1 and 3, and an empty player side produces none.
			foreach (CardSlot slot in BoardManager.Instance.OpponentSlotsCopy.FindAll((CardSlot x) => x.opposingSlot.Card != null))
			{
				yield return BoardManager.Instance.CreateCardInSlot(CardLoader.GetCardByName("Zerg_JSON_CrawlerForest"), slot, 0.2f, true);
				yield return new WaitForSeconds(0.25f);
			}
			yield return new WaitForSeconds(0.25f);
			yield break;
		}

	}
}
