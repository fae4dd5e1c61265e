/*
 * Lists user accounts in a grid and applies per-user commands to the selected row. A row command
 * only records its argument in lastCmd, and the selection change raised after it in the same
 * postback reads that value, runs the matching table-adapter call for the row's USER_NAME key,
 * then rebinds the grid. Other handlers add missing rights for the configured module or insert a
 * placeholder user from configured codes. The helpers called while binding (canAddDiritti,
 * canBeDeleted, toBool) catch every error and answer false.
 */
using C2P_Data;
using SteamWare;
using static SteamWare.devicesAuthProxy;
using static SteamWare.logger;
using static SteamWare.memLayer;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace C2P.WebUserControls
{
    public partial class mod_elencoRichResetUtenti : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // The detail form starts hidden; only the Edit command shows it.
                divDetail.Visible = false;
            }
        }

        /// <summary>
        /// Ultimo comando
        /// </summary>
        public string lastCmd
        {
            get;
            set;
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns false for anything Convert.ToBoolean cannot convert, instead of throwing.
        /// </summary>
        public bool toBool(object value)
        {
            bool answ = false;
            try
            {
                answ = Convert.ToBoolean(value);
            }
            catch
            { }
            return answ;
        }

        protected void grView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A missing key leaves this empty, so no command runs but the grid is still rebound.
            string mailUtente = "";
            try
            {
                mailUtente = grView.SelectedDataKey["USER_NAME"].ToString();
            }
            catch
            { }
            // prendo mail...
            if (mailUtente != "")
            {
                // comandi impostabili x singolo user
                switch (lastCmd)
                {
                    // Passes +1 or -1 together with the user key to UpdateNumAuth.
                    case "+1":
                        stObj.taUtenti.UpdateNumAuth(1, mailUtente);
                        break;
                    case "-1":
                        stObj.taUtenti.UpdateNumAuth(-1, mailUtente);
                        break;
                    // Both labels run the same toggle call, with a fresh 20-character random
                    // string.
                    case "Disattiva":
                    case "Attiva":
                        stObj.taUtenti.ToggleAttivo(SteamwareStrings.pseudoRandomString(20), mailUtente);
                        break;
                    case "NoReset":
                        stObj.taUtenti.rejectResetAK(mailUtente);
                        break;
                    case "ResetKeyAndDevices":
                        stObj.taUtenti.ResetKeyAndDevices(SteamwareStrings.pseudoRandomString(20), mailUtente);
                        break;
                    case "SendMail":
                        // invio chiave di autenticazione...
                        string ak = "";
                        try
                        {
                            ak = stObj.taUtenti.getByEmail(mailUtente)[0].authKey;
                        }
                        catch
                        { }
                        // The mail goes out only when the lookup found a row with a non-empty key;
                        // a failed lookup leaves ak empty and skips it.
                        if (mailUtente != "" && ak != "")
                        {
                            stObj.sendEmailAuthKey(mailUtente, ak, "New AuthKey COSTIMATE");
                        }
                        break;
                    case "Edit":
                        // visualizzo edit...
                        divDetail.Visible = true;
                        frmDetail.ChangeMode(FormViewMode.Edit);
                        break;
                    default:
                        break;
                }
            }

            // effettuo esito update restando sulla pagina
            grView.DataBind();
        }

        /// <summary>
        /// Stored for grView_SelectedIndexChanged, which the grid raises after this handler for
        /// select-type buttons in the same postback.
        /// </summary>
        protected void grView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            lastCmd = e.CommandArgument.ToString();
        }

        public string traduci(string lemma)
        {
            return SteamWare.user_std.UtSn.Traduci(lemma);
        }

        protected void lnkReset_Click(object sender, EventArgs e)
        {
            // -1 clears the selection, and the detail form is hidden with it.
            grView.SelectedIndex = -1;
            divDetail.Visible = false;
        }


        protected void lnbAddNew_Click(object sender, EventArgs e)
        {
            // Needs a selected row: with none, SelectedValue is null and ToString throws.
            stObj.taDiritti.AddMissing(grView.SelectedValue.ToString(), "X999", ML.confReadString("CodModulo"));
            grViewDiritti.DataBind();
        }

        protected void lnbAddNewUser_Click(object sender, EventArgs e)
        {
            try
            {
                // The user id is built from the current time down to the second; any insert error
                // is only logged and the grid is rebound anyway.
                string newUserId = string.Format("{0:yyyyMMdd-HHmmss}@cyravo.net", DateTime.Now);
                stObj.taUtenti.InsertQueryAndRight(newUserId, "Cognome", "Nome", DateTime.Now.ToString("yyMMdd-HHmmss"), 1
                    , ML.confReadString("CodGruppo")
                    , ML.confReadString("CodCDC")
                    , ML.confReadString("CodModulo")
                    , ML.confReadString("CodFunzione"));
            }
            catch (Exception exc)
            {
                lg.scriviLog(exc.ToString());
            }
            grView.DataBind();
        }

        /// <summary>
        /// controlla se un utente può inserire diritti...
        /// OK se ha numero fun < tot. fun
        /// </summary>
        public bool canAddDiritti
        {
            // True only while the user's rights in the configured module are fewer than all
            // functions, e.g. 3 rights against 5 functions gives true and 5 against 5 gives false;
            // no selection or a query error gives false.
            get
            {
                bool answ = false;
                // check x vedere se user ha diritti residuali...
                try
                {
                    int diritti = stObj.taDiritti.getByUserModulo(grView.SelectedValue.ToString(), ML.confReadString("CodModulo")).Rows.Count;
                    var tot = stObj.taFunzione.GetData().Rows.Count;
                    if (tot > diritti)
                    {
                        answ = true;
                    }
                }
                catch
                { }
                return answ;
            }
        }

        /// <summary>
        /// Verifica se un utente può essere cancellato
        /// NON ha PIU diritti associati
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public bool canBeDeleted(object email)
        {
            bool answ = false;

            try
            {
                // True only when the user has no rights left in the configured module; a null
                // email or a query error gives false.
                if (stObj.taDiritti.getByUserModulo(email.ToString(), ML.confReadString("CodModulo")).Rows.Count == 0)
                {
                    answ = true;
                }
            }
            catch
            { }
            return answ;
        }

        protected void odsUserDet_Updated(object sender, ObjectDataSourceStatusEventArgs e)
        {
            // Rebinds the list so it shows the changes saved through the detail form.
            grView.DataBind();
        }
    }
}
