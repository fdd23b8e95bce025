using System;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class HM30DeviceCommand : GardeRo.WinClient.Commands.DeviceCommand
    {
        protected bool IsValidResponse(string response)
        {
            int lastIndexControl1 = response.LastIndexOf("\t");
            int lastIndexControl2 = response.LastIndexOf("*");

            if (lastIndexControl2 > lastIndexControl1 && lastIndexControl2 != -1 && lastIndexControl1 != -1)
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
                int firstIndexControl1 = response.IndexOf("\t");
                int firstIndexControl2 = response.IndexOf("*");

                return response.Substring(firstIndexControl1 + 1, firstIndexControl2 - 1);
            }
            else
            {
                return null;
            }
        }

        protected string ApplyRequestControlChars(string command)
        {
            return command + "\r";
        }

        protected bool CheckOk(string response)
        {
            if(response.ToLower() == "ok")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected async Task<string> Execute(string command, int timeout = 150, bool valid = false, string first = "\r")
        {
            string answer = String.Empty;
         
            try
            {
                answer = await base.InternalExecute(ApplyRequestControlChars(command), timeout, first);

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

            if (!valid)
            {
                result = RemoveResponseControlChars(answer);
            }

            //Attention answer is null now because IsValid didn't work
            if (String.IsNullOrWhiteSpace(result))
            {
                throw new CommandException("No valid response received");
            }

            if (result != null && result.StartsWith("er"))
            {
                throw new CommandException("Error occured");
            }

            return result;
        }
    }
}
