/*
 * Renders the Error view; LocationController redirects here after storing ErrorMessage.
 */
using System.Web;
using System.Web.Mvc;

namespace DORDANOR.WebClient.Controllers
{
    public class MessageController : Controller
    {
        public ActionResult Error()
        {
            return View();
        }
    }
}
