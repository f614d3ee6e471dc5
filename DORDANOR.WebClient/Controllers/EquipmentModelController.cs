/*
 * Serves the web pages that list, view, create, edit and delete equipment models, reading and
 * writing them through the shared _Domain repositories and a single Save call per change. Index
 * filters, sorts and pages the model list, and createEqModelDetailsVM turns an entity into the
 * read-only view model used by the list, details and delete pages. Edit guards against lost
 * updates by round-tripping a timestamp string through the form and comparing it on post. Every
 * path that re-renders a form rebuilds the vendor dropdown, because ViewBag does not survive
 * between requests. Deletes are refused while equipment or documents still reference the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using DORDANOR.Domain;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Models.EquipmentModelVM;
using DORDANOR.WebClient.Util;

namespace DORDANOR.WebClient.Controllers
{
    public class EquipmentModelController : ControllerBase
    {
        /// <summary>
        /// Maps a grid column name to the entity property path that sorts it, since the
        /// Manufacturer column shows Vendor.VendorName and the entity has no Manufacturer property.
        /// </summary>
        private readonly IDictionary<string, string> _specialMappings = new Dictionary<string, string>
            {
                {"Manufacturer", "Vendor.VendorName"}
            };

        [Authorize]
        public ActionResult Index(
            string modelno = "",
            string name = "",
            int? manufacturerid = null,
            int page = 1,
            string sort = "ModelNo",
            string sortDir = "ASC")
        {
            // Converts the one-based page number to a page index, so page 1 skips nothing and page
            // 3 with a PageSize of 20 skips 40 rows.
            var skip = page - 1;

            // Echoes the filter values back so the search form keeps what the user typed.
            ViewBag.ModelNo = modelno;
            ViewBag.Name = name;
            ViewBag.Manufacturers = new SelectList(_Domain.VendorRepo.Items.OrderBy(vendor => vendor.VendorName), "VendorID", "VendorName");
            // The filters below are chained onto this query without running it; it only executes
            // at ToList and Count.
            var items = _Domain.EquipmentModelRepo.Items.Select(equipmentModel => equipmentModel);

            // Substring match; an empty or null filter adds no condition.
            if (!string.IsNullOrEmpty(modelno))
                items = items.Where(equipmentModel => equipmentModel.ModelNo.Contains(modelno));
            if (!string.IsNullOrEmpty(name))
                items = items.Where(equipmentModel => equipmentModel.ModelName.Contains(name));
            // A null manufacturer id means all manufacturers.
            if (manufacturerid.HasValue)
                items = items.Where(equipmentModel => equipmentModel.ManufacturerID == manufacturerid.Value);

            // Column names without a mapping go straight to SortBy as property names.
            if (_specialMappings.ContainsKey(sort))
                items = QueryHelper.SortBy(items, _specialMappings[sort], sortDir);
            else
                items = QueryHelper.SortBy(items, sort, sortDir);

            // The page is materialized by ToList before mapping, so createEqModelDetailsVM runs in
            // memory and only for the rows on this page.
            var eqModelDetailsVMItems = items.Skip(skip * PageSize).Take(PageSize).ToList().Select(x=>createEqModelDetailsVM(x));
            var viewModel = new GridViewModel<EquipmentModelDetailsViewModel>
            {
                PageNumber = page,
                PageSize = PageSize,
                TotalRecords = items.Count(),
                Records = eqModelDetailsVMItems
            };

            return View(viewModel);
        }

        /// <summary>
        /// Reads eqModel.Vendor.VendorName, so the model's Vendor must be available when this is
        /// called.
        /// </summary>
        private EquipmentModelDetailsViewModel createEqModelDetailsVM(EquipmentModel eqModel) {
            return new EquipmentModelDetailsViewModel
                {
                    ModelNo = eqModel.ModelNo,
                    ModelName = eqModel.ModelName,
                    Manufacturer = eqModel.Vendor.VendorName,
                    Remarks = eqModel.Remarks,
                    CreatedBy = eqModel.CreatedBy,
                    CreatedDate = eqModel.CreatedDate,
                    ModifiedBy = eqModel.ModifiedBy,
                    ModifiedDate = eqModel.ModifiedDate
                };
        }

        [Authorize]
        public ActionResult Details(string id)
        {
            // Returns null when no model has this number and throws if more than one does.
            var eqModel = _Domain.EquipmentModelRepo.Items.SingleOrDefault(x => x.ModelNo == id);
            if (eqModel == null) {
                // TempData keeps the message across the redirect to the shared error page.
                TempData["ErrorMessage"] = string.Format("Invalid Model No. : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            var viewModel = createEqModelDetailsVM(eqModel);
            return View(viewModel);
        }
        
        [Authorize(Roles = "Admin, ConfigureSettings"), HttpGet]
        public ActionResult Create()
        {
            ViewBag.Vendors = new SelectList(_Domain.VendorRepo.Items.OrderBy(vendor => vendor.VendorName), "VendorID", "VendorName");
            var viewModel = new CreateEquipmentModelViewModel();
            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings"), HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(CreateEquipmentModelViewModel viewModel)
        {
            if (ModelState.IsValid)
            {
                // Looks for an existing model with the same number, since ModelNo is the lookup
                // key for every other action.
                var oldEqModelList = _Domain.EquipmentModelRepo.Items.Where(equipmentModel => equipmentModel.ModelNo == viewModel.ModelNo);

                if (oldEqModelList.Count() > 0)
                {
                    var oldEqModel = oldEqModelList.Single();
                    // Clearing first leaves only the duplicate message, added under the empty key
                    // so it shows as a form-level error.
                    ModelState.Clear();
                    ModelState.AddModelError("", string.Format("Equipment Model <{0}> has been created by {1} at {2}.", oldEqModel.ModelNo, oldEqModel.CreatedBy, oldEqModel.CreatedDate.ToString("dd-MMM-yyyy HH:mm:ss")));

                    ViewBag.Vendors = new SelectList(_Domain.VendorRepo.Items.OrderBy(vendor => vendor.VendorName), "VendorID", "VendorName");
                    return View(viewModel);
                }
                else
                {
                    // Remarks and the Modified fields are not set here, so a new model starts with
                    // a null ModifiedDate, which Edit treats as a null stamp.
                    var eqModel = new EquipmentModel
                    {
                        ModelNo = viewModel.ModelNo,
                        ModelName = viewModel.Name,
                        ManufacturerID = viewModel.ManufacturerID,
                        CreatedBy = User.Identity.Name,
                        CreatedDate = DateTime.Now
                    };
                    
                    _Domain.EquipmentModelRepo.Add(eqModel);
                    _Domain.Save();

                    // After creating, the user goes straight on to attach documents to the new
                    // model number.
                    return RedirectToAction("AddDocumentByModel", "Documents", new { modelno = viewModel.ModelNo });
                }
            }
            else
            {
                ViewBag.Vendors = new SelectList(_Domain.VendorRepo.Items.OrderBy(vendor => vendor.VendorName), "VendorID", "VendorName");
                return View(viewModel);
            }
        }

        [Authorize(Roles = "Admin, ConfigureSettings"), HttpGet]
        public ActionResult Edit(string id)
        {
            var eqModel = _Domain.EquipmentModelRepo.Items.SingleOrDefault(x => x.ModelNo == id);

            
            if (eqModel == null) {
                TempData["ErrorMessage"] = string.Format("Invalid Model No. : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            ViewBag.Vendors = new SelectList(_Domain.VendorRepo.Items.OrderBy(vendor => vendor.VendorName), "VendorID", "VendorName");

            var viewModel = new EditEquipmentModelViewModel
            {
                ModelNo = eqModel.ModelNo,
                Name = eqModel.ModelName,
                Remarks = eqModel.Remarks,
                ManufacturerID = eqModel.ManufacturerID,
            };
            // The stamp is the modification time to the second as a 14-digit string; it stays null
            // for a model that was never edited.
            if (eqModel.ModifiedDate.HasValue)
                viewModel.LastModifiedDate = eqModel.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings"), HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(EditEquipmentModelViewModel viewModel)
        {
            if (ModelState.IsValid)
            {
                // ModelNo identifies the record and is never changed by this action, only the
                // other fields.
                var eqModel = _Domain.EquipmentModelRepo.Items.SingleOrDefault(x => x.ModelNo == viewModel.ModelNo);
                if (eqModel == null)
                {
                    TempData["ErrorMessage"] = string.Format("Invalid Model No. : {0}!", viewModel.ModelNo);
                    return RedirectToAction("Error", "Message");
                }
                string lastModifiedDate = null;
                if (eqModel.ModifiedDate.HasValue)
                    lastModifiedDate = eqModel.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

                // Optimistic concurrency check: string.Compare returns 0 for two nulls, so a
                // never-modified record still matches a form with no stamp, while any later save
                // changes the stored stamp and fails the match.
                if (string.Compare(lastModifiedDate, viewModel.LastModifiedDate) != 0)
                {
                    // Clearing ModelState makes the form render the fresh database values set
                    // below instead of the values the user posted.
                    ModelState.Clear();
                    ModelState.AddModelError("", string.Format("The data has been updated by {0} at {1} after your last query. So, your update is cancelled and the latest data is currently shown as below. You can proceed to do the modification again or back to the list.", eqModel.ModifiedBy, eqModel.ModifiedDate.Value.ToString("dd-MMM-yyyy HH:mm:ss")));
                    ViewBag.Vendors = new SelectList(_Domain.VendorRepo.Items.OrderBy(vendor => vendor.VendorName), "VendorID", "VendorName");
                    viewModel.Name = eqModel.ModelName;
                    viewModel.Remarks = eqModel.Remarks;
                    viewModel.ManufacturerID = eqModel.ManufacturerID;
                    // Sends the current stamp back so the user's next submit is compared against
                    // this latest version.
                    viewModel.LastModifiedDate = lastModifiedDate;

                    return View(viewModel);
                }
                else {
                    eqModel.ModelName = viewModel.Name;
                    eqModel.Remarks = viewModel.Remarks;
                    eqModel.ManufacturerID = viewModel.ManufacturerID;
                    eqModel.ModifiedBy = User.Identity.Name;
                    // Writing a new ModifiedDate changes the stamp, so any other open edit form
                    // for this model will fail the check above.
                    eqModel.ModifiedDate = DateTime.Now;

                    _Domain.Save();

                    return RedirectToAction("Index");
                }
            }
            else
            {
                ViewBag.Vendors = new SelectList(_Domain.VendorRepo.Items.OrderBy(vendor => vendor.VendorName), "VendorID", "VendorName");
                return View(viewModel);
            }
        }

        [Authorize(Roles = "Admin, ConfigureSettings"), HttpGet]
        public ActionResult Delete(string id)
        {
            // Shows a confirmation page; the actual delete happens in the POST action.
            var eqModel = _Domain.EquipmentModelRepo.Items.SingleOrDefault(x => x.ModelNo == id);
            if (eqModel == null) {
                TempData["ErrorMessage"] = string.Format("Invalid Model No. : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            var viewModel = createEqModelDetailsVM(eqModel);
            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings"), HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(EquipmentModelDetailsViewModel viewModel)
        {
            // Single throws if the posted model number matches no record.
            var eqModel = _Domain.EquipmentModelRepo.Items.Single(x => x.ModelNo == viewModel.ModelNo);
            // A model still referenced by any equipment or document link cannot be deleted.
            if (eqModel.Equipments.Count() > 0 || eqModel.EquipmentModelDocuments.Count() > 0)
            {
                ModelState.Clear();
                ModelState.AddModelError("", string.Format("Model No <{0}> is in used! Delete not allowed.", eqModel.ModelNo));
                // Refills the page from the stored entity rather than from the posted fields.
                viewModel = createEqModelDetailsVM(eqModel);
                return View(viewModel);
            }

            _Domain.EquipmentModelRepo.Delete(eqModel);
            _Domain.Save();

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Admin, ConfigureSettings"), HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult BatchDelete(string[] selectedRows)
        {
            // No checked rows posts no array at all, so there is nothing to delete.
            if (selectedRows == null) return RedirectToAction("Index");

            var models = new List<EquipmentModel>();
            // Every selected model is checked before any is removed; the first one still in use
            // aborts the whole batch with nothing deleted.
            foreach (string selectedRow in selectedRows)
            {
                var eqModel = _Domain.EquipmentModelRepo.Items.Single(x => x.ModelNo == selectedRow);
                if (eqModel.Equipments.Count() > 0 || eqModel.EquipmentModelDocuments.Count() > 0)
                {
                    // The message goes in TempData because the list page is reached by redirect.
                    TempData["ErrorMessage"] = string.Format("Model No <{0}> is in used! Delete not allowed.", eqModel.ModelNo);
                    return RedirectToAction("Index");
                }
                models.Add(eqModel);
            }

            // All checked models are removed and committed by one Save.
            foreach (var eqModel in models)
                _Domain.EquipmentModelRepo.Delete(eqModel);
            _Domain.Save();

            return RedirectToAction("Index");
        }

    }
}
