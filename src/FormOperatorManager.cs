/*
 * Lists operators by username, reading only id, username and usergrant; the Permessi column casts
 * the stored usergrant number to CMDUser.Field.UserGrant and shows its name, and the filter text
 * narrows by username.
 */
using System;
using POLibrary.Model;
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio
{
    /// <summary>The operators with their grants.</summary>
    public class FormOperatorManager : FormListBrowser
    {
        public FormOperatorManager(string filter, CMDGUIFormMode mode)
            : base(mode, "Gestione Operatori", () => new SqlFilter().Add("username", filter).Query("select id, username, usergrant from operatori", "username"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("UserName", "Operatore"), new ListViewColumnBinder(dr => ((CMDUser.Field.UserGrant)Convert.ToInt32(dr["usergrant"])).ToString(), "Permessi"))
        {
        }
    }
}
