/*
 * Holding Left Control repeats the selected refinement. A Harmony postfix runs after each
 * refinement and calls the same method again until no action is selected or 100 more runs have
 * happened.
 */
using HarmonyLib;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;
using TaleWorlds.CampaignSystem.ViewModelCollection.Craft.Refinement;
using TaleWorlds.InputSystem;

namespace Ctrl_Auto_Smelts
{
  [HarmonyPatch(typeof(RefinementVM), "ExecuteSelectedRefinement", new[] { typeof(Hero) })]
	public class RefinementPatch
	{
		private static bool repeating = false ;
		private static void Postfix(RefinementVM __instance, Hero currentCraftingHero, ref RefinementActionItemVM ____currentSelectedAction)
		{
			// The calls made by the loop below run this postfix as well, and this flag makes those
			// nested runs return at once.
			if (repeating) { return; }

                if (____currentSelectedAction != null && Input.IsKeyDown(InputKey.LeftControl))
				{
					repeating = true;
                    var counter = 100;
                    // The private field is read through ref on each pass, so when a call clears
                    // the selection, the loop ends.
                    while (counter-- > 0 && ____currentSelectedAction != null)
                    {                  
                        __instance.ExecuteSelectedRefinement(currentCraftingHero);
                    }

					repeating = false;
				}
		}
	}

}
