using System;

namespace VeldaBex.Concert.Core.Command
{
    /// <summary>
    /// Represents a unique command in the concert desktop environment.
    /// </summary>
    public class CommandID 
    {
        /// <summary>
        /// Two commands are equal only when both the group Guid and the numeric id match.
        /// </summary>
        private Guid commandGroupId;
        private uint commandId;

        /// <summary>
        /// Each call gets a fresh random group, so two CommandIDs made this way with the same
        /// number are never equal.
        /// </summary>
        public CommandID(uint commandId) : this(Guid.NewGuid(), commandId)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandID"/> class.
        /// </summary>
        /// <param name="commandGroup">The command group Id.</param>
        /// <param name="commandId">The command unique id.</param>
        public CommandID(Guid commandGroup, uint commandId)
        {
            this.commandGroupId = commandGroup;
            this.commandId = commandId;
        }

        /// <summary>
        /// Number 0 under a fresh random group.
        /// </summary>
        public static CommandID NewUnique()
        {
            return new CommandID(Guid.NewGuid(), 0U);
        }

        /// <summary>
        /// Gets the command group Id.
        /// </summary>
        public Guid CommandGroup
        {
            get { return this.commandGroupId; }
        }

        /// <summary>
        /// Gets the command unqiue Id.
        /// </summary>
        public uint CommandId
        {
            get { return this.commandId; }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            CommandID id = obj as CommandID;
            if (id == null)
            {
                return false;
            }

            return id.commandGroupId.Equals(this.commandGroupId) && id.commandId == this.commandId;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            // The shift drops the top two bits of the Guid hash and the OR can blend the id into
            // it; this only affects hash spread, not equality.
            return commandGroupId.GetHashCode() << 2 | (int)commandId;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // Formatted as "group : id".
            return commandGroupId.ToString() + " : " + commandId.ToString();
        }
    }
}
