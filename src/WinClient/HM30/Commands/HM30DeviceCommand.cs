/*
 * Base for the HM30 commands: each derived command builds a text command and calls Execute, which
 * appends a carriage return, sends it through the inherited InternalExecute, and turns four
 * transport exception types into CommandException. A reply is expected to carry its payload
 * between a tab and a star. Unless noparse is set, that payload is cut out. A missing or blank
 * payload, or one starting with "er", also raises CommandException.
 */
using System;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class HM30DeviceCommand : GardeRo.WinClient.Commands.DeviceCommand
    {
        /// <summary>
        /// True only when the reply has both a tab and a star and the last star comes after the
        /// last tab; for "\tok*" the tab is at 0 and the star at 3.
        /// </summary>
        protected bool IsValidResponse(string response)
        {
            int lastTabIndex = response.LastIndexOf("\t");
            int lastStarIndex = response.LastIndexOf("*");

            if (lastStarIndex > lastTabIndex && lastStarIndex != -1 && lastTabIndex != -1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected string RemoveResponseControlChars(string response)
        {
            if (IsValidResponse(response))
            {
                int firstTabIndex = response.IndexOf("\t");
                int firstStarIndex = response.IndexOf("*");

                // Takes the text between the first tab and the first star: "\tok*" gives
                // Substring(1, 2), which is "ok".
                return response.Substring(firstTabIndex + 1, firstStarIndex - firstTabIndex - 1);
            }
            else
            {
                // Bad framing yields null, which Execute then reports as no valid response.
                return null;
            }
        }

        protected string ApplyRequestControlChars(string command)
        {
            return command + "\r";
        }

        protected bool CheckOk(string response)
        {
            // The comparison ignores case, so "OK" passes too; a null response throws here.
            if(response.ToLower() == "ok")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected async Task<string> Execute(string command, int timeout = 150, bool noparse = false, string terminator = "\r")
        {
            string answer = String.Empty;
         
            try
            {
                answer = await base.InternalExecute(ApplyRequestControlChars(command), timeout, terminator);

            }
            catch (InvalidOperationException inner)
            {
                throw new CommandException("Error occured while command executing", inner);
            }
            catch (UnauthorizedAccessException inner)
            {
                throw new CommandException("Error occured while connecting", inner);
            }
            catch (TimeoutException inner)
            {
                throw new CommandException("Command timed out", inner);
            }
            catch (System.IO.IOException inner)
            {
                // COM Port doesn't exist
                throw new CommandException("Wrong COM port", inner);
            }



            string result = answer;

            // With noparse the raw reply is returned with its framing still in place.
            if (!noparse)
            {
                result = RemoveResponseControlChars(answer);
            }

            //Attention answer is null now because IsValid didn't work
            if (String.IsNullOrWhiteSpace(result))
            {
                throw new CommandException("No valid response received");
            }

            // The prefix test is case-sensitive, so only replies starting with a lowercase "er"
            // count as device errors.
            if (result != null && result.StartsWith("er"))
            {
                throw new CommandException("Error occured");
            }

            return result;
        }
    }
}
