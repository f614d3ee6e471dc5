/*
 * Base for MVC controllers that holds one unit of work, reads the page size and overdue-blocking
 * flag from app settings when constructed, and disposes the unit of work with the controller.
 */
using DORDANOR.Domain;
using System.Web;
using System.Web.Mvc;

namespace DORDANOR.WebClient.Controllers
{
	public abstract class ControllerBase : Controller
	{
		protected readonly IUnitOfWork _Domain;

		protected int PageSize;

		public ControllerBase()
			: this(new UnitOfWork())
		{

		}

		protected bool BlockTransactionIfOverdue = false;
		public ControllerBase(IUnitOfWork unitOfWork)
		{
			_Domain = unitOfWork;
			// The parses throw if either setting is missing or malformed, so the controller cannot
			// be constructed.
			PageSize = int.Parse(System.Configuration.ConfigurationManager.AppSettings["PageSize"]);
			BlockTransactionIfOverdue = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["BlockTransactionIfOverdue"]);

		}
		protected override void Dispose(bool disposing)
		{
			_Domain.Dispose();
			base.Dispose(disposing);
		}
	}
}
