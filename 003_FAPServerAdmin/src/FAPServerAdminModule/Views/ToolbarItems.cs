/*
 * Builds toolbar button groups from flat argument lists. Each button takes three consecutive
 * arguments: its caption, the path of a command property, and a command parameter. The subclasses
 * fix those lists, so each group works wherever its inherited data context offers the named
 * command properties.
 */
using System.Windows.Controls;
using System.Windows.Data;

namespace FAPServerAdminModule.Views
{
    /// <summary>a group of toolbar buttons bound to the commands of MainToolbarViewModel</summary>
    public abstract class ToolbarItem : ContentControl
    {
        protected ToolbarItem(params object[] buttons)
        {
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            // The argument count must be a multiple of three: one or two leftover items make
            // buttons[i + 1] or buttons[i + 2] throw IndexOutOfRangeException. Example: six
            // arguments give two buttons, from indices 0 to 2 and 3 to 5.
            for (int i = 0; i < buttons.Length; i += 3)
            {
                Button button = new Button { Content = buttons[i], CommandParameter = buttons[i + 2], Margin = new System.Windows.Thickness(2) };
                // The binding has no explicit source, so it resolves against the button's
                // inherited DataContext; a non-string path argument throws InvalidCastException
                // here.
                button.SetBinding(Button.CommandProperty, new Binding((string)buttons[i + 1]));
                panel.Children.Add(button);
            }
            Content = panel;
        }
    }

    public class ServersToolbarItem : ToolbarItem
    {
        public ServersToolbarItem() : base("Add Server", "AddServerCommand", null, "Remove Server", "RemoveServerCommand", null) { }
    }

    public class SaveRevertToolbarItem : ToolbarItem
    {
        public SaveRevertToolbarItem() : base("Save", "SaveCommand", null, "Revert", "RevertCommand", null) { }
    }

    public class UsersToolbarItem : ToolbarItem
    {
        /// <summary>
        /// Both buttons bind AddUserCommand and differ only by the parameter, true or false; the
        /// group and set items follow the same pattern.
        /// </summary>
        public UsersToolbarItem() : base("Add User", "AddUserCommand", true, "Delete User", "AddUserCommand", false) { }
    }

    public class GroupsToolbarItem : ToolbarItem
    {
        public GroupsToolbarItem() : base("Add Group", "AddGroupCommand", true, "Delete Group", "AddGroupCommand", false) { }
    }

    public class SetsToolbarItem : ToolbarItem
    {
        public SetsToolbarItem() : base("Add Set", "AddSetCommand", true, "Delete Set", "AddSetCommand", false) { }
    }

    public class LibrariesToolbarItem : ToolbarItem
    {
        public LibrariesToolbarItem() : base("Add Library", "AddLibraryCommand", null, "Delete Library", "RemoveLibraryCommand", null) { }
    }
}
