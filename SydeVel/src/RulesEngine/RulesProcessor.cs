using System;
using SydeVel.MetaModel.Generics;

namespace SydeVel.RulesEngine
{
    /// <summary>
    /// This class acts as a container for listing a procedural container addon.
    /// </summary>
    public class RulesProcessor
    {
        /// <summary>
        /// Takes an object type name, but the body performs no processing.
        /// </summary>
        public void TypeProcessor(String ObjectType)
        {
        }

    }
}
