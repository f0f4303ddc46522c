/*
 * Defines an exception type that adds nothing beyond its message.
 */
using System;

namespace Squirrel
{
   public  class InstallationInUseException : Exception
    {
        /// <summary>
        /// The message passes unchanged to the base Exception constructor.
        /// </summary>
        public InstallationInUseException(String message):base(message)
        {

        }
    }
}
