/*
 * Serves a set of fixed content pages, one action per page, each returning the view named after
 * the action with no model or data lookup.
 */
using System.Web;
using System.Web.Mvc;

namespace Telvalia.Controllers
{
    public class StaticContentController : Controller
    {
        /// <summary>
        /// Adding a page means adding a parameterless action here and a view with the same name,
        /// since View() finds the view from the action name.
        /// </summary>
        public ActionResult TelvaliaSinghArya() => View();
        public ActionResult DrShyamaPrasadMukherjee() =>View();
        public ActionResult PanditDeendayalUpadhyay() =>View();
        public ActionResult RajmataShindia() =>View();
        public ActionResult KushabhauThackeray() =>View();
        public ActionResult AtalBihariVajpayee() =>View();
        public ActionResult TelvaliaKrishnaAdvani() =>View();
        public ActionResult DrBheemRao() => View();
        public ActionResult SantRavidas() => View();
        public ActionResult SantKabirdas() => View();
        public ActionResult MaharishiSupachSudarshan() => View();
        public ActionResult MaharishiBalmiki() => View();
        public ActionResult MahatmaJyotibaPhule() => View();
        public ActionResult SabitriBaiPhule() => View();
        public ActionResult RastiyaYojnaye() => View();
        public ActionResult RajyaYojnaye() => View();
        

    }
}
