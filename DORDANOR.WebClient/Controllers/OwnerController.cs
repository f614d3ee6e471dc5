/*
 * Serves the owner screens: a filtered, sorted and paged list, plus details, create, edit and
 * delete pages. Owners are read and written through _Domain, and each change is committed with
 * _Domain.Save(). Index and Details need only a signed-in user. Every write action needs the Admin
 * or ConfigureSettings role, and every post needs an anti-forgery token. Edit compares
 * modified-date stamps to detect concurrent saves, and deletion is refused while equipment still
 * references the owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using OfficeOpenXml;
using DORDANOR.Domain;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Models.OwnerVM;
using DORDANOR.WebClient.Util;

namespace DORDANOR.WebClient.Controllers
{
    public class OwnerController : ControllerBase
    {
        [Authorize]
        public ActionResult Index(int? id = null, string name = "", int page = 1, string sort = "OwnerName", string sortDir = "ASC")
        {
            ViewBag.ID = id;
            ViewBag.Name = name;

            // Pages arrive 1-based but Skip needs a 0-based index: with page 3 and a PageSize of
            // 10, 20 records are skipped and the next 10 taken.
            var pageIndex = page - 1;

            IQueryable<Owner> query = _Domain.OwnerRepo.Items.Select(owner => owner);

            // Each filter narrows the same query, so id and name combine with AND, and name is a
            // substring match on OwnerName.
            if (id != null)
                query = query.Where(owner => owner.OwnerID == id);

            if (!String.IsNullOrEmpty(name))
                query = query.Where(owner => owner.OwnerName.Contains(name));

            // Sorting comes before paging, so each page is cut from the sorted sequence; the
            // defaults sort by OwnerName ascending.
            query = QueryHelper.SortBy(query, sort, sortDir);

            // ToList fetches only this page, so createOwnerDetailsVM runs in memory over those
            // records rather than inside the query.
            IEnumerable<OwnerDetailsViewModel> viewModelOwner =
                    query
                    .Skip(pageIndex * PageSize)
                    .Take(PageSize)
                    .ToList()
                    .Select(x => createOwnerDetailsVM(x));

            // TotalRecords counts every owner matching the filters, not only the fetched page.
            var viewModel = new GridViewModel<OwnerDetailsViewModel>
            {
                PageNumber = page,
                PageSize = PageSize,
                TotalRecords = query.Count(),
                Records = viewModelOwner
            };

            return View(viewModel);
        }

        /// <summary>
        /// Copies an owner's identity and audit fields into the view model used by Index, Details
        /// and both Delete actions.
        /// </summary>
        private OwnerDetailsViewModel createOwnerDetailsVM(Owner owner)
        {
            return new OwnerDetailsViewModel()
            {
                OwnerID = owner.OwnerID,
                OwnerName = owner.OwnerName,
                CreatedBy = owner.CreatedBy,
                CreatedDate = owner.CreatedDate,
                ModifiedBy = owner.ModifiedBy,
                ModifiedDate = owner.ModifiedDate
            };
        }

        [Authorize]
        public ActionResult Details(int id)
        {
            // An unknown id gives null and leads to the error page; TempData keeps the message
            // across the redirect.
            var owner = _Domain.OwnerRepo.Items.SingleOrDefault(x => x.OwnerID == id);
            if (owner == null)
            {
                TempData["ErrorMessage"] = String.Format("Invalid Owner ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }
            OwnerDetailsViewModel viewmodel = createOwnerDetailsVM(owner);
            return View(viewmodel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpGet]
        public ActionResult Create()
        {
            var viewModelOwner = new CreateOwnerViewModel();

            return View(viewModelOwner);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(CreateOwnerViewModel viewModel)
        {
            if (ModelState.IsValid)
            {
                // The signed-in user's name and the server's local time become the audit fields,
                // and ModifiedBy and ModifiedDate are not set here.
                Owner owner = new Owner()
                {
                    OwnerName = viewModel.Name,
                    CreatedBy = User.Identity.Name,
                    CreatedDate = DateTime.Now
                };

                _Domain.OwnerRepo.Add(owner);
                _Domain.Save();

                return RedirectToAction("Index");
            }
            else
            {
                return View(viewModel);
            }
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpGet]
        public ActionResult Edit(int id)
        {
            var owner = _Domain.OwnerRepo.Items.SingleOrDefault(x => x.OwnerID == id);
            if (owner == null)
            {
                TempData["ErrorMessage"] = String.Format("Invalid Owner ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            var viewModel = new EditOwnerViewModel()
            {
                ID = owner.OwnerID,
                Name = owner.OwnerName
            };

            // The modified date, to the second, becomes a stamp the form posts back; an owner with
            // no modified date leaves it null.
            if (owner.ModifiedDate != null)
                viewModel.LastModifiedDate = owner.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(EditOwnerViewModel viewModel)
        {
            if (ModelState.IsValid)
            {
                var owner = _Domain.OwnerRepo.Items.SingleOrDefault(x => x.OwnerID == viewModel.ID);
                if (owner == null)
                {
                    TempData["ErrorMessage"] = String.Format("Invalid Owner ID : {0}!", viewModel.ID);
                    return RedirectToAction("Error", "Message");
                }

                // The stored stamp is rebuilt in the same format for comparison; when both are
                // null, neither side has seen a modification.
                string lastModifiedDate = null;
                if (owner.ModifiedDate != null)
                    lastModifiedDate = owner.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

                // Any difference means the owner was saved after this form was loaded, so the post
                // is rejected instead of overwriting that change.
                if (String.Compare(lastModifiedDate, viewModel.LastModifiedDate) != 0)
                {
                    ModelState.AddModelError("", String.Format("The data has been updated by {0} at {1} after your last query. {2}{3}",
                        owner.ModifiedBy, owner.ModifiedDate.Value.ToString("dd-MMM-yyyy HH:mm:ss"),
                        "So, your update is cancelled and the latest data is currently shown as below. ",
                        "You can proceed to do the modification again or back to the list."));

                    viewModel.Name = owner.OwnerName;
                    viewModel.LastModifiedDate = lastModifiedDate;
                    return View(viewModel);
                }
                else
                {
                    // Updating ModifiedDate changes the stamp, so any other form still holding the
                    // old stamp is rejected when posted.
                    owner.OwnerName = viewModel.Name;
                    owner.ModifiedBy = User.Identity.Name;
                    owner.ModifiedDate = DateTime.Now;

                    _Domain.Save();

                    return RedirectToAction("Index");
                }
            }
            else
            {
                return View(viewModel);
            }
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpGet]
        public ActionResult Delete(int id)
        {
            var owner = _Domain.OwnerRepo.Items.SingleOrDefault(x => x.OwnerID == id);
            if (owner == null)
            {
                TempData["ErrorMessage"] = String.Format("Invalid Owner ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }
            var viewModel = createOwnerDetailsVM(owner);
            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(OwnerDetailsViewModel viewModel)
        {
            Owner owner = _Domain.OwnerRepo.Items.Single(x => x.OwnerID == viewModel.OwnerID);
            // An owner referenced by any equipment cannot be deleted; the page is shown again with
            // an error.
            if (owner.Equipments.Count() > 0)
            {
                // Clearing ModelState makes the redisplayed fields come from the reloaded owner
                // rather than the posted values, leaving only the new error.
                ModelState.Clear();
                ModelState.AddModelError("", String.Format("Owner <{0}> is in used! Delete not allowed.",
                    owner.OwnerName));
                viewModel = createOwnerDetailsVM(owner);
                return View(viewModel);
            }

            _Domain.OwnerRepo.Delete(owner);
            _Domain.Save();

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult BatchDelete(int[] selectedRows)
        {
            // When no row is ticked, model binding leaves selectedRows null and nothing is
            // deleted.
            if (selectedRows == null)
                return RedirectToAction("Index");

            List<Owner> ownersToBeDeleted = new List<Owner>();
            Owner owner;
            // Every selected owner is checked before any deletion, so one owner in use aborts the
            // whole batch; the message goes in TempData because the response is a redirect.
            foreach (int selectedRow in selectedRows)
            {
                owner = _Domain.OwnerRepo.Items.Single(x => x.OwnerID == selectedRow);

                if (owner.Equipments.Count() > 0)
                {
                    TempData["ErrorMessage"] = String.Format("Owner <{0}> is in used! Delete not allowed.",
                        owner.OwnerName);
                    return RedirectToAction("Index");
                }

                ownersToBeDeleted.Add(owner);
            }

            foreach (var ownerToBeDeleted in ownersToBeDeleted)
            {
                _Domain.OwnerRepo.Delete(ownerToBeDeleted);
            }
            _Domain.Save();

            return RedirectToAction("Index");
        }
    }
}
