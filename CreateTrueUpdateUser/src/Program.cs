using System;
using System.DirectoryServices;
using ActiveDs;
namespace CreateTrueUpdateUser
{
    class Program
    {
        private static TSUSEREXLib.IADsTSUserEx _TsUser;//here are the IADsTSUserEX Variable.

        static int Main(string[] args)
        {
            //here we are trying to parse the input argument
            try
            {
                string username = (args[0]).ToString();
                string password = (args[1]).ToString();
                string DefaultGroup = "";  // No default group
                string desc = "DORREZO TrueUpdate User";  // Discription about this user

                bool status = CreateUser(username, password, DefaultGroup, desc);
                if (status == true)
                {
                    return 0;  // return 0 for successfully executed
                }
                else
                {
                    return 0; //return 0 for executed.. may be there are some limitation fullfiled
                }
            }
            catch
            {
                return 0;
            }
        }

        //
        // Function : CreateUser
        // Description: This fuction. Create LocalMachine User account
        // Parameter : username, password, description of user, Default Group
        // arguments : user Account  and password
        // Return value : Return a Boolean value wether account is created or not.

        private static bool CreateUser(string username, string password, string defaultGroup, string description)
        {
            bool ret_status = true;

            try
            {
                // here we are connecting to the Local Machine for further opraiation
                string machinepath = "WinNT://" + Environment.MachineName + ",computer";
                DirectoryEntry machine_entry = new DirectoryEntry(machinepath);

                bool is_user_exist = false;

                if (is_user_exist == false)
                {
                    DirectoryEntry tmp = machine_entry.Children.Add(username, "user"); // add a new user Account to the Local Machine.

                    /// Here we are time to set the user password
                    tmp.Invoke("SetPassword", new object[] { password });

                    // time to Set user Description. 
                    tmp.Invoke("Put", new object[] { "Description", description });

                    // This line is for preventing user change password, user cannot change password, 
                    //       password never expired. start
                    int UF_PASSWD_CANT_CHANGE = 0x0040;  // user cannot change password
                    int UF_DONT_EXPIRE_PASSWD = 0x10000; // password never expired
                    int userFlags = UF_DONT_EXPIRE_PASSWD | UF_PASSWD_CANT_CHANGE;  // Set user Flag.
                    tmp.Invoke("Put", new object[] { "userFlags", userFlags });

                    tmp.CommitChanges();

                    //time to set user Default Group. Account group name is here.
                    if (defaultGroup.Trim() != "")
                    {
                        try
                        {
                            DirectoryEntry groupEntry = machine_entry.Children.Find(defaultGroup, "group");
                            if (groupEntry != null)
                            {
                                groupEntry.Invoke("Add", new object[] { tmp.Path.ToString() });
                            }
                        }
                        catch
                        {
                            ret_status = false;
                        }
                    }
                    // So far we have created user account, now time to set working directory 
                    //  for the user in the directory, 

                    // ****************
                    //  Start setting up working directroy for thsi account
                    // ****************
                    try
                    {
                        DirectoryEntry userEntry = machine_entry.Children.Find(username, "user");
                        IADsUser iADsUser = (IADsUser)(userEntry.NativeObject);
                        _TsUser = (TSUSEREXLib.IADsTSUserEx)iADsUser;
                        _TsUser.TerminalServicesWorkDirectory = Environment.GetEnvironmentVariable("windir");
                        userEntry.CommitChanges();   // Apply the working directory setting.
                    }
                    catch
                    {
                        ret_status = false; // stating that we have nit sucessfully made any changes.. operation is fail
                    }
                }

            }
            catch
            {
                ret_status = false;// stating that we have nit sucessfully made any changes.. operation is fail
            }
            return ret_status;
        }
    }
}
