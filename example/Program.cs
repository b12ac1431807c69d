// Does the game's part: loads the module, holds Left Ctrl when asked, opens the smithy with
// the given item and refinement selected, and presses smelt and refine once.
// Usage: <pieces of the item to smelt> <refinements the materials allow> [ctrl]
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.ViewModelCollection.Craft.Refinement;
using TaleWorlds.CampaignSystem.ViewModelCollection.Craft.Smelting;
using TaleWorlds.InputSystem;

TaleWorlds.MountAndBlade.Module.LoadSubModules(System.AppContext.BaseDirectory + "SubModule.xml");
if (args.Length > 2 && args[2] == "ctrl") { Input.KeysDown.Add(InputKey.LeftControl); }
var item = new SmeltingItemVM { PiecesLeft = int.Parse(args[0]) };
var action = new RefinementActionItemVM { TimesLeft = int.Parse(args[1]) };
new SmeltingVM(item).SmeltSelectedItems(new Hero());
new RefinementVM(action).ExecuteSelectedRefinement(new Hero());
System.Console.WriteLine($"{item.PiecesLeft} items left to smelt, {action.TimesLeft} refinements left.");
