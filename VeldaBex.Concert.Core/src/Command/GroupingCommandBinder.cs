using System;
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.Core.Command
{
    /// <summary>
    /// Uses tree to binding <see cref="CommandBag"/> objects.
    /// </summary>
    public abstract class GroupingCommandBinder : CommandBinder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupingCommandBinder"/> class.
        /// </summary>
        public GroupingCommandBinder()
        {
            // Group names are compared case-insensitively.
            groupingCommands = new Dictionary<String, List<CommandBag>>(StringComparer.InvariantCultureIgnoreCase);
        }

        private Dictionary<String, List<CommandBag>> groupingCommands;

        public override void Bind(Guid appId, IEnumerable<CommandBag> commands)
        {
            // Commands are grouped by their group name in this binder's settings; every command
            // must have a binding entry for Key or the indexer throws.
            lock (groupingCommands)
            {
                var grouping = commands.GroupBy(cmd => cmd.BindingSettings[Key].Group);

                foreach (var group in grouping)
                {
                    string groupName = group.Key;
                    // Commands are appended without a duplicate check, so binding the same command
                    // twice lists it twice.
                    AddCommands(groupName, group);
                    OnCommandGroupUpdated(groupName);
                }
            }
        }

        /// <summary>
        /// Single-command variant; notifies only the one group it touched.
        /// </summary>
        public override void Bind(Guid appId, CommandBag command)
        {
            lock (groupingCommands)
            {
                string groupName = command.BindingSettings[Key].Group;
                var commands = new CommandBag[] { command };
                AddCommands(groupName, commands);
                OnCommandGroupUpdated(groupName);
            }
        }

        private void AddCommands(string key, IEnumerable<CommandBag> commands)
        {
            var cmdGroup = GetCommandsGroup(key);
            cmdGroup.AddRange(commands);
        }

        /// <summary>
        /// Gets the commands with the <paramref name="key"/>.
        /// </summary>
        public IEnumerable<CommandBag> GetCommands(string key)
        {
            List<CommandBag> commands = new List<CommandBag>();
            // Enumerates under the same lock used by Bind and Clear.
            lock (groupingCommands)
            {
                foreach (string k in groupingCommands.Keys)
                {
                    if (String.Compare(k, key, StringComparison.InvariantCultureIgnoreCase) == 0
                        || k.StartsWith(key + ".", StringComparison.InvariantCultureIgnoreCase))
                    {
                        commands.AddRange(groupingCommands[k]);
                    }
                }
            }
            return commands;
        }

        /// <summary>
        /// Creates the group list on first use.
        /// </summary>
        private List<CommandBag> GetCommandsGroup(String key)
        {
            List<CommandBag> subList;
            if (!groupingCommands.TryGetValue(key, out subList))
            {
                subList = new List<CommandBag>();
                groupingCommands.Add(key, subList);
            }

            return subList;
        }

        /// <summary>
        /// Handled <see cref="IApp"/> deactivated. Clears the commands of this application and 
        /// notifies every command group of the update.
        /// </summary>
        /// <param name="appId">The <see cref="IApp"/> id.</param>
        public override void Clear(Guid appId)
        {
            // Removes only this application's commands, then notifies every group, including
            // groups it did not change.
            lock (groupingCommands)
            {
                //First collect all existing commands of this application into a list
                var newAdd = new List<CommandBag>();
                foreach (var groupCommandBags in groupingCommands.Values)
                {
                    newAdd.AddRange(groupCommandBags.Where(cmd => cmd.AppId == appId));
                }

                foreach (var groupName in groupingCommands.Keys)
                {
                    //search all commands that belongs to this group
                    var snapshotCmds = newAdd.Where(cmd => String.Compare(cmd.BindingSettings[Key].Group, groupName, StringComparison.InvariantCultureIgnoreCase) == 0);

                    if (snapshotCmds.Any())
                    {
                        //If there is something left in the snapshot, then we delete it from keep
                        var keep = groupingCommands[groupName];
                        foreach(var SnapshotCmd in snapshotCmds)
                        {
                            keep.Remove(SnapshotCmd);
                        }
                    }
                    OnCommandGroupUpdated(groupName);
                }
            }
        }

        /// <summary>
        /// Called while the lock on the group table is held.
        /// </summary>
        protected abstract void OnCommandGroupUpdated(string groupName);
    }
}
