/*
 * Applies the same repeat scheme to smelting. While Left Control is held, the postfix smelts the
 * selected item up to 100 more times and stops once the selected item or the smithing behavior
 * field is null.
 */
using HarmonyLib;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;
using TaleWorlds.CampaignSystem.ViewModelCollection.Craft.Smelting;
using TaleWorlds.InputSystem;

namespace Ctrl_Auto_Smelts
{
    [HarmonyPatch(typeof(SmeltingVM), "SmeltSelectedItems", new[] { typeof(Hero) })]
    public class SmeltingPatch
    {
        private static bool repeating = false;
        // Harmony maps each parameter with four leading underscores to the private field of that
        // name with one underscore.
        private static void Postfix(SmeltingVM __instance, Hero currentCraftingHero, ref SmeltingItemVM ____currentSelectedItem, ref ICraftingCampaignBehavior ____smithingBehavior)
        {
            // This guard stops the recursion, since each SmeltSelectedItems call below runs this
            // postfix again.
            if (repeating) { return; }

            if (____currentSelectedItem != null && ____smithingBehavior != null && Input.IsKeyDown(InputKey.LeftControl))
            {
                repeating = true;
                // The test counter-- > 0 passes for 100 down to 1, which allows at most 100 extra
                // calls.
                var counter = 100;
                while (counter-- > 0 && ____currentSelectedItem != null && ____smithingBehavior != null)
                {                  
                    __instance.SmeltSelectedItems(currentCraftingHero);
                }

                repeating = false;
            }
        }
    }
}
