using System.Linq;

namespace Dorrezo.Evlerio.Chat.Common
{
    /// <summary>
    /// Gives a command number of type that is passed in a command packet from one client to another
    /// </summary>
    public enum CommandType
    {
        Message=0,//Connecting client with target user
        ClientLoginInform =1,//Informing all clients that a user has logged in
        ClientLogOffInform = 2,//Informing all clients that a user has logged out
        SendClientList = 3,//Informing a newly logged in client about existing clients
        /// <summary>
        /// Used as the general or empty type when no specific command applies.
        /// </summary>
        FreeCommand=4,//No command or general
        InvalidLogin=5,//Invalid Login and password
        ValidLogin = 6,//Valid Login and password
        ClientAllreadyLoggedIn = 7,//This client is allready logged in
        SetStatus = 8,//Client setting there status

        AddContact=9,//Client Add contact to their contact list


    }
}
