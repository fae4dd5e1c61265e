using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C2P {
    public partial class DiesGroupMan : System.Web.UI.Page {

    }
}
