/*
 * Registers every Harmony patch in this assembly when the game loads the submodule, so the
 * smelting and refinement patches take effect. If patching fails, the error is shown in a message
 * box instead of stopping the load.
 */
using TaleWorlds.MountAndBlade;

namespace Ctrl_Auto_Smelts
{
    public class Ctrl_Auto_SmeltsSubModule : MBSubModuleBase
    {
        protected override void OnSubModuleLoad()
        {
            base.OnSubModuleLoad();

            try
            {
                // PatchAll applies every HarmonyPatch class in this assembly.
                new HarmonyLib.Harmony("Reworked_SkillsSubModulePatcher").PatchAll();
            }
            catch (System.Exception e)
            {
                _ = System.Windows.MessageBox.Show(
                    "Reworked_SkillsSubModule Error patching:\n" +
                    e.Message + " \n\n" +
                    e.InnerException?.Message);
            }
        }
    }
}
