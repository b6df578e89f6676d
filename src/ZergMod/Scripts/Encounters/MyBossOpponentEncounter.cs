/*
 * Builds the boss encounter blueprint once and stores it in Instance, which BuildCustomEncounter
 * assigns to each boss battle. There are seven turns. Zerglings are added on turns 1, 5 and 7, and
 * turn 3's Zerglings are limited by a difficulty window.
 */
using InscryptionAPI.Encounters;
using UnityEngine;
using DiskCardGame;

namespace ZergMod.Scripts.Encounters
{
    public class MyBossOpponentEncounter
    {
        public static EncounterBlueprintData Instance;

        public static void Initialize()
        {
            // Encounter
            var encounter = EncounterManager.New(nameof(MyBossOpponentEncounter), true);
            // Sets the blueprint's difficulty range to 1 through 15.
            encounter.SetDifficulty(1, 15);
            encounter.AddDominantTribes(Tribe.Insect);
            encounter.AddRandomReplacementCards("Zerg_JSON_Zerglings");
            encounter.AddTurnMods(
                new EncounterBlueprintData.TurnModBlueprint()
				{
					turn = 1,
					applyAtDifficulty = 1,
				}
            );
            encounter.AddTurn(new EncounterBlueprintData.CardBlueprint() { card = CardLoader.GetCardByName("Zerg_JSON_Zerglings") });
            encounter.AddTurn();
            // Turn 3's Zerglings carry minDifficulty 10 and maxDifficulty 15, unlike the other
            // card turns.
            encounter.AddTurn(new EncounterBlueprintData.CardBlueprint()
			{
				card = CardLoader.GetCardByName("Zerg_JSON_Zerglings"),
				minDifficulty=10,
				maxDifficulty=15,
			});
			encounter.AddTurn();
            encounter.AddTurn(new EncounterBlueprintData.CardBlueprint() { card = CardLoader.GetCardByName("Zerg_JSON_Zerglings") });
            encounter.AddTurn();
			encounter.AddTurn(new EncounterBlueprintData.CardBlueprint() { card = CardLoader.GetCardByName("Zerg_JSON_Zerglings") });
			// Instance is assigned only after every turn has been added.
			Instance = encounter;
        }
    }
}
