/*
 * Ties together a paging control, a vocabulary list and a lemma panel: the chosen rows-per-page
 * sets the list's page size, selecting a value shows and refreshes the lemma panel, and resetting
 * hides it and removes lemma_sel from session. Handlers are attached on every init because event
 * subscriptions do not carry over between requests, and the list's two handlers are detached on
 * unload.
 */
using SteamWare;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C2P
{
    public partial class Vocabolario : System.Web.UI.Page
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Only on first load, so a postback does not overwrite a page size chosen later
            // through eh_newNum.
            if (!Page.IsPostBack)
            {
                mod_righePag1.numRowPag = 20;
                Mod_vocabolario1.pageSize = mod_righePag1.numRowPag;
            }
            Mod_vocabolario1.eh_selezioneValore += Mod_vocabolario1_eh_selezioneValore;
            Mod_vocabolario1.eh_resetSelezione += Mod_vocabolario1_eh_resetSelezione;
            // Hidden on every request; only the selection handler makes it visible again within
            // the same request.
            Mod_lemmiVocab1.Visible = false;
            mod_righePag1.eh_newNum += mod_righePag1_eh_newNum;
        }

        private void mod_righePag1_eh_newNum(object sender, EventArgs e)
        {
            Mod_vocabolario1.pageSize = mod_righePag1.numRowPag;
        }

        private void Mod_vocabolario1_eh_resetSelezione(object sender, EventArgs e)
        {
            Mod_lemmiVocab1.Visible = false;
            Session.Remove("lemma_sel");
        }

        private void Mod_vocabolario1_eh_selezioneValore(object sender, EventArgs e)
        {
            Mod_lemmiVocab1.Visible = true;
            Mod_lemmiVocab1.doUpdate();
        }

        protected override void OnUnload(EventArgs e)
        {
            base.OnUnload(e);
            Mod_vocabolario1.eh_selezioneValore -= Mod_vocabolario1_eh_selezioneValore;
            Mod_vocabolario1.eh_resetSelezione -= Mod_vocabolario1_eh_resetSelezione;
        }
    }
}
