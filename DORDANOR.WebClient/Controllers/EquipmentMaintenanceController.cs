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
            // The page parameter starts at 1.
            int pageIndex = page - 1;

            ViewBag.EquipmentID = equipmentid;
            ViewBag.Maintenance = maintenance;
            ViewBag.IsActive = isactive;  

            var qry = from eqMnt in _Domain.EqMntRepo.Items
                      select eqMnt;

            if (!string.IsNullOrEmpty(equipmentid))
                qry = qry.Where(eqMnt => eqMnt.EquipmentID.Contains(equipmentid));

            if (!string.IsNullOrEmpty(maintenance))
                qry = qry.Where(eqMnt => eqMnt.Maintenance.Contains(maintenance));

            if (isactive != null)
                qry = qry.Where(eqMnt => eqMnt.IsActive == isactive.Value);

            // Entity Framework needs an ordering before Skip. The default also gives a stable
            // order across pages.
            if (String.IsNullOrEmpty(sort)) //default 
                qry = qry.OrderBy(equipmentMaintenance => equipmentMaintenance.EquipmentID).ThenBy(equipmentMaintenance => equipmentMaintenance.Maintenance);
            else
                qry = qry.SortBy(sort, sortDir);

            // Paging is zero-based: with a PageSize of 10, page 3 skips 20 rows. ToList runs the
            // query before Select, because createEqMntDetailsVM cannot be translated to SQL.
            IEnumerable<EqMntDetailsViewModel> data = qry.Skip(pageIndex * PageSize)
                .Take(PageSize)
                .ToList()
                .Select(x => createEqMntDetailsVM(x));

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
        /// This copies every field, including the audit columns, for the list and details views.
        /// </summary>
        private EqMntDetailsViewModel createEqMntDetailsVM(EquipmentMaintenance emMnt)
        {
            EqMntDetailsViewModel m = new EqMntDetailsViewModel
            {
                Maintenance = emMnt.Maintenance,
                EquipmentID = emMnt.EquipmentID,
                TypeID = emMnt.TypeID,
                Description = emMnt.Description,
                DaysToExpire = emMnt.DaysToExpire,
                DaysEarlierToAlert = emMnt.DaysEarlierToAlert,
                IsActive = emMnt.IsActive,
                IsExternal = emMnt.IsExternal,
                Remarks = emMnt.Remarks,
                ReminderMessage = emMnt.ReminderMessage,
                LastMaintainDate = emMnt.LastMaintainDate,
                NextMaintainDate = emMnt.NextMaintainDate,
                CreatedBy = emMnt.CreatedBy,
                CreatedDate = emMnt.CreatedDate,
                ModifiedBy = emMnt.ModifiedBy,
                ModifiedDate = emMnt.ModifiedDate                
            };

            return m;
        }


        [Authorize]
        public ActionResult Details(string maintenance, string equipmentid)
        {
            // SingleOrDefault returns null when nothing matches and throws if more than one row
            // matches the pair.
            EquipmentMaintenance x = _Domain.EqMntRepo.Items.SingleOrDefault(m => (m.Maintenance == maintenance && m.EquipmentID== equipmentid));

            if (x == null)
            {
                TempData["ErrorMessage"] = String.Format("Cannot find maintenance <{0}> for equipment <{1}>!", maintenance, equipmentid);
                return RedirectToAction("Error", "Message");
            }

            EqMntDetailsViewModel m = createEqMntDetailsVM(x);

            return View(m);
        }

        [Authorize(Roles = "Admin, CreateEquipments")]
        [HttpGet]
        public ActionResult Create(string equipmentid="")
        {
            prepareSelectionData();

            // These are the starting values shown on the form: alert 7 days before a 30-day
            // expiry.
            CreateEqMntViewModel vm = new CreateEqMntViewModel { DaysEarlierToAlert = 7, DaysToExpire=30 };
            return View(vm);
        }

        /// <summary>
        /// ViewBag does not survive across requests, so every path that redisplays a form has to
        /// call this again.
        /// </summary>
        private void prepareSelectionData()
        {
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
                var eqMntX = from eqMnt in _Domain.EqMntRepo.Items
                                where eqMnt.EquipmentID == viewModel.EquipmentID && eqMnt.Maintenance == viewModel.Maintenance
                                select eqMnt;

                // EquipmentID plus Maintenance identifies a task, so an existing pair blocks
                // creation.
                if (eqMntX.Count() > 0)
                {
                    var m = eqMntX.Single();

                    // Clearing drops the posted field state and per-field errors, so only the
                    // duplicate message is shown.
                    ModelState.Clear();
                    ModelState.AddModelError("", string.Format("Maintenance <{0}> for Equipment <{1}> has been created by {2} at {3}.", m.Maintenance, m.EquipmentID, m.CreatedBy, m.CreatedDate.ToString("dd-MMM-yyyy HH:mm:ss")));

                    prepareSelectionData();

                    return View(viewModel);
                }

                EquipmentMaintenance t = new EquipmentMaintenance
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
                    CreatedDate = System.DateTime.Now
                };

                _Domain.EqMntRepo.Add(t);
                _Domain.Save();

                // After creating a task, the user goes on to choose who gets its reminders for
                // this equipment and maintenance pair.
                return RedirectToAction("Index", "ManageReminderUser", new { equipmentid = t.EquipmentID, maintenance = t.Maintenance });
                

            }
            else
            {
                prepareSelectionData();
                return View(viewModel);
            }
        }

        [Authorize(Roles = "Admin, CreateEquipments")]
        [HttpGet]
        public ActionResult Edit(string maintenance, string eqId)
        {
            EquipmentMaintenance x;

            prepareSelectionData();

            // An unknown pair goes to the error page, as in Details.
            x = _Domain.EqMntRepo.Items
                .SingleOrDefault(m => (m.Maintenance == maintenance && m.EquipmentID == eqId));
            if (x == null)
            {
                TempData["ErrorMessage"] = String.Format("Cannot find maintenance <{0}> for equipment <{1}>!", maintenance, eqId);
                return RedirectToAction("Error", "Message");
            }

            EditEqMntViewModel viewModel = new EditEqMntViewModel
            {
                Maintenance = x.Maintenance,
                EquipmentID=x.EquipmentID,
                TypeID = x.TypeID,                
                Description = x.Description,
                DaysToExpire = x.DaysToExpire,
                DaysEarlierToAlert = x.DaysEarlierToAlert,
                IsExternal = x.IsExternal,
                IsActive = x.IsActive,
                Remarks = x.Remarks,
                ReminderMessage = x.ReminderMessage,
                LastMaintainDate=x.LastMaintainDate,
                NextMaintainDate=x.NextMaintainDate
                
            };

            // This is the concurrency token: ModifiedDate as 14 digits down to the second. The
            // form posts it back and the POST Edit compares it. Two saves within the same second
            // give the same token.
            if (x.ModifiedDate != null)
                viewModel.LastModifiedDate = x.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

            return View(viewModel);
        }

        [Authorize(Roles = "Admin, CreateEquipments")]        
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(EditEqMntViewModel viewModel)
        {
            EquipmentMaintenance x;
            string modifieddate;

            if (ModelState.IsValid)
            {
             
                x = _Domain.EqMntRepo.Items
                    .SingleOrDefault(m => (m.EquipmentID == viewModel.EquipmentID && m.Maintenance == viewModel.Maintenance));
                if (x == null)
                {
                    TempData["ErrorMessage"] = String.Format("Cannot find maintenance <{0}> for equipment <{1}>!", viewModel.Maintenance, viewModel.EquipmentID);
                    return RedirectToAction("Error", "Message");
                }

                // A null token stands for "never edited".
                modifieddate = null;
                if (x.ModifiedDate != null)
                    modifieddate = x.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

                // A record never edited has a null ModifiedDate, and string.Compare treats two
                // nulls as equal, so such a record matches only when the form also sent no token.
                // Any difference means another user saved after this form was loaded.
                if (string.Compare(modifieddate, viewModel.LastModifiedDate) != 0)
                {
                    // Html helpers prefer ModelState values over the model, so clearing is
                    // required for the reloaded values below to appear instead of the posted ones.
                    ModelState.Clear();

                    ModelState.AddModelError("", string.Format("The data has been updated by {0} at {1} after your last query. So, your update is cancelled and the latest data is currently shown as below. You can proceed to do the modification again or back to the list.",
                        x.ModifiedBy, x.ModifiedDate.Value.ToString("dd-MMM-yyyy HH:mm:ss")));

                    prepareSelectionData();

                    // The user's posted edits are replaced with the stored record. EquipmentID and
                    // Maintenance are the lookup key and already match.
                    viewModel.TypeID = x.TypeID;
                    viewModel.Description = x.Description;
                    viewModel.DaysToExpire = x.DaysToExpire;
                    viewModel.DaysEarlierToAlert = x.DaysEarlierToAlert;
                    viewModel.IsExternal = x.IsExternal;                    
                    viewModel.IsActive = x.IsActive;
                    viewModel.Remarks = x.Remarks;
                    viewModel.ReminderMessage = x.ReminderMessage;
                    viewModel.LastMaintainDate = x.LastMaintainDate;
                    viewModel.NextMaintainDate = x.NextMaintainDate;
                    // The token is refreshed, so saving again from this page passes the check
                    // unless a newer save happens.
                    viewModel.LastModifiedDate = modifieddate;
                    
                    return View(viewModel);
                }

                x.TypeID = viewModel.TypeID;                
                x.Description = viewModel.Description;
                x.DaysToExpire = viewModel.DaysToExpire;
                x.DaysEarlierToAlert = viewModel.DaysEarlierToAlert;
                x.IsExternal = viewModel.IsExternal;                
                x.IsActive = viewModel.IsActive;
               x.Remarks = viewModel.Remarks;
                x.ReminderMessage = viewModel.ReminderMessage;
                x.LastMaintainDate = viewModel.LastMaintainDate;
                x.NextMaintainDate = viewModel.NextMaintainDate;
                x.ModifiedBy = User.Identity.Name;
                // This timestamp becomes the token that later edits are compared against.
                x.ModifiedDate = System.DateTime.Now;
                _Domain.Save();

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
