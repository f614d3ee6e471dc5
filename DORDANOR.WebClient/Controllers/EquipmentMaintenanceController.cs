/*
 * Serves the list, detail, create and edit pages for maintenance schedules attached to equipment.
 * Each schedule is identified by the pair of equipment ID and maintenance name. Index filters,
 * sorts and pages a repository query into a grid model; Details and the GET Edit load one record
 * by that pair, and Create refuses a pair that already exists. The POST Edit compares the stored
 * ModifiedDate, sent to the form as a yyyyMMddHHmmss string, against the posted copy to detect
 * edits made by others in the meantime. Every path that redisplays a form first calls
 * prepareSelectionData so the dropdown lists are in ViewBag.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.UI;
using System.Web.Mvc;
using System.Web.Security;
using System.Net.Mail;
using DORDANOR.Domain;
using DORDANOR.WebClient;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Util;
using DORDANOR.WebClient.Models.EquipmentMaintenanceVM;

namespace DORDANOR.WebClient.Controllers
{  
    public class EquipmentMaintenanceController : ControllerBase
    {
        [Authorize]
        public ActionResult Index(string equipmentid = "",
            string maintenance = "",
            bool? isactive = null,
            int page = 1,
            string sort = "",
            string sortDir = "ASC")
        {
            // The page parameter is 1-based, so with page 3 and a PageSize of 20 the query skips
            // 40 rows and takes 20.
            int pageIndex = page - 1;

            // The filter values go back to the view unchanged, so the grid is rendered with the
            // same criteria the user entered.
            ViewBag.EquipmentID = equipmentid;
            ViewBag.Maintenance = maintenance;
            ViewBag.IsActive = isactive;  

            var qry = from eqMnt in _Domain.EqMntRepo.Items
                      select eqMnt;

            // Contains gives a substring match, and an empty or null value applies no filter at
            // all.
            if (!string.IsNullOrEmpty(equipmentid))
                qry = qry.Where(eqMnt => eqMnt.EquipmentID.Contains(equipmentid));

            if (!string.IsNullOrEmpty(maintenance))
                qry = qry.Where(eqMnt => eqMnt.Maintenance.Contains(maintenance));

            // A null isactive keeps both active and inactive records; only an explicit true or
            // false narrows the list.
            if (isactive != null)
                qry = qry.Where(eqMnt => eqMnt.IsActive == isactive.Value);

            // Any non-empty sort value is passed with sortDir to SortBy in place of the default
            // two-key ordering.
            if (String.IsNullOrEmpty(sort)) //default 
                qry = qry.OrderBy(equipmentMaintenance => equipmentMaintenance.EquipmentID).ThenBy(equipmentMaintenance => equipmentMaintenance.Maintenance);
            else
                qry = qry.SortBy(sort, sortDir);

            // The page is materialized by ToList before mapping, so createEqMntDetailsVM runs in
            // memory on the fetched rows only; the Select after it is deferred until the view
            // enumerates Records.
            IEnumerable<EqMntDetailsViewModel> data = qry.Skip(pageIndex * PageSize)
                .Take(PageSize)
                .ToList()
                .Select(x => createEqMntDetailsVM(x));

            // TotalRecords counts the whole filtered query, not the current page, so paging has
            // the full number of matching rows.
            var model = new GridViewModel<EqMntDetailsViewModel>
            {
                PageNumber = page,
                PageSize = PageSize,
                TotalRecords = qry.Count(),
                Records = data
            };

            return View(model);
        }

        /// <summary>
        /// Copies every stored field, audit fields included, into the read-only view model shared
        /// by Index and Details.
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


        [Authorize]
        public ActionResult Details(string maintenance, string equipmentid)
        {
            // SingleOrDefault returns null when no record has the pair and throws if more than one
            // does.
            EquipmentMaintenance eqMnt = _Domain.EqMntRepo.Items.SingleOrDefault(m => (m.Maintenance == maintenance && m.EquipmentID== equipmentid));

            if (eqMnt == null)
            {
                // TempData keeps the message across the redirect so the Message controller's Error
                // action can show it.
                TempData["ErrorMessage"] = String.Format("Cannot find maintenance <{0}> for equipment <{1}>!", maintenance, equipmentid);
                return RedirectToAction("Error", "Message");
            }

            EqMntDetailsViewModel viewModel = createEqMntDetailsVM(eqMnt);

            return View(viewModel);
        }

        [Authorize(Roles = "Admin, CreateEquipments")]
        [HttpGet]
        public ActionResult Create(string equipmentid="")
        {
            prepareSelectionData();

            // A new form starts with an alert 7 days before expiry and a 30-day expiry period.
            CreateEqMntViewModel vm = new CreateEqMntViewModel { DaysEarlierToAlert = 7, DaysToExpire=30 };
            return View(vm);
        }

        private void prepareSelectionData()
        {
            // Both lists use the same field as value and display text, so the raw IDs are what the
            // user picks from.
            ViewBag.Equipments = new SelectList(_Domain.EquipmentRepo.Items, "EquipmentID", "EquipmentID");
            ViewBag.MaintenanceTypes = new SelectList(_Domain.EqMntTypeRepo.Items, "TypeID", "TypeID");
        }

        [HttpPost]
        [Authorize(Roles = "Admin, CreateEquipments")]
        [ValidateAntiForgeryToken]
        public ActionResult Create(CreateEqMntViewModel viewModel)
        {
            if (ModelState.IsValid)
            {
                var existingEqMnts = from eqMnt in _Domain.EqMntRepo.Items
                                where eqMnt.EquipmentID == viewModel.EquipmentID && eqMnt.Maintenance == viewModel.Maintenance
                                select eqMnt;

                // A pair that already exists is reported with who created it and when, instead of
                // adding a second record; Single throws if the repository holds more than one
                // match.
                if (existingEqMnts.Count() > 0)
                {
                    var existing = existingEqMnts.Single();

                    // Clearing first leaves this message as the only error on the redisplayed
                    // form.
                    ModelState.Clear();
                    ModelState.AddModelError("", string.Format("Maintenance <{0}> for Equipment <{1}> has been created by {2} at {3}.", existing.Maintenance, existing.EquipmentID, existing.CreatedBy, existing.CreatedDate.ToString("dd-MMM-yyyy HH:mm:ss")));

                    prepareSelectionData();

                    return View(viewModel);
                }

                // New schedules always start active, with today's date at midnight as the last
                // maintenance. The next date is that day plus DaysToExpire, so 30 days gives a due
                // date 30 days later.
                EquipmentMaintenance equipmentMaintenance = new EquipmentMaintenance
                {
                    Maintenance = viewModel.Maintenance,
                    EquipmentID=viewModel.EquipmentID,
                    TypeID = viewModel.TypeID,                    
                    Description = viewModel.Description,
                    DaysToExpire = viewModel.DaysToExpire,
                    DaysEarlierToAlert = viewModel.DaysEarlierToAlert,
                    IsExternal = viewModel.IsExternal,
                    IsActive=true,
                    Remarks = viewModel.Remarks,
                    ReminderMessage = viewModel.ReminderMessage,
                    LastMaintainDate = DateTime.Now.Date,
                    NextMaintainDate = DateTime.Now.Date.AddDays(viewModel.DaysToExpire),
                    CreatedBy = User.Identity.Name,
                    CreatedDate = DateTime.Now
                };

                // Nothing is written until Save; Add alone only queues the new record.
                _Domain.EqMntRepo.Add(equipmentMaintenance);
                _Domain.Save();

                // After creation the user goes straight to the ManageReminderUser list for the new
                // pair.
                return RedirectToAction("Index", "ManageReminderUser", new { equipmentid = equipmentMaintenance.EquipmentID, maintenance = equipmentMaintenance.Maintenance });
                

            }
            else
            {
                // On validation failure the dropdowns must be rebuilt, since ViewBag does not
                // survive the post.
                prepareSelectionData();
                return View(viewModel);
            }
        }

        [Authorize(Roles = "Admin, CreateEquipments")]
        [HttpGet]
        public ActionResult Edit(string maintenance, string eqId)
        {
            EquipmentMaintenance eqMnt;

            prepareSelectionData();

            // An unknown pair goes to the error page, as in Details.
            eqMnt = _Domain.EqMntRepo.Items
                .SingleOrDefault(m => (m.Maintenance == maintenance && m.EquipmentID == eqId));
            if (eqMnt == null)
            {
                TempData["ErrorMessage"] = String.Format("Cannot find maintenance <{0}> for equipment <{1}>!", maintenance, eqId);
                return RedirectToAction("Error", "Message");
            }

            // Audit fields are not copied; only the editable values and the two key fields go to
            // the form.
            EditEqMntViewModel viewModel = new EditEqMntViewModel
            {
                Maintenance = eqMnt.Maintenance,
                EquipmentID=eqMnt.EquipmentID,
                TypeID = eqMnt.TypeID,                
                Description = eqMnt.Description,
                DaysToExpire = eqMnt.DaysToExpire,
                DaysEarlierToAlert = eqMnt.DaysEarlierToAlert,
                IsExternal = eqMnt.IsExternal,
                IsActive = eqMnt.IsActive,
                Remarks = eqMnt.Remarks,
                ReminderMessage = eqMnt.ReminderMessage,
                LastMaintainDate=eqMnt.LastMaintainDate,
                NextMaintainDate=eqMnt.NextMaintainDate
                
            };

            // Never-modified records leave LastModifiedDate null, which the POST treats as its own
            // token value.
            if (eqMnt.ModifiedDate != null)
                viewModel.LastModifiedDate = eqMnt.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

            return View(viewModel);
        }

        [Authorize(Roles = "Admin, CreateEquipments")]        
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(EditEqMntViewModel viewModel)
        {
            EquipmentMaintenance eqMnt;
            string modifieddate;

            if (ModelState.IsValid)
            {
             
                // The record is read again at post time so the check below sees the latest stored
                // state.
                eqMnt = _Domain.EqMntRepo.Items
                    .SingleOrDefault(m => (m.EquipmentID == viewModel.EquipmentID && m.Maintenance == viewModel.Maintenance));
                if (eqMnt == null)
                {
                    TempData["ErrorMessage"] = String.Format("Cannot find maintenance <{0}> for equipment <{1}>!", viewModel.Maintenance, viewModel.EquipmentID);
                    return RedirectToAction("Error", "Message");
                }

                modifieddate = null;
                if (eqMnt.ModifiedDate != null)
                    modifieddate = eqMnt.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

                // Both sides null compare equal, so an unmodified record passes. If another user
                // saved in between, the stored stamp differs from the posted one and the update is
                // abandoned. The stamps are compared only to the second.
                if (string.Compare(modifieddate, viewModel.LastModifiedDate) != 0)
                {
                    ModelState.Clear();

                    ModelState.AddModelError("", string.Format("The data has been updated by {0} at {1} after your last query. So, your update is cancelled and the latest data is currently shown as below. You can proceed to do the modification again or back to the list.",
                        eqMnt.ModifiedBy, eqMnt.ModifiedDate.Value.ToString("dd-MMM-yyyy HH:mm:ss")));

                    prepareSelectionData();

                    // The posted values are replaced with the stored ones so the form shows the
                    // current data; the key fields already match and are left as posted.
                    viewModel.TypeID = eqMnt.TypeID;
                    viewModel.Description = eqMnt.Description;
                    viewModel.DaysToExpire = eqMnt.DaysToExpire;
                    viewModel.DaysEarlierToAlert = eqMnt.DaysEarlierToAlert;
                    viewModel.IsExternal = eqMnt.IsExternal;                    
                    viewModel.IsActive = eqMnt.IsActive;
                    viewModel.Remarks = eqMnt.Remarks;
                    viewModel.ReminderMessage = eqMnt.ReminderMessage;
                    viewModel.LastMaintainDate = eqMnt.LastMaintainDate;
                    viewModel.NextMaintainDate = eqMnt.NextMaintainDate;
                    // The token is refreshed, so resubmitting this redisplayed form passes the
                    // check unless yet another save intervenes.
                    viewModel.LastModifiedDate = modifieddate;
                    
                    return View(viewModel);
                }

                // EquipmentID and Maintenance are never changed here, so an edit cannot move a
                // schedule to another pair.
                eqMnt.TypeID = viewModel.TypeID;                
                eqMnt.Description = viewModel.Description;
                eqMnt.DaysToExpire = viewModel.DaysToExpire;
                eqMnt.DaysEarlierToAlert = viewModel.DaysEarlierToAlert;
                eqMnt.IsExternal = viewModel.IsExternal;                
                eqMnt.IsActive = viewModel.IsActive;
               eqMnt.Remarks = viewModel.Remarks;
                eqMnt.ReminderMessage = viewModel.ReminderMessage;
                eqMnt.LastMaintainDate = viewModel.LastMaintainDate;
                eqMnt.NextMaintainDate = viewModel.NextMaintainDate;
                eqMnt.ModifiedBy = User.Identity.Name;
                // The new ModifiedDate changes the token, so any other form opened before this
                // save will fail the check.
                eqMnt.ModifiedDate = DateTime.Now;
                // The loaded entity is changed in place with no repository call before Save.
                _Domain.Save();

                // The redirect goes to Index with no filters, so the list opens with its default
                // sorting on the first page.
                return RedirectToAction("Index");
            }
            else
            {
                prepareSelectionData();
                return View(viewModel);
            }
        }
        
    }
}
