/*
 * Serves list, detail, create, edit and delete pages for Location records, reading and writing
 * them through the repository and Save call on the inherited _Domain object. Index filters, sorts
 * and pages a query, and the pages that show one record fill their view model through
 * createLocationDetailsVM. Edit carries the record's ModifiedDate in the form as a yyyyMMddHHmmss
 * string and compares it on post to catch edits made by someone else in between. Details, the Edit
 * GET and the Delete GET, plus the Edit POST, handle an unknown ID by putting a message in
 * TempData and redirecting to the Error action of MessageController.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Models.LocationVM;
using DORDANOR.WebClient.Util;
using DORDANOR.Domain;

namespace DORDANOR.WebClient.Controllers
{
    public class LocationController : ControllerBase
    {
        [Authorize]
        public ActionResult Index(int? id = null, string name = "", int page = 1, string sort = "LocationName", string sortDir = "ASC")
        {
            ViewBag.ID = id;
            ViewBag.Name = name;

            // The page argument is 1-based while Skip needs a 0-based index; for example page 3
            // with a PageSize of 10 skips 20 rows and shows rows 21 to 30.
            int pageIndex = page - 1;

            IQueryable<Location> locations
                = (from location in _Domain.LocationRepo.Items select location);

            // The ID and name filters stack, so when both are given a row must match both; an
            // empty name adds no name filter.
            if (id.HasValue)
                locations = locations.Where(location => location.LocationID == id.Value);

            if (!string.IsNullOrEmpty(name))
                locations = locations.Where(location => location.LocationName.Contains(name));

            locations = locations.SortBy(sort, sortDir);

            // ToList loads the current page first, so createLocationDetailsVM, a plain C# method,
            // runs on loaded objects rather than inside the query.
            var records = (from x in locations.Skip(pageIndex * base.PageSize).Take(base.PageSize).ToList()
                           select createLocationDetailsVM(x));


            // TotalRecords counts the filtered query without Skip and Take, so the pager sees the
            // full number of matches; this runs as a separate query.
            var viewModel = new GridViewModel<LocationDetailsViewModel>()
            {
                PageNumber = page,
                PageSize = base.PageSize,
                TotalRecords = locations.Count(),
                Records = records
            };

            return View(viewModel);
        }

        /// <summary>
        /// Copies the stored fields into the read-only view model used by Index, Details and both
        /// Delete actions.
        /// </summary>
        private LocationDetailsViewModel createLocationDetailsVM(Location location)
        {
            return new LocationDetailsViewModel()
            {
                LocationID = location.LocationID,
                LocationName = location.LocationName,
                Remarks = location.Remarks,
                CreatedBy = location.CreatedBy,
                CreatedDate = location.CreatedDate,
                ModifiedBy = location.ModifiedBy,
                ModifiedDate = location.ModifiedDate
            };
        }

        [Authorize]
        public ActionResult Details(int id)
        {
            // SingleOrDefault yields null when no row has this ID, which leads to the redirect
            // below.
            var location = (from x in _Domain.LocationRepo.Items where x.LocationID == id select x).SingleOrDefault();
            if (location == null)
            {
                TempData["ErrorMessage"] = string.Format("Invalid Location ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }
            var viewModel = createLocationDetailsVM(location);
            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpGet]
        public ActionResult Create()
        {
            var viewModel = new CreateLocationViewModel();
            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(CreateLocationViewModel viewModel)
        {
            IQueryable<Location> locations;

            // An invalid form is shown again with its validation errors and nothing is saved.
            if (ModelState.IsValid == false)
                return View(viewModel);

            // Check dupicated
            locations = _Domain.LocationRepo.Items.Where(location => String.Compare(location.LocationName, viewModel.Name, true) == 0);                                   

            // The comparison passes true for ignoreCase, so a name differing from an existing one
            // only in letter case counts as a duplicate.
            if (locations.Count() > 0)
            {
                // Clearing ModelState first leaves the duplicate message as the only error on the
                // redisplayed form.
                ModelState.Clear();
                ModelState.AddModelError("", "Location Name <" + viewModel.Name + "> already exist in the system!");
                return View(viewModel);
            }

            // ModifiedBy and ModifiedDate stay unset, so a new record has a null ModifiedDate,
            // which Edit turns into a null concurrency token.
            var location = new Location()
                {
                    LocationName = viewModel.Name,
                    Remarks = viewModel.Remarks,
                    CreatedBy = User.Identity.Name,
                    CreatedDate = DateTime.Now
                };

            _Domain.LocationRepo.Add(location);
            _Domain.Save();

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpGet]
        public ActionResult Edit(int id)
        {
            var location = (from x in _Domain.LocationRepo.Items where x.LocationID == id select x).SingleOrDefault();
            if (location == null)
            {
                TempData["ErrorMessage"] = string.Format("Invalid Location ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            EditLocationViewModel viewModel = new EditLocationViewModel()
            {
                ID = location.LocationID,
                Name = location.LocationName,
                Remarks = location.Remarks
            };

            // A record never edited keeps LastModifiedDate null; the POST treats null as the
            // expected token for such a record.
            if (location.ModifiedDate != null)
                viewModel.LastModifiedDate = location.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(EditLocationViewModel viewModel)
        {
            IQueryable<Location> locations;

            if (ModelState.IsValid == false)
                return View(viewModel);

            // Check dupicated
            locations = _Domain.LocationRepo.Items.Where(location => String.Compare(location.LocationName, viewModel.Name, true) == 0
                                                                     && location.LocationID != viewModel.ID);

            // The record being edited is excluded, so saving it under its own name does not count
            // as a duplicate.
            if (locations.Count() > 0)
            {
                ModelState.Clear();
                ModelState.AddModelError("", "Location Name <" + viewModel.Name + "> already exist in the system!");
                return View(viewModel);
            }

            // The record may have been deleted after the form was loaded.
            var entity = _Domain.LocationRepo.Items.SingleOrDefault(x => x.LocationID == viewModel.ID);
            if (entity == null)
            {
                TempData["ErrorMessage"] = string.Format("Invalid Location ID : {0}!", viewModel.ID);
                return RedirectToAction("Error", "Message");
            }

            // Check concurrency
            string sLastModifiedDate = null;
            // The stored stamp is formatted exactly as in the Edit GET so both strings can be
            // compared directly; the format keeps whole seconds only.
            if (entity.ModifiedDate != null)
                sLastModifiedDate = entity.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

            // Two nulls compare as equal, so an unedited record passes; if another user saved in
            // between, the stored stamp no longer matches the one posted and the update is
            // refused.
            if (String.Compare(sLastModifiedDate, viewModel.LastModifiedDate) != 0)
            {
                ModelState.Clear();
                ModelState.AddModelError("", String.Format("The data has been updated by {0} at {1} after your last query. So, your update is cancelled and the latest data is currently shown as below. You can proceed to do the modification again or back to the list.", entity.ModifiedBy, entity.ModifiedDate.Value.ToString("dd-MMM-yyyy HH:mm:ss")));
                // The form is refilled with the stored values and the current token, so a resubmit
                // applies to the latest data.
                viewModel.Name = entity.LocationName;
                viewModel.Remarks = entity.Remarks;
                viewModel.LastModifiedDate = sLastModifiedDate;
                return View(viewModel);
            }

            entity.LocationName = viewModel.Name;
            entity.Remarks = viewModel.Remarks;
            entity.ModifiedBy = User.Identity.Name;
            // This new ModifiedDate becomes the token that the next edit must post back.
            entity.ModifiedDate = DateTime.Now;

            _Domain.Save();

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpGet]
        public ActionResult Delete(int id)
        {
            var location = (from x in _Domain.LocationRepo.Items where x.LocationID == id select x).SingleOrDefault();
            if (location == null)
            {
                TempData["ErrorMessage"] = string.Format("Invalid Location ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }
            var viewModel = createLocationDetailsVM(location);
            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(LocationDetailsViewModel viewModel)
        {
            // Single throws when no row has this ID, unlike the GET, which redirects.
            var entity = _Domain.LocationRepo.Items.Single(x => x.LocationID == viewModel.LocationID);

            // A location referenced by any equipment, equipment location history or station cannot
            // be deleted.
            if (entity.Equipments.Count() > 0 || entity.EquipmentLocationHistories.Count() > 0 || entity.Stations.Count() > 0)
            {
                ModelState.Clear();
                ModelState.AddModelError("", string.Format("Location <{0}> is in used! Delete not allowed.", entity.LocationName));
                // The view model is rebuilt from the stored record, so the page shows current data
                // rather than what was posted.
                viewModel = createLocationDetailsVM(entity);
                return View(viewModel);
            }

            _Domain.LocationRepo.Delete(entity);
            _Domain.Save();

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult BatchDelete(int[] selectedRows)
        {
            // No selected rows means nothing to delete; the list is shown again.
            if (selectedRows == null)
                return RedirectToAction("Index");

            List<Location> items = new List<Location>();

            // Every selected row is checked before any delete, so one in-use location cancels the
            // whole batch and nothing is removed.
            foreach (var selectedRow in selectedRows)
            {
                var entity = _Domain.LocationRepo.Items.Single(x => x.LocationID == selectedRow);

                if (entity.Equipments.Count() > 0 || entity.EquipmentLocationHistories.Count() > 0 || entity.Stations.Count() > 0)
                {
                    // The message goes in TempData because a redirect follows rather than a view
                    // with ModelState.
                    TempData["ErrorMessage"] = string.Format("Location <{0}> is in used! Delete not allowed.", entity.LocationName);
                    return RedirectToAction("Index"); 
                }

                items.Add(entity);
            }

            foreach(var item in items)
            {
                _Domain.LocationRepo.Delete(item);
            }
            // One Save call commits all the queued deletes together.
            _Domain.Save();

            return RedirectToAction("Index"); 
        }
    }
}
