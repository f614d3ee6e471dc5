/*
 * Manages which reminder users are linked to one equipment maintenance, identified by the pair of
 * equipment ID and maintenance name. Index lists the users linked to that pair, and AddUsers
 * searches all reminder users. Both sort and page their rows, then map each row through
 * createReminderUserDetailsVM into a GridViewModel for the grid view. Select and CopyFromEquipment
 * build links for users not yet linked, and BatchDelete removes links; each looks the pair up
 * again from the posted values, calls _Domain.Save once, and redirects back to Index for that
 * pair.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;
using DORDANOR.WebClient.Util;
using DORDANOR.WebClient.Models;
using DORDANOR.Domain;
using DORDANOR.WebClient.Models.ReminderUserVM;
using DORDANOR.WebClient.Models.ManageReminderUserVM;

namespace DORDANOR.WebClient.Controllers
{
    /// <summary>
    /// _Domain, which gives the repositories and Save, and PageSize both come from ControllerBase.
    /// Every action needs a signed-in user, and the actions that change data also need the Admin or
    /// CreateEquipments role.
    /// </summary>
    public class ManageReminderUserController : ControllerBase
    {
        /// <summary>
        /// SingleOrDefault returns null when no maintenance matches the pair and throws when more
        /// than one does. The rows come from the loaded EquipmentMaintenanceReminders collection,
        /// so AsQueryable only wraps that in-memory list to match the IQueryable that
        /// QueryHelper.SortBy is given.
        /// </summary>
        [Authorize]
        public ActionResult Index(string equipmentid, string maintenance, int page = 1, string sort = "UserID", string sortDir = "ASC")
        {
            //Search equipment and its maintenance from DB
            EquipmentMaintenance equipmentMaintenance = _Domain.EqMntRepo.Items.SingleOrDefault(x => x.Maintenance == maintenance && x.EquipmentID == equipmentid);
            if (equipmentMaintenance == null)
            {
                // TempData outlives the redirect, so the Message controller's Error action can
                // still read this text on the next request.
                TempData["ErrorMessage"] = string.Format("Cannot find maintenance <{0}> for equipment <{1}>!", maintenance, equipmentid);
                return RedirectToAction("Error", "Message");
            }

            ViewBag.EquipmentID = equipmentid;
            ViewBag.Maintenance = maintenance;

            // page is 1-based and Skip needs a zero-based index: with PageSize 10, page 3 gives
            // index 2, which skips 20 rows and takes the next 10.
            int currentPageIndex = page - 1;

            //Query associated users
            IEnumerable<ReminderUser> rows = equipmentMaintenance.EquipmentMaintenanceReminders.Select(eqMntReminder => eqMntReminder.ReminderUser);

            rows = QueryHelper.SortBy(rows.AsQueryable<ReminderUser>(), sort, sortDir);
            // ToList runs the paging first, so createReminderUserDetailsVM maps at most PageSize
            // users.
            IEnumerable<ReminderUserDetailsViewModel> records = rows.Skip(currentPageIndex * PageSize).Take(PageSize).ToList().Select(x => createReminderUserDetailsVM(x));

            // TotalRecords counts the whole sorted set rather than the one page, so the grid can
            // work out how many pages exist.
            GridViewModel<ReminderUserDetailsViewModel> model = new GridViewModel<ReminderUserDetailsViewModel>
            {
                PageNumber = page,
                PageSize = PageSize,
                TotalRecords = rows.Count(),
                Records = records
            };

            return View(model);
        }

        /// <summary>
        /// Copies each field straight across with nothing computed, so a new ReminderUser field
        /// shows in the grids only once it is added here.
        /// </summary>
        private ReminderUserDetailsViewModel createReminderUserDetailsVM(ReminderUser reminderUser)
        {
            return new ReminderUserDetailsViewModel
            {
                UserID = reminderUser.UserID,
                UserName = reminderUser.UserName,
                Email = reminderUser.Email,
                PhoneNo = reminderUser.PhoneNo,
                IsActive = reminderUser.IsActive,
                CreatedBy = reminderUser.CreatedBy,
                CreatedDate = reminderUser.CreatedDate,
                ModifiedBy = reminderUser.ModifiedBy,
                ModifiedDate = reminderUser.ModifiedDate
            };
        }

        /// <summary>
        /// Shows all reminder users as candidates to link, without first checking that the
        /// equipment and maintenance pair exists. The search values go back through ViewBag so the
        /// view can refill its search fields and keep them from page to page.
        /// </summary>
        [Authorize]
        public ActionResult AddUsers(string equipmentid, string maintenance,
            string userid = "", string username = "", bool? isactive = null, //for search
            int page = 1, string sort = "UserID", string sortDir = "ASC")
        {
            ViewBag.EquipmentID = equipmentid;
            ViewBag.Maintenance = maintenance;
            ViewBag.UserID = userid;
            ViewBag.UserName = username;

            int currentPageIndex = page - 1;

            //query user from DB based on search conditions
            IQueryable<ReminderUser> rows = _Domain.ReminderUserRepo.Items.Select(user => user);

            // An empty userid, an empty username or a null isactive adds no filter. The filters
            // that are set stack as AND, and Contains is a substring match, so a userid of "01"
            // matches any ID that contains "01".
            if (!string.IsNullOrEmpty(userid))
                rows = rows.Where(reminderUser => reminderUser.UserID.Contains(userid));

            if (!string.IsNullOrEmpty(username))
                rows = rows.Where(reminderUser => reminderUser.UserName.Contains(username));

            if (isactive.HasValue)
                rows = rows.Where(reminderUser => reminderUser.IsActive == isactive.Value);

            // Sorting comes after filtering, so the Count below gives the number of filtered
            // users, not the size of the page.
            rows = QueryHelper.SortBy(rows.AsQueryable<ReminderUser>(), sort, sortDir);
            IEnumerable<ReminderUserDetailsViewModel> records = rows
                .Skip(currentPageIndex * PageSize).Take(PageSize).ToList()
                .Select(x => createReminderUserDetailsVM(x));

            GridViewModel<ReminderUserDetailsViewModel> model = new GridViewModel<ReminderUserDetailsViewModel>
            {
                PageNumber = page,
                PageSize = PageSize,
                TotalRecords = rows.Count(),
                Records = records
            };

            return View(model);
        }

        /// <summary>
        /// The target pair is checked before the form is shown, so an unknown pair goes to the
        /// error page. The list offers every equipment, using EquipmentID as both the posted value
        /// and the shown text.
        /// </summary>
        [Authorize(Roles = "Admin, CreateEquipments")]
        [HttpGet]
        public ActionResult CopyFromEquipment(string equipmentid, string maintenance)
        {
            // Validation
            EquipmentMaintenance maintenanceInEquipment = _Domain.EqMntRepo.Items.SingleOrDefault(x => x.Maintenance == maintenance && x.EquipmentID == equipmentid);
            if (maintenanceInEquipment == null)
            {
                TempData["ErrorMessage"] = string.Format("Cannot find maintenance <{0}> for equipment <{1}>!", maintenance, equipmentid);
                return RedirectToAction("Error", "Message");
            }

            ViewBag.Equipments = new SelectList(_Domain.EquipmentRepo.Items, "EquipmentID", "EquipmentID");

            var model = new CopyFromEquipmentViewModel
            {
                Maintenance = maintenance,
                EquipmentID = equipmentid
            };

            return View(model);
        }

        /// <summary>
        /// The target pair is looked up again because the posted form values may not match what the
        /// GET showed. Only active maintenances of the source equipment are read, and users are
        /// gathered from all of them.
        /// </summary>
        [Authorize(Roles = "Admin, CreateEquipments")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult CopyFromEquipment(CopyFromEquipmentViewModel viewModel)
        {
            // Validation
            EquipmentMaintenance maintenanceInEquipment = _Domain.EqMntRepo.Items.SingleOrDefault(x => x.Maintenance == viewModel.Maintenance && x.EquipmentID == viewModel.EquipmentID);
            if (maintenanceInEquipment == null)
            {
                TempData["ErrorMessage"] = string.Format("Cannot find maintenance <{0}> for equipment <{1}>!", viewModel.Maintenance, viewModel.EquipmentID);
                return RedirectToAction("Error", "Message");
            }

            Equipment fromEquipment = _Domain.EquipmentRepo.Items.SingleOrDefault(x => x.EquipmentID == viewModel.FromEquipmentID);
            if (fromEquipment == null)
            {
                TempData["ErrorMessage"] = string.Format("Invalid Equipment ID : {0}!", viewModel.FromEquipmentID);
                return RedirectToAction("Error", "Message");
            }

            var maintenances = fromEquipment.EquipmentMaintenances.Where(x => x.IsActive);

            foreach (var maintenance in maintenances)
            {
                var users = maintenance.EquipmentMaintenanceReminders.Select(eqMntReminder => eqMntReminder.ReminderUser);
                foreach (var user in users)
                {

                    // Check whether the user-maintenance matrix already exist in the target equipment-maintenance
                    if (user.EquipmentMaintenanceReminders.Any(x => x.EquipmentID == viewModel.EquipmentID && x.Maintenance == viewModel.Maintenance))
                        continue;

                    var eqMntReminder = new EquipmentMaintenanceReminder
                    {
                        EquipmentMaintenance = maintenanceInEquipment,
                        ReminderUser = user,
                        CreatedBy = User.Identity.Name,
                        CreatedDate = DateTime.Now
                    };
                }
            }
            // Save runs once after both loops, so the whole copy goes through in one call.
            _Domain.Save();

            return RedirectToAction("Index", new { equipmentid = viewModel.EquipmentID, maintenance = viewModel.Maintenance });
        }

        /// <summary>
        /// selectedRows is null when the form posts no selected row, and the action then returns to
        /// the pair's Index unchanged. If the pair is missing, the error message is set and the
        /// redirect goes to Index with no equipment or maintenance values.
        /// </summary>
        [Authorize(Roles = "Admin, CreateEquipments")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Select(string equipmentid, string maintenance, string[] selectedRows)
        {
            if (selectedRows == null)
                return RedirectToAction("Index", new { equipmentid = equipmentid, maintenance = maintenance });

            //Search equipment and its maintenance from DB
            EquipmentMaintenance targetRow = _Domain.EqMntRepo.Items.SingleOrDefault(x => x.Maintenance == maintenance && x.EquipmentID == equipmentid);
            if (targetRow == null)
            {
                TempData["ErrorMessage"] = string.Format("Cannot find maintenance <{0}> for equipment <{1}>!", maintenance, equipmentid);
                return RedirectToAction("Index");
            }

            foreach (string selectedRow in selectedRows)
            {
                //Search reminder user from DB
                ReminderUser user = _Domain.ReminderUserRepo.Items.Single(x => x.UserID == selectedRow);

                // Check whether the reminder user already selected

                if (user.EquipmentMaintenanceReminders.Any(x => x.EquipmentID == equipmentid && x.Maintenance == maintenance))
                    continue;

                var newItem = new EquipmentMaintenanceReminder
                {
                    EquipmentMaintenance = targetRow,
                    ReminderUser = user,
                    CreatedBy = User.Identity.Name,
                    CreatedDate = DateTime.Now
                };
            }
            _Domain.Save();

            return RedirectToAction("Index", new { equipmentid = equipmentid, maintenance = maintenance });
        }

        /// <summary>
        /// Single throws when a posted user has no link to this pair, or has more than one, so the
        /// request stops before Save. Links are removed from the pair's navigation collection, and
        /// the single Save after the loop applies the changes.
        /// </summary>
        [Authorize(Roles = "Admin, CreateEquipments")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult BatchDelete(string equipmentid, string maintenance, string[] selectedRows)
        {
            if (selectedRows == null)
                return RedirectToAction("Index", new { equipmentid = equipmentid, maintenance = maintenance });

            //Search equipment and its maintenance from DB
            EquipmentMaintenance targetRow = _Domain.EqMntRepo.Items.SingleOrDefault(x => x.Maintenance == maintenance && x.EquipmentID == equipmentid);
            if (targetRow == null)
            {
                TempData["ErrorMessage"] = string.Format("Cannot find maintenance <{0}> for equipment <{1}>!", maintenance, equipmentid);
                return RedirectToAction("Index");
            }

            foreach (string selectedRow in selectedRows)
            {
                var deleteItem = targetRow.EquipmentMaintenanceReminders.Single(x => x.UserID == selectedRow);
                targetRow.EquipmentMaintenanceReminders.Remove(deleteItem);
            }
            _Domain.Save();
            return RedirectToAction("Index", new { equipmentid = equipmentid, maintenance = maintenance });
        }
    }
}
