/*
 * Serves JSON web methods for the browser: three autocomplete lookups, a full dump of the
 * vocabulary, and an upsert of one vocabulary entry. Clients, Items and RawMat share one pattern.
 * Each runs a "searchLike" query on a different table adapter with the typed prefix. It formats
 * every row as "label#value" and stops at the configured "maxNumSuggest" count. The client splits
 * each string on '#'. No state is kept between calls; every request reads the configuration and
 * the database again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using SteamWare;
using System.Web.Script.Services;
using C2P_Data;


namespace C2P.Services
{
    /// <summary>
    /// Summary description for WS_data
    /// </summary>
    [WebService(Namespace = "http://www.vendor.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]

    public class WS_data : System.Web.Services.WebService
    {

#region getDataTableConRequestContext
        /// <summary>
        /// Returns client suggestions for the typed prefix as "label#value" strings, in the order
        /// searchLike yields them. The data table is disposed when the method returns, on either
        /// exit path.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, XmlSerializeString = false, ResponseFormat = ResponseFormat.Json)]
        public string[] Clients(string prefixText)
        {
            List<string> matchingItems = new List<string>();
            using (DS_Utility.v_selClientDataTable tbl = DtProxy.man.taVSCli.searchLike(prefixText))
            {
                foreach (DS_Utility.v_selClientRow riga in tbl)
                {
                    matchingItems.Add(string.Format("{0}#{1}", riga.label, riga.value));
                    // The count is checked right after each add, and the setting is read again on
                    // every row. With maxNumSuggest = 10, the tenth row triggers the early return,
                    // so 11 strings are sent, the last one being "...#". If the setting is 0 or
                    // negative, the equality never holds and every matching row is returned.
                    if (matchingItems.Count == SteamWare.memLayer.ML.confReadInt("maxNumSuggest"))
                    {
                        // The "...#" marker tells the client the list was cut. It has the same
                        // "label#value" shape as the other entries, with an empty value.
                        matchingItems.Add("...#");
                        return matchingItems.ToArray();
                    }
                }
                // Reached when fewer rows than the cap matched. An empty result gives an empty
                // array.
                return matchingItems.ToArray();
            }
        }

        /// <summary>
        /// Item suggestions, built the same way as Clients but from the items view, with the same
        /// cap and "...#" marker.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, XmlSerializeString = false, ResponseFormat = ResponseFormat.Json)]
        public string[] Items(string prefixText)
        {
            List<string> matchingItems = new List<string>();
            using (DS_Utility.v_selItemsDataTable tbl = DtProxy.man.taVSItm.searchLike(prefixText))
            {
                foreach (DS_Utility.v_selItemsRow riga in tbl)
                {
                    matchingItems.Add(string.Format("{0}#{1}", riga.label, riga.value));
                    if (matchingItems.Count == SteamWare.memLayer.ML.confReadInt("maxNumSuggest"))
                    {
                        matchingItems.Add("...#");
                        return matchingItems.ToArray();
                    }
                }
                return matchingItems.ToArray();
            }
        }

        /// <summary>
        /// Raw material suggestions, built the same way as Clients but from the raw material view.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, XmlSerializeString = false, ResponseFormat = ResponseFormat.Json)]
        public string[] RawMat(string prefixText)
        {
            List<string> matchingItems = new List<string>();
            using (DS_Utility.v_selRawMatDataTable tbl = DtProxy.man.taVSRM.searchLike(prefixText))
            {
                foreach (DS_Utility.v_selRawMatRow riga in tbl)
                {
                    matchingItems.Add(string.Format("{0}#{1}", riga.label, riga.value));
                    if (matchingItems.Count == SteamWare.memLayer.ML.confReadInt("maxNumSuggest"))
                    {
                        matchingItems.Add("...#");
                        return matchingItems.ToArray();
                    }
                }
                return matchingItems.ToArray();
            }
        }

        /// <summary>
        /// Returns every vocabulary row as "Lingua#Lemma#Traduzione", with no prefix filter and no
        /// cap. The size of the answer grows with the vocabulary table.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, XmlSerializeString = false, ResponseFormat = ResponseFormat.Json)]
        public string[] Vocabolario()
        {
            List<string> matchingItems = new List<string>();
            using (var tbl = selDataVoc.mgr.getVocabolario())
            {
                foreach (DataLayer_generic.VocabolarioRow riga in tbl)
                {
                    matchingItems.Add(string.Format("{0}#{1}#{2}", riga.Lingua, riga.Lemma, riga.Traduzione));
                }
                return matchingItems.ToArray();
            }
        }

        /// <summary>
        /// Inserts or updates one translation through upsertLemma. Success always returns an empty
        /// string. A database error is not caught here, so it reaches the caller as a failed web
        /// method call.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, XmlSerializeString = false, ResponseFormat = ResponseFormat.Json)]
        public string updateLemma(string lingua, string lemma, string traduzione)
        {
            string answ = "";
            selDataVoc.mgr.upsertLemma(lingua, lemma, traduzione);
            return answ;
        }
#endregion
    }
}
