/*
 * Serves the vendor pages: a filtered, sorted, paged list, a details view, and create, edit,
 * delete and batch-delete forms. Each action reads or changes vendors through the shared _Domain
 * object's VendorRepo, and changes are written only when _Domain.Save runs after Add, property
 * changes or Delete. Edits carry the vendor's last modified time in the form as a yyyyMMddHHmmss
 * string and refuse the update when another save happened first. Deletes are refused while any
 * equipment, equipment model or maintenance history still refers to the vendor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DORDANOR.Domain;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Models.VendorVM;
using DORDANOR.WebClient.Util;

namespace DORDANOR.WebClient.Controllers
{
    public class VendorController : ControllerBase
    {
        #region Index

        /// <summary>
        /// Any signed-in user may list vendors. page is 1-based, and a sortDir other than exactly
        /// "ASC" sorts descending, as decided in SortBy.
        /// </summary>
        [Authorize]
        public ActionResult Index(int? id = null, string name = "", int page = 1, string sort = "VendorName", string sortDir = "ASC")
        {
            // Hands the filter values back to the view along with the grid.
            ViewBag.ID = id;
            ViewBag.Name = name;

            // Turns the 1-based page into a zero-based offset: page 3 with a page size of 10 skips
            // 20 rows and takes the next 10.
            var pageNumber = page - 1;
            IQueryable<Vendor> query = _Domain.VendorRepo.Items.Select(vendor => vendor);

            // The filters stack, so with both id and name given a vendor must match both.
            if (id != null)
                query = query.Where(vendor => vendor.VendorID == id.Value);

            if (!String.IsNullOrEmpty(name))
                query = query.Where(vendor => vendor.VendorName.Contains(name));

            query = query.SortBy(sort, sortDir);

            // ToList runs the page query first, so the mapping to view models happens in memory on
            // at most PageSize rows.
            var data = query.Skip(pageNumber * PageSize).Take(PageSize).ToList()
                    .Select(x => createVendorDetailsVM(x));

            // TotalRecords counts the filtered query without Skip and Take, so it is the number of
            // matches across all pages; this runs as a second query.
            var model = new GridViewModel<VendorDetailsViewModel>
            {
                PageNumber = page,
                PageSize = PageSize,
                TotalRecords = query.Count(),
                Records = data
            };

            return View(model);
        }

        /// <summary>
        /// Copies the vendor's fields, audit fields included, into the view model shared by Index,
        /// Details and Delete.
        /// </summary>
        private VendorDetailsViewModel createVendorDetailsVM(Vendor vendor)
        {
            return new VendorDetailsViewModel()
            {
                VendorID = vendor.VendorID,
                VendorName = vendor.VendorName,
                Remarks = vendor.Remarks,
                CreatedBy = vendor.CreatedBy,
                CreatedDate = vendor.CreatedDate,
                ModifiedBy = vendor.ModifiedBy,
                ModifiedDate = vendor.ModifiedDate
            };
        }

        #endregion

        #region Details

        [Authorize]
        public ActionResult Details(int id)
        {

            // SingleOrDefault gives null for an unknown ID, which the branch below handles.
            var model = _Domain.VendorRepo.Items.SingleOrDefault(x => x.VendorID == id);
            if (model == null)
            {
                // TempData keeps the message across the redirect to the shared error page.
                TempData["ErrorMessage"] =
                    String.Format("Invalid Vendor ID : {0}!", id);

                return RedirectToAction("Error", "Message");
            }

            var viewModel = createVendorDetailsVM(model);

            return View(viewModel);
        }

        #endregion

        #region Create

        /// <summary>
        /// Only users in the Admin or ConfigureSettings role may create vendors; the GET action
        /// returns an empty form.
        /// </summary>
        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpGet]
        public ActionResult Create()
        {
            var viewModel = new CreateVendorViewModel();

            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(CreateVendorViewModel viewModel)
        {
            // Invalid input redisplays the form with the posted values and validation messages.
            if (ModelState.IsValid)
            {
                // The audit fields come from the signed-in user and the server's local clock; the
                // modified fields stay unset until the first edit.
                var model = new Vendor
                {
                    VendorName = viewModel.Name,
                    Remarks = viewModel.Remarks,
                    CreatedBy = User.Identity.Name,
                    CreatedDate = DateTime.Now
                };

                _Domain.VendorRepo.Add(model);
                // Add only stages the vendor; Save writes it.
                _Domain.Save();

                return RedirectToAction("Index");
            }

            return View(viewModel);
        }

        #endregion

        #region Edit

        [HttpGet]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        public ActionResult Edit(int id)
        {
            var model = _Domain.VendorRepo.Items.SingleOrDefault(x => x.VendorID == id);

            if (model == null)
            {
                TempData["ErrorMessage"] =
                    String.Format("Invalid Vendor ID : {0}!", id);

                return RedirectToAction("Error", "Message");
            }

            var viewModel = new EditVendorViewModel()
            {
                ID = model.VendorID,
                Name = model.VendorName,
                Remarks = model.Remarks
            };

            // The last modified time, to the second, goes into the form as a concurrency token; a
            // vendor never edited leaves it null.
            if (model.ModifiedDate != null)
                viewModel.LastModifiedDate = model.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(EditVendorViewModel viewModel)
        {
            if (ModelState.IsValid)
            {
                // A vendor deleted since the form was loaded goes to the error page.
                var model = _Domain.VendorRepo.Items.SingleOrDefault(x => x.VendorID == viewModel.ID);
                if (model == null)
                {
                    TempData["ErrorMessage"] = String.Format("Invalid Vendor ID : {0}!", viewModel.ID);
                    return RedirectToAction("Error", "Message");
                }

                // Rebuilds the token from the stored row in the same format as the GET action, so
                // the two strings can be compared.
                string currentLastModifiedDate = null;
                if (model.ModifiedDate != null)
                    currentLastModifiedDate = model.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

                // String.Compare treats two nulls as equal, so a vendor never edited passes; any
                // difference means a save happened after the form was loaded.
                if (String.Compare(currentLastModifiedDate, viewModel.LastModifiedDate) != 0)
                {
                    // Clearing ModelState makes the form helpers show the reloaded values set
                    // below instead of the posted ones.
                    ModelState.Clear();
                    ModelState.AddModelError("", String.Format("The data has been updated by {0} at {1} after your last query. So, your update is cancelled and the latest data is currently shown as below. You can proceed to do the modification again or back to the list.",
                        model.ModifiedBy, model.ModifiedDate.Value.ToString("dd-MMM-yyyy HH:mm:ss")));

                    viewModel.Name = model.VendorName;
                    viewModel.Remarks = model.Remarks;
                    // Handing back the current token lets the user resubmit over the latest data.
                    viewModel.LastModifiedDate = currentLastModifiedDate;

                    return View(viewModel);
                }

                model.VendorName = viewModel.Name;
                model.Remarks = viewModel.Remarks;
                model.ModifiedBy = User.Identity.Name;
                // Setting ModifiedDate changes the token, so any other form loaded before this
                // save will be refused.
                model.ModifiedDate = DateTime.Now;

                _Domain.Save();

                return RedirectToAction("Index");
            }

            return View(viewModel);
        }

        #endregion

        #region Delete

        [HttpGet]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        public ActionResult Delete(int id)
        {
            var model = _Domain.VendorRepo.Items.SingleOrDefault(x => x.VendorID == id);

            if (model == null)
            {
                TempData["ErrorMessage"] =
                    String.Format("Invalid Vendor ID : {0}!", id);

                return RedirectToAction("Error", "Message");
            }

            var viewModel = createVendorDetailsVM(model);

            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(VendorDetailsViewModel viewModel)
        {
            // Single throws if no vendor has this ID.
            var model = _Domain.VendorRepo.Items.Single(x => x.VendorID == viewModel.VendorID);

            // A vendor still referenced by equipment, equipment models or maintenance history is
            // kept, and the form is redisplayed with the error and the stored values.
            if (model.Equipments.Count() > 0
                || model.EquipmentMaintenanceHistories.Count() > 0
                || model.EquipmentModels.Count() > 0)
            {
                ModelState.Clear();
                ModelState.AddModelError("", String.Format("Vendor <{0}> is in used! Delete not allowed.", model.VendorName));

                viewModel = createVendorDetailsVM(model);
                return View(viewModel);
            }

            _Domain.VendorRepo.Delete(model);
            _Domain.Save();

            return RedirectToAction("Index");
        }

        [HttpPost]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult BatchDelete(int[] selectedRows)
        {
            // When no rows are ticked no array is posted, so nothing is deleted.
            if (selectedRows == null)
                return RedirectToAction("Index");

            var deleteRecords = new List<Vendor>();
            // Every selected vendor is checked before any is deleted: one vendor in use cancels
            // the whole batch, with its name in the message shown on the list.
            foreach (var selectedRow in selectedRows)
            {
                var record = _Domain.VendorRepo.Items.Single(x => x.VendorID == selectedRow);

                if (record.Equipments.Count() > 0
                || record.EquipmentMaintenanceHistories.Count() > 0
                || record.EquipmentModels.Count() > 0)
                {
                    TempData["ErrorMessage"] =
                        String.Format("Vendor <{0}> is in used! Delete not allowed.", record.VendorName);

                    return RedirectToAction("Index");
                }

                deleteRecords.Add(record);
            }

            // All deletes are staged first and written together by the single Save.
            foreach (var deleteRecord in deleteRecords)
            {
                _Domain.VendorRepo.Delete(deleteRecord);
            }

            _Domain.Save();

            return RedirectToAction("Index");
        }

        #endregion
    }
}
