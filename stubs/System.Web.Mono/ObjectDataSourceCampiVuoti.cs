// Stand-in for a behaviour of .NET's ObjectDataSource that Mono's System.Web lacks: on insert, a
// declared parameter whose field is handed over empty reaches the Inserting handlers as null
// (ConvertEmptyStringToNull). Mono converts it, then merges the form's empty string back in.
using System.Web.UI.WebControls;

namespace C2P.WebUserControls
{
    /// <summary>
    /// ObjectDataSource che passa come null i campi vuoti dei parametri di insert dichiarati
    /// </summary>
    public class ObjectDataSourceCampiVuoti : ObjectDataSource
    {
        public ObjectDataSourceCampiVuoti()
        {
            // primo gestore dell'evento: quelli del markup leggono già i null
            Inserting += (sender, e) =>
            {
                foreach (Parameter p in InsertParameters)
                {
                    if (p.ConvertEmptyStringToNull && "".Equals(e.InputParameters[p.Name]))
                    {
                        e.InputParameters[p.Name] = null;
                    }
                }
            };
        }
    }
}
