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

        // The members the chat control (019) sends and handles.
        Join = 10,//Client announces itself to all clients (meta data: IP:name)
        GetOnlineClients = 11,//Request and answer of the list of online clients
        AddToClientlist = 12,//A client joined: add it to the client list
        RemoveFromClientList = 13,//A client quit: remove it from the client list
        LoginSuccessed = 14,//Login accepted by the server
        LoginFailed = 15,//Login refused by the server
        AllReadyLoggedInFailed = 16,//Login refused: this client is already logged in
        RequestNewContact = 17,//Request and answer for a new contact
        UpdateClientStatus = 18,//A client changed its online status

    }
}
