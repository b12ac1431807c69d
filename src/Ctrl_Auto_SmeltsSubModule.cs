using TaleWorlds.MountAndBlade;

namespace Ctrl_Auto_Smelts
{
    public class Ctrl_Auto_SmeltsSubModule : MBSubModuleBase
    {
        protected override void OnSubModuleLoad()
        {
            // Patching runs after the base load; any failure is caught so the game keeps loading
            // and shows the error instead.
            base.OnSubModuleLoad();

            try
            {
                // Harmony id string is used as given; PatchAll applies every HarmonyPatch class in
                // this assembly.
                var harmonyInstance1 = new HarmonyLib.Harmony("Reworked_SkillsSubModulePatcher");
                harmonyInstance1.PatchAll();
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
