using System;

namespace ExamJet.Core.Exceptions
{
    /// <summary>
    /// A name or entity that must be given is empty.
    /// </summary>
    public class EntityIsEmptyException : Exception
    {
        public EntityIsEmptyException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// An entity with the same name is already stored.
    /// </summary>
    public class EntityAlreadyExistsException : Exception
    {
        public EntityAlreadyExistsException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// No stored entity has the given key.
    /// </summary>
    public class EntityNotFoundException : Exception
    {
        public EntityNotFoundException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Other entities still use the entity, so it cannot be deleted.
    /// </summary>
    public class EntityInUseException : Exception
    {
        public EntityInUseException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A built-in entity cannot be deleted.
    /// </summary>
    public class EntityCannotBeDeletedException : Exception
    {
        public EntityCannotBeDeletedException(string message) : base(message)
        {
        }
    }
}
