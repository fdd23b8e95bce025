/*
 * Exception type the HM30 commands throw for transport failures, unusable replies and device error
 * replies.
 */
using System;

namespace GardeRo.WinClient.HM30.Commands
{
    public class CommandException : Exception
    {
        public CommandException()
        { 
        }

        public CommandException(string message, Exception inner):base(message, inner)
        {
        }

        public CommandException(string message):base(message)
        {
        }
    }
}
