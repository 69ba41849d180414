/*
 * Stand-in for the maker's activation service, which mails the user the activation code for
 * their computer. That service can't be had here, so SendEmail always refuses with a
 * WebException, as a send that cannot reach the service would; FormHW's activation catches it
 * and logs "Unable to Activate.". No code is sent or made here: the activation check stays in
 * force.
 */
using System.Net;

namespace SelnoMex.Activation
{
    public class EmailSender
    {
        public static void SendEmail(string name, string company, string email, string code)
        {
            throw new WebException("The activation service cannot be reached; no activation email was sent to " + email + ".");
        }
    }
}
