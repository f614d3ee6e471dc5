/*
 * Serves the equipment register's web pages: a filtered, sorted and paged list, a details page,
 * create, edit, single and batch delete, an Excel export using the same filters, and a status
 * change between active, inactive and disposed. Each action reads entities through the
 * repositories on _Domain, changes them in place and persists them with a single _Domain.Save
 * call. Entities become display models through createEquipmentDetailsVM and createEqMntDetailsVM.
 * Every action that returns a form with dropdowns first fills ViewBag through
 * prepareSelectionData. GetEquipmentID proposes an ID from a category's prefix and counter, a
 * successful Create advances that counter, and Edit uses the stored ModifiedDate as a token to
 * refuse changes made against stale data.
 */
using DORDANOR.Domain;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Models.EquipmentMaintenanceVM;
using DORDANOR.WebClient.Models.EquipmentVM;
using DORDANOR.WebClient.Util;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;


namespace DORDANOR.WebClient.Controllers
{
   public class EquipmentController : ControllerBase
    { 
        /// <summary>
        /// Maps grid sort keys that name a related entity to a sortable property path on that
        /// entity, so sorting by "Owner" orders by Owner.OwnerName rather than by the navigation
        /// object. "Manufacturer" goes two levels deep through the model's vendor, the same path
        /// createEquipmentDetailsVM uses to fill Manufacturer.
        /// </summary>
        private readonly IDictionary<string, string> _specialMappings = new Dictionary<string, string>
        {
            { "Location", "Location.LocationName" },
            { "Owner", "Owner.OwnerName" },
            { "Category", "Category.CategoryName" },
            { "Station", "Station.StationName" },
            { "Vendor", "Vendor.VendorName" },
            { "Manufacturer", "EquipmentModel.Vendor.VendorName" }
        };
            
        /// <summary>
        /// Every filter is optional: a null or empty value leaves it out, and each supplied value
        /// narrows the result further, so the filters combine as AND. Sorting defaults to
        /// EquipmentID ascending.
        /// </summary>
        [Authorize]
        public ActionResult Index
            (string id = "", int? categoryid = null, string modelno = "", int? manufacturerid = null, int? locationid = null, 
            int? stationid = null, int? vendorid = null, int? ownerid = null, bool? isactive = null, bool? isdisposed = null, bool? requirecalibration = null,
            int page=1, string sort="EquipmentID",string sortDir="ASC")
        {
            // page is 1-based and skip counts whole pages, not rows; for example, page 3 with a
            // PageSize of 20 gives skip 2, and Skip(2 * 20) passes over 40 rows.
            var skip = page - 1;

            // The incoming filter values are copied back into ViewBag, where the view can read
            // them again after the request.
            ViewBag.ID = id;
            ViewBag.CategoryID = categoryid;
            ViewBag.ModelNo = modelno;
            ViewBag.ManufacturerID = manufacturerid;
            ViewBag.LocationID = locationid;
            ViewBag.StationID = stationid;
            ViewBag.VendorID = vendorid;
            ViewBag.OwnerID = ownerid;
            ViewBag.IsActive = isactive;
            ViewBag.IsDisposed = isdisposed;
            ViewBag.RequireCalibration = requirecalibration;

            prepareSelectionData();

            // The identity Select turns Items into a query variable, so each conditional Where
            // below can be reassigned onto it.
            var records = _Domain.EquipmentRepo.Items.Select(equipment => equipment);
             
            // The ID filter matches any part of the ID through Contains, while the model number
            // filter below needs an exact match.
            if (!string.IsNullOrEmpty(id))
                records = records.Where(equipment => equipment.EquipmentID.Contains(id));

            if (categoryid.HasValue)
                records = records.Where(equipment => equipment.CategoryID == categoryid.Value);

            if (!string.IsNullOrEmpty(modelno))
                records = records.Where(equipment => equipment.ModelNo == modelno);

            // The manufacturer is matched through the equipment's model, which is separate from
            // the equipment's own VendorID filtered further down.
            if (manufacturerid.HasValue)
                records = records.Where(equipment => equipment.EquipmentModel.ManufacturerID == manufacturerid);

            if (locationid.HasValue)
                records = records.Where(equipment => equipment.LocationID == locationid);

            if (stationid.HasValue)
                records = records.Where(equipment => equipment.StationID == stationid);

            if (vendorid.HasValue)
                records = records.Where(equipment => equipment.VendorID == vendorid.Value);

            if (ownerid.HasValue)
                records = records.Where(equipment => equipment.OwnerID == ownerid.Value);

            if (isactive.HasValue)
                records = records.Where(equipment => equipment.IsActive == isactive.Value);

            if (isdisposed.HasValue)
                records = records.Where(equipment => equipment.IsDisposed == isdisposed.Value);

            if (requirecalibration.HasValue)
                records = records.Where(equipment => equipment.RequireCalibration == requirecalibration.Value);

            // Keys found in _specialMappings are replaced by their property path; any other sort
            // value goes to SortBy unchanged, together with sortDir.
            records = _specialMappings.ContainsKey(sort)?
                records.SortBy(_specialMappings[sort], sortDir):
                records.SortBy(sort, sortDir);

            // Sorting happens before paging, so each page is a slice of the ordered result. ToList
            // loads only the current page, and the Select that follows is lazy, so
            // createEquipmentDetailsVM runs when the view enumerates Records.
            var equipments = records.Skip(skip * PageSize)
                              .Take(PageSize)
                              .ToList()
                              .Select(x => createEquipmentDetailsVM(x));

            // TotalRecords counts the filtered query without Skip and Take, so it gives the number
            // of matching rows across all pages, not just this one.
            var vm = new GridViewModel<EquipmentDetailsViewModel>
                {
                    PageNumber = page,
                    PageSize = PageSize,
                    TotalRecords = records.Count(),
                    Records=equipments
                };

            return View(vm);
        }

        /// <summary>
        /// Flattens an entity into the display model. EquipmentModel.Vendor, Location, Owner and
        /// Category are dereferenced with no check, so they must be loaded and non-null. Vendor and
        /// Station are optional, and their names stay unset when they are null.
        /// </summary>
        private EquipmentDetailsViewModel createEquipmentDetailsVM(Equipment equipment)
        {
            var vm = new EquipmentDetailsViewModel
            {       
                EquipmentID = equipment.EquipmentID,
                EquipmentName = equipment.EquipmentName,
                SerialNo = equipment.SerialNo,
                AssetNo = equipment.AssetNo,
                ModelNo = equipment.ModelNo,
                Manufacturer = equipment.EquipmentModel.Vendor.VendorName,
                Description = equipment.Description,
                Location = equipment.Location.LocationName,
                Owner = equipment.Owner.OwnerName,
                TransferredBy = equipment.TransferredBy,
                TransferredDate = equipment.TransferredDate,
                Category = equipment.Category.CategoryName,
                RequireCalibration = equipment.RequireCalibration,
                IsDisposed = equipment.IsDisposed,
                IsActive = equipment.IsActive,
                ReceivedDate = equipment.ReceivedDate,
                CreatedBy = equipment.CreatedBy,
                CreatedDate = equipment.CreatedDate,
                ModifiedBy = equipment.ModifiedBy,
                ModifiedDate = equipment.ModifiedDate
            };

            if (equipment.Vendor != null)
                vm.Vendor = equipment.Vendor.VendorName;

            if (equipment.Station != null)
                vm.Station = equipment.Station.StationName;

            return vm;

        }

        /// <summary>
        /// When the ID is unknown, the error text goes into TempData so it survives the redirect to
        /// the shared Message/Error page. Edit, Delete and ConfirmOverdueMaintenance follow the
        /// same pattern.
        /// </summary>
        [Authorize]
        public ActionResult Details(string id)
        {
            // SingleOrDefault returns null when no row has this ID and throws when more than one
            // does.
            var equipment = _Domain.EquipmentRepo.Items.SingleOrDefault(x => x.EquipmentID == id);

            if (equipment == null)
            {
                TempData["ErrorMessage"] = string.Format("Invalid Equipment ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            var vm = createEquipmentDetailsVM(equipment);

            return View(vm);
        }

        [Authorize(Roles="Admin, CreateEquipments")]
        [HttpGet]
        public ActionResult Create()
        {
            prepareSelectionData();

            // A new form starts with LocationID 1 and today's date as the received date.
            var vm = new CreateEquipmentViewModel
            {
                LocationID = 1,
                ReceivedDate = DateTime.Now
            };

            return View(vm);
        }

        /// <summary>
        /// Builds six dropdown sources, each a list of value field and display field. Equipment
        /// models are keyed by ModelNo, the same string stored in Equipment.ModelNo. ViewBag does
        /// not carry over between requests, so this has to run before every View call that renders
        /// a form, including the ones that redisplay it after a failed validation.
        /// </summary>
        private void prepareSelectionData()
        {
            ViewBag.Locations = new SelectList(_Domain.LocationRepo.Items, "LocationID", "LocationName");
            ViewBag.Stations = new SelectList(_Domain.StationRepo.Items, "StationID", "StationName");
            ViewBag.EquipmentModels = new SelectList(_Domain.EquipmentModelRepo.Items, "ModelNo", "ModelName");
            ViewBag.Owners = new SelectList(_Domain.OwnerRepo.Items, "OwnerID", "OwnerName");
            ViewBag.Categories = new SelectList(_Domain.CategoryRepo.Items, "CategoryID", "CategoryName");
            ViewBag.Vendors = new SelectList(_Domain.VendorRepo.Items, "VendorID", "VendorName");
        }

        [Authorize(Roles = "Admin, CreateEquipments"), HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(CreateEquipmentViewModel viewModel)
        {
            if (ModelState.IsValid)
            {
                // Looks up the submitted ID first, so an ID that is already taken is reported
                // instead of being inserted a second time.
                var equipments = _Domain.EquipmentRepo.Items.Where(equipment => equipment.EquipmentID == viewModel.ID);

                if (equipments.Count() > 0)
                {
                    var equipment = equipments.Single();

                    // ModelState is cleared so the duplicate message is the only error shown; it
                    // names the user and time recorded when the existing record was created.
                    ModelState.Clear();
                    ModelState.AddModelError("", string.Format("Equipment <{0}> has been created by {1} at {2}.",
                        equipment.EquipmentID,
                        equipment.CreatedBy,
                        equipment.CreatedDate.ToString("dd-MMM-yyyy HH:mm:ss")));

                    prepareSelectionData();
                    return View(viewModel);
                }
                else
                {

                    // New equipment always starts active and not disposed. The transfer fields
                    // record the creating user and the current time as the first transfer.
                    var equipment = new Equipment
                    {
                        EquipmentID = viewModel.ID,
                        EquipmentName = viewModel.Name,
                        SerialNo = viewModel.SerialNo,
                        AssetNo = viewModel.AssetNo,
                        ModelNo = viewModel.ModelNo,
                        Description = viewModel.Description,
                        VendorID = viewModel.VendorID,
                        LocationID = viewModel.LocationID,
                        StationID = viewModel.StationID,
                        OwnerID = viewModel.OwnerID,
                        CategoryID = viewModel.CategoryID,
                        ReceivedDate = viewModel.ReceivedDate,
                        RequireCalibration = viewModel.RequireCalibration,
                        IsActive = true,
                        TransferredBy = this.User.Identity.Name,
                        TransferredDate = DateTime.Now,
                        CreatedBy = this.User.Identity.Name,
                        CreatedDate = DateTime.Now
                    };

                    _Domain.EquipmentRepo.Add(equipment);

                    // Advances the chosen category's NextSerialNo by one, so GetEquipmentID
                    // proposes the next number after this one. Single throws if no category has
                    // the submitted CategoryID.
                    var category = _Domain.CategoryRepo.Items.Single(x=>x.CategoryID==viewModel.CategoryID);
                    category.NextSerialNo += 1;

                    // Creation writes the first location history entry. Delete and BatchDelete
                    // count only a second entry as a sign the equipment is in use.
                    equipment.EquipmentLocationHistories.Add(new EquipmentLocationHistory
                    {
                        EquipmentID = equipment.EquipmentID,
                        LocationID = viewModel.LocationID,
                        StationID = viewModel.StationID,
                        TransferredBy = this.User.Identity.Name,
                        TransferredDate = DateTime.Now
                    });

                    // A single Save persists the new equipment, the category counter and the
                    // history entry together.
                    _Domain.Save();

                    // On success the user goes to the Documents page for this equipment, with a
                    // flag asking that page to offer creating maintenance.
                    return RedirectToAction("ByEquipment", "Documents", new { equipmentid = equipment.EquipmentID, showCreateMaintenance = true });
                }
            }

            prepareSelectionData();
            return View(viewModel);
        }

        /// <summary>
        /// Proposes an ID without reserving it: the category prefix followed by NextSerialNo padded
        /// to five digits. A prefix of "P" with NextSerialNo 42 gives "P00042", and numbers above
        /// 99999 are printed in full. The counter changes only in Create. Single throws for an
        /// unknown category. AllowGet is required because MVC refuses to return JSON to a GET
        /// request by default.
        /// </summary>
        [HttpGet]
        public ActionResult GetEquipmentID(int id)
        {
            var category = _Domain.CategoryRepo.Items.Single(x => x.CategoryID == id);
            string equipmentid = string.Format("{0}{1:00000}", category.PrefixChar, category.NextSerialNo);
            
            return Json(new { equipmentid = equipmentid },JsonRequestBehavior.AllowGet);
        }

        [Authorize(Roles = "Admin, CreateEquipments"),HttpGet]
        public ActionResult Edit(string id)
        {
            prepareSelectionData();

            var equipment = _Domain.EquipmentRepo.Items
                .SingleOrDefault(e => e.EquipmentID == id);

            if (equipment == null)
            {
                TempData["ErrorMessage"] = string.Format("Invalid Equipment ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            // The edit form has no fields for location or station.
            var vm = new EditEquipmentViewModel
            {
                ID = equipment.EquipmentID,
                Name = equipment.EquipmentName,
                SerialNo = equipment.SerialNo,
                AssetNo = equipment.AssetNo,
                ModelNo = equipment.ModelNo,
                VendorID = equipment.VendorID,
                Description = equipment.Description,
                OwnerID = equipment.OwnerID,
                CategoryID = equipment.CategoryID,
                ReceivedDate = equipment.ReceivedDate,
                RequireCalibration = equipment.RequireCalibration
            };

            // ModifiedDate is passed to the form as a yyyyMMddHHmmss string, which the POST action
            // compares to detect changes made in between. A record that was never modified leaves
            // the token null.
            if (equipment.ModifiedDate.HasValue)
                vm.LastModifiedDate = equipment.ModifiedDate.Value.ToString("yyyyMMddHHmmss");
           
            return View(vm);
        }
     
        [Authorize(Roles = "Admin, CreateEquipments"),HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(EditEquipmentViewModel viewModel)
        {
            // When validation fails, the form is shown again with the posted values and no
            // database lookup.
            if (ModelState.IsValid)
            {
                var equipment = _Domain.EquipmentRepo.Items.Where(e => e.EquipmentID == viewModel.ID).SingleOrDefault();
                if (equipment == null)
                {
                    TempData["ErrorMessage"] = string.Format("Invalid Equipment ID : {0}!", viewModel.ID);
                    return RedirectToAction("Error", "Message");
                }

                // Rebuilds the token from the stored ModifiedDate. string.Compare treats two nulls
                // as equal, so a record that has never been modified matches a form that carried
                // no token. The token has one-second precision.
                string dateString = null;

                if (equipment.ModifiedDate.HasValue)
                    dateString = equipment.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

                // A mismatch means the record was saved after this form was loaded. The user's
                // input is discarded and the stored values are shown instead. ModelState is
                // cleared because MVC HTML helpers would otherwise display the posted values from
                // ModelState rather than the reloaded ones.
                if (string.Compare(dateString, viewModel.LastModifiedDate) != 0)
                {
                    ModelState.Clear();
                    ModelState.AddModelError("", string.Format("The data has been updated by {0} at {1} after your last query. So, your update is cancelled and the latest data is currently shown as below. You can proceed to do the modification again or back to the list.",
                               equipment.ModifiedBy,
                               equipment.ModifiedDate.Value.ToString("dd-MMM-yyyy HH:mm:ss")));

                    prepareSelectionData();

                    viewModel.Name = equipment.EquipmentName;
                    viewModel.SerialNo = equipment.SerialNo;
                    viewModel.AssetNo = equipment.AssetNo;
                    viewModel.ModelNo = equipment.ModelNo;
                    viewModel.VendorID = equipment.VendorID;
                    viewModel.Description = equipment.Description;
                    viewModel.OwnerID = equipment.OwnerID;
                    viewModel.CategoryID = equipment.CategoryID;
                    viewModel.ReceivedDate = equipment.ReceivedDate;
                    viewModel.RequireCalibration = equipment.RequireCalibration;

                    // The form gets the current token, so submitting it again after review is
                    // compared against the latest save.
                    viewModel.LastModifiedDate = dateString;

                    return View(viewModel);
                }
                
                equipment.EquipmentName = viewModel.Name;
                equipment.SerialNo = viewModel.SerialNo;
                equipment.AssetNo = viewModel.AssetNo;
                equipment.ModelNo = viewModel.ModelNo;
                equipment.VendorID = viewModel.VendorID;
                equipment.Description = viewModel.Description;
                equipment.OwnerID = viewModel.OwnerID;
                equipment.CategoryID = viewModel.CategoryID;
                equipment.ReceivedDate = viewModel.ReceivedDate;
                equipment.RequireCalibration = viewModel.RequireCalibration;
                // The new ModifiedDate becomes the token that later edit requests are compared
                // against.
                equipment.ModifiedBy = User.Identity.Name;
                equipment.ModifiedDate = DateTime.Now;

                _Domain.Save();

                return RedirectToAction("Index");
            }

            prepareSelectionData();
            return View(viewModel);
        }

        [HttpGet,Authorize(Roles = "Admin, CreateEquipments")]
        public ActionResult Delete(string id)
        {
            var equipment = _Domain.EquipmentRepo.Items
                .SingleOrDefault(x => x.EquipmentID == id);

            if (equipment == null)
            {
                TempData["ErrorMessage"] = string.Format("Invalid Equipment ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            // Renders a confirmation page built from the stored entity; nothing is removed until
            // the POST action runs.
            var vm = createEquipmentDetailsVM(equipment);
       
            return View(vm);
        }

        [Authorize(Roles = "Admin, CreateEquipments")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(EquipmentDetailsViewModel viewModel)
        {
            // Single throws if no equipment has the posted ID.
            var equipment = _Domain.EquipmentRepo.Items
                .Where(x => x.EquipmentID == viewModel.EquipmentID)
                .Single();

            // Equipment counts as in use when it has maintenance records, documents, or more than
            // the one location history entry that Create writes.
            if (equipment.EquipmentMaintenances.Count() > 0 
             || equipment.EquipmentDocuments.Count() > 0
             || equipment.EquipmentLocationHistories.Count() > 1
             || equipment.EquipmentMaintenances.Count() > 0
            )
            {
                ModelState.Clear();
                ModelState.AddModelError("",string.Format("Equipment <{0}> is in used! Delete not allowed.",
                   equipment.EquipmentID)
               );

                // The page is rebuilt from the stored entity so it shows the same details
                // alongside the error.
                viewModel = createEquipmentDetailsVM(equipment);

                return View(viewModel);
            }

            _Domain.EquipmentRepo.Delete(equipment);
            _Domain.Save();

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Admin, CreateEquipments"),HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult BatchDelete(string[] selectedRows)
        {
            // selectedRows is null when no rows were ticked, and the request just returns to the
            // list.
            if (selectedRows == null) 
                return RedirectToAction("Index");

            var equipments = new List<Equipment>();

            // All rows are checked before any is deleted. The first row found in use aborts the
            // whole batch, so no rows are removed. The message goes through TempData because the
            // result is a redirect. Single throws for an ID that does not exist.
            foreach (var selectedRow in selectedRows)
            {
                var equipment = _Domain.EquipmentRepo.Items
                    .Where(x => x.EquipmentID == selectedRow)
                    .Single();

                if (equipment.EquipmentMaintenances.Count() > 0
                || equipment.EquipmentDocuments.Count() > 0
                || equipment.EquipmentLocationHistories.Count() > 1
                || equipment.EquipmentMaintenances.Count() > 0
                )
                {
                    TempData["ErrorMessage"] = string.Format("Equipment <{0}> is in used! Delete not allowed.",
                       equipment.EquipmentID);

                    return RedirectToAction("Index");
                }

                equipments.Add(equipment);
            }

            // Deletion starts only after every row has passed the check, and one Save commits them
            // all.
            foreach (var equipment in equipments)
                _Domain.EquipmentRepo.Delete(equipment);

            _Domain.Save();

            return RedirectToAction("Index");
        }

        /// <summary>
        /// Applies the same filters as Index but no sorting or paging, so every matching row is
        /// exported.
        /// </summary>
        [Authorize(Roles = "Admin, CreateEquipments")]
        public ActionResult ExportExcel
            (string id = "", int? categoryid = null, string modelno = "", int? manufacturerid = null, int? locationid = null,
            int? stationid = null, int? vendorid = null, int? ownerid = null, bool? isactive = null, bool? isdisposed = null, bool? requirecalibration = null)
        {
            var records = _Domain.EquipmentRepo.Items.Select(equipment => equipment);

            if (!string.IsNullOrEmpty(id))
                records = records.Where(equipment => equipment.EquipmentID.Contains(id));

            if (categoryid.HasValue)
                records = records.Where(equipment => equipment.CategoryID == categoryid.Value);

            if (!string.IsNullOrEmpty(modelno))
                records = records.Where(equipment => equipment.ModelNo == modelno);

            if (manufacturerid.HasValue)
                records = records.Where(equipment => equipment.EquipmentModel.ManufacturerID == manufacturerid);

            if (locationid.HasValue)
                records = records.Where(equipment => equipment.LocationID == locationid);

            if (stationid.HasValue)
                records = records.Where(equipment => equipment.StationID == stationid);

            if (vendorid.HasValue)
                records = records.Where(equipment => equipment.VendorID == vendorid.Value);

            if (ownerid.HasValue)
                records = records.Where(equipment => equipment.OwnerID == ownerid.Value);

            if (isactive.HasValue)
                records = records.Where(equipment => equipment.IsActive == isactive.Value);

            if (isdisposed.HasValue)
                records = records.Where(equipment => equipment.IsDisposed == isdisposed.Value);

            if (requirecalibration.HasValue)
                records = records.Where(equipment => equipment.RequireCalibration == requirecalibration.Value);

            // ToList runs the query once; the lazy Select then maps each entity when PrintData
            // enumerates it.
            var equipments = records.ToList().Select(x => createEquipmentDetailsVM(x));

            using (var package = new ExcelPackage())
            {
                var worksheet = package.Workbook.Worksheets.Add("Equipments");
                // A header row for EquipmentDetailsViewModel is written first, then the data rows;
                // the columns are then resized to fit their content.
                worksheet.Cells.PrintHeaders<EquipmentDetailsViewModel>();
                worksheet.Cells.PrintData<EquipmentDetailsViewModel>(equipments);
                worksheet.Cells.AutoFitColumns();

                // The byte array is taken inside the using block, before the package is disposed.
                return File(package.GetAsByteArray(), "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "Equipments.xlsx");
            }
        }
       
        [Authorize(Roles = "Admin, InactiveDisposeEquipments")]
        [HttpGet]
        public ActionResult InactiveDispose(string equipmentid="")
        {
            // The dropdown uses the equipment ID as both its value and its label. The optional
            // equipmentid preselects an entry, for example when the user comes from another page.
            ViewBag.Equipments = new SelectList(_Domain.EquipmentRepo.Items, "EquipmentID", "EquipmentID");

            var vm = new InactiveDisposeViewModel 
            { 
             EquipmentID = equipmentid
            };
            
            return View(vm);
        }

        [Authorize(Roles = "Admin, InactiveDisposeEquipments")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult InactiveDispose(InactiveDisposeViewModel viewModel)
        {
            // The equipment is loaded before validation. Single throws when the posted ID does not
            // match exactly one row.
            var equipment = _Domain.EquipmentRepo.Items
                .Single(x => x.EquipmentID == viewModel.EquipmentID);

            if (ModelState.IsValid)
            {
                // Rejects transitions that would not change anything. Disposed equipment can only
                // be reactivated. Active equipment cannot be activated again, and inactive
                // equipment cannot be deactivated. Each rejection rebuilds the dropdown, because
                // ViewBag does not carry over between requests.
                if (equipment.IsDisposed && (viewModel.Status == "Dispose" || viewModel.Status == "Inactive"))
                {
                    ModelState.Clear();
                    ModelState.AddModelError("", string.Format("Equipment <{0}> already disposed!",
                        equipment.EquipmentID));

                    ViewBag.Equipments = new SelectList(_Domain.EquipmentRepo.Items, "EquipmentID", "EquipmentID");

                    return View(viewModel);
                }

                if (equipment.IsActive && viewModel.Status == "Active")
                {
                    ModelState.Clear();
                    ModelState.AddModelError("", string.Format("Equipment <{0}> already activated!",
                        equipment.EquipmentID));

                    ViewBag.Equipments = new SelectList(_Domain.EquipmentRepo.Items, "EquipmentID", "EquipmentID");
                    
                    return View(viewModel);
                }

                if (!equipment.IsActive && viewModel.Status == "Inactive")
                {
                    ModelState.Clear();
                    ModelState.AddModelError("", string.Format("Equipment <{0}> already deactivated!",
                       equipment.EquipmentID));

                    ViewBag.Equipments = new SelectList(_Domain.EquipmentRepo.Items, "EquipmentID", "EquipmentID");

                    return View(viewModel);
                }

                 // Both flags come from the single status string: "Active" sets active and not
                 // disposed, "Inactive" clears both flags, and "Dispose" sets disposed and not
                 // active. Any other string clears both flags.
                 equipment.IsActive = viewModel.Status == "Active";
                 equipment.IsDisposed = viewModel.Status == "Dispose";

                _Domain.Save();

                // Reactivated equipment with an overdue active maintenance is sent to a
                // confirmation page instead of back to the list.
                if (equipment.IsActive && isMaintenanceOverdue(equipment))
                    return RedirectToAction("ConfirmOverdueMaintenance",new {equipmentid=equipment.EquipmentID});
                
                return RedirectToAction("Index");
            }

            ViewBag.Equipments = new SelectList(_Domain.EquipmentRepo.Items, "EquipmentID", "EquipmentID");

            return View(viewModel);
        }

        /// <summary>
        /// Maintenance is overdue when an active record's NextMaintainDate falls at least one whole
        /// day before today's midnight. TimeSpan.Days truncates toward zero: a NextMaintainDate at
        /// midnight yesterday gives -1 and counts, while one at noon yesterday gives -12 hours,
        /// whose Days is 0, so it does not count.
        /// </summary>
        private static bool isMaintenanceOverdue(Equipment equipment)
        {
            if (equipment.EquipmentMaintenances.Count() > 0)
            {
                var overdues = equipment.EquipmentMaintenances.
                               Where(x => x.IsActive && (x.NextMaintainDate - DateTime.Now.Date).Days < 0);

                return overdues.Count() > 0;
            }

            return false;
        }

        [Authorize(Roles = "Admin, InactiveDisposeEquipments"),HttpGet]
        public ActionResult ConfirmOverdueMaintenance(string equipmentid)
        {
            var equipment = _Domain.EquipmentRepo.Items
                .SingleOrDefault(x => x.EquipmentID == equipmentid);

            if (equipment == null)
            {
                TempData["ErrorMessage"] = string.Format("Invalid Equipment ID : {0}!",equipmentid);
                return RedirectToAction("Error", "Message");
            }

            // Uses the same overdue rule as isMaintenanceOverdue. First expects at least one
            // match, as there is when InactiveDispose redirects here, and throws when there is
            // none.
            var overdues = equipment.EquipmentMaintenances.
                               Where(x => x.IsActive && (x.NextMaintainDate - DateTime.Now.Date).Days < 0);

            EqMntDetailsViewModel vm = createEqMntDetailsVM(overdues.First());
   
            return View(vm);
        }

        /// <summary>
        /// Copies the maintenance record field by field into its display model, with no lookups or
        /// derived values.
        /// </summary>
        private EqMntDetailsViewModel createEqMntDetailsVM(EquipmentMaintenance eqMnt)
        {
            return new EqMntDetailsViewModel
            {
                Maintenance = eqMnt.Maintenance,
                EquipmentID = eqMnt.EquipmentID,
                TypeID = eqMnt.TypeID,
                Description = eqMnt.Description,
                DaysToExpire = eqMnt.DaysToExpire,
                DaysEarlierToAlert = eqMnt.DaysEarlierToAlert,
                IsActive = eqMnt.IsActive,
                IsExternal = eqMnt.IsExternal,
                Remarks = eqMnt.Remarks,
                ReminderMessage = eqMnt.ReminderMessage,
                LastMaintainDate = eqMnt.LastMaintainDate,
                NextMaintainDate = eqMnt.NextMaintainDate,
                CreatedBy = eqMnt.CreatedBy,
                CreatedDate = eqMnt.CreatedDate,
                ModifiedBy = eqMnt.ModifiedBy,
                ModifiedDate = eqMnt.ModifiedDate
            };
        }
    }
}
