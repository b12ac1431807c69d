// Stand-in for the game (the TaleWorlds types that src/ uses, the loading of SubModule.xml and
// plain smelting and refining screens) and for WPF's MessageBox, which these machines lack.
using System.Collections.Generic;

namespace TaleWorlds.MountAndBlade
{
    using System.Reflection;
    using System.Xml.Linq;

    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnSubModuleLoad() { }
    }

    public static class Module
    {
        // Creates the class that each SubModule names, from the DLL beside the file, and loads it.
        public static void LoadSubModules(string subModuleXml)
        {
            foreach (var subModule in XDocument.Load(subModuleXml).Descendants("SubModule"))
            {
                string Value(string name) => subModule.Element(name).Attribute("value").Value;
                var dll = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(subModuleXml)), Value("DLLName"));
                var type = Assembly.LoadFrom(dll).GetType(Value("SubModuleClassType"), true);
                ((MBSubModuleBase)System.Activator.CreateInstance(type)).OnSubModuleLoad();
            }
        }
    }
}

namespace TaleWorlds.CampaignSystem
{
    public class Hero { }
}

namespace TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors
{
    public interface ICraftingCampaignBehavior { }

    public class CraftingCampaignBehavior : ICraftingCampaignBehavior { }
}

namespace TaleWorlds.CampaignSystem.ViewModelCollection.Craft.Smelting
{
    using SandBox.CampaignBehaviors;

    public class SmeltingItemVM
    {
        public int PiecesLeft;
    }

    public class SmeltingVM
    {
        private SmeltingItemVM _currentSelectedItem;
        private ICraftingCampaignBehavior _smithingBehavior = new CraftingCampaignBehavior();

        public SmeltingVM(SmeltingItemVM item) { _currentSelectedItem = item; }

        public void SmeltSelectedItems(Hero currentCraftingHero)
        {
            // Only the counter drops and the hero is ignored, unlike the game, which smelts the
            // item for that hero.
            if (_currentSelectedItem?.PiecesLeft > 0) { _currentSelectedItem.PiecesLeft--; }
            if (_currentSelectedItem?.PiecesLeft == 0) { _currentSelectedItem = null; }
        }
    }
}

namespace TaleWorlds.CampaignSystem.ViewModelCollection.Craft.Refinement
{
    public class RefinementActionItemVM
    {
        public int TimesLeft;
    }

    public class RefinementVM
    {
        private RefinementActionItemVM _currentSelectedAction;

        public RefinementVM(RefinementActionItemVM action) { _currentSelectedAction = action; }

        public void ExecuteSelectedRefinement(Hero currentCraftingHero)
        {
            if (_currentSelectedAction?.TimesLeft > 0) { _currentSelectedAction.TimesLeft--; }
            if (_currentSelectedAction?.TimesLeft == 0) { _currentSelectedAction = null; }
        }
    }
}

namespace TaleWorlds.InputSystem
{
    public enum InputKey { LeftControl }

    public static class Input
    {
        public static readonly HashSet<InputKey> KeysDown = new HashSet<InputKey>();

        /// <summary>
        /// Reads only KeysDown, never the real keyboard as the game does.
        /// </summary>
        public static bool IsKeyDown(InputKey key) => KeysDown.Contains(key);
    }
}

namespace System.Windows
{
    public enum MessageBoxResult { OK }

    public static class MessageBox
    {
        // No window here: the message goes to stderr.
        public static MessageBoxResult Show(string messageBoxText)
        {
            Console.Error.WriteLine(messageBoxText);
            // Returns OK at once, where WPF waits until the user closes the box.
            return MessageBoxResult.OK;
        }
    }
}
