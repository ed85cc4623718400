/*
 * Signals a failed resource key lookup; the message quotes the key.
 */
using System;

namespace AnyUtilsLib
{
    public class ResNotFoundException : Exception
    {
        public ResNotFoundException(string resName)
            : base("Resource \"" + resName + "\" is not found.")
        {
        }
    }
}
