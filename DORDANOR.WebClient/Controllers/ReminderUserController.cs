/*
 * Manages reminder users through actions that list, show, create, edit, delete, batch delete and
 * export them to a spreadsheet. All data access goes through _Domain.ReminderUserRepo, and changes
 * are committed with _Domain.Save. Index and Details need only a signed-in user, while every other
 * action needs the Admin or ConfigureSettings role, and each POST also checks the anti-forgery
 * token. One shared mapper turns records into ReminderUserDetailsViewModel for the list, details,
 * delete and export paths. Edit compares a text stamp of ModifiedDate, taken on GET and sent back
 * on POST, to catch changes saved elsewhere in between, and deletes are refused while equipment
 * maintenance reminders still refer to the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;
using System.IO;

using OfficeOpenXml;
using DORDANOR.Domain;
using DORDANOR.WebClient.Models.ReminderUserVM;
using DORDANOR.WebClient.Util;
using DORDANOR.WebClient.Models;

namespace DORDANOR.WebClient.Controllers
{
    public class ReminderUserController : ControllerBase
    {
        //
        // GET: /ReminderUser/
        [Authorize()]
        public ActionResult Index(string id = "", string name = "", bool? isactive = null, int page = 1, string sort = "UserID", string sortDir = "ASC")
        {
            // Set ViewBag for filter
            ViewBag.ID = id;
            ViewBag.Name = name;
            ViewBag.IsActive = isactive;

            // Calculate Skip value for paging later
            int skip = page - 1;

            // Create Query
            IQueryable<ReminderUser> q = _Domain.ReminderUserRepo.Items.Select(reminderUser => reminderUser);


            // Each filter is added only when its value is given, so empty id and name and a null
            // isactive leave the query unfiltered; id and name match anywhere inside the stored
            // text.
            if (!String.IsNullOrEmpty(id))
                q = q.Where(reminderUser => reminderUser.UserID.Contains(id));

            if (!String.IsNullOrEmpty(name))
                q = q.Where(reminderUser => reminderUser.UserName.Contains(name));

            // A null isactive lists active and inactive users alike, while true or false keeps
            // only users with that flag.
            if (isactive != null)
                q = q.Where(reminderUser => reminderUser.IsActive == isactive.Value);


            // Set order for query
            q = q.SortBy(sort, sortDir);

            // skip is a zero-based page index multiplied by PageSize, so page 3 with a PageSize of
            // 10 skips 20 rows and takes rows 21 to 30. ToList runs the query first, so
            // createReminderUserDetailsVM runs in memory on just this page's rows rather than
            // being sent to the query provider.
            IEnumerable<ReminderUserDetailsViewModel> recs = q.Skip(skip * PageSize)
                                                             .Take(PageSize)
                                                             .ToList()
                                                             .Select(x => createReminderUserDetailsVM(x));
            // Construct GridViewModel for back to view
            GridViewModel<ReminderUserDetailsViewModel> grvm = new GridViewModel<ReminderUserDetailsViewModel>()
            {
                PageNumber = page,
                PageSize = PageSize,
                TotalRecords = q.Count(),
                Records = recs
            };

            // TotalRecords counts the filtered query without Skip and Take, so it holds the number
            // of all matching rows, not just the rows on this page.
            return View(grvm);
        }

        /// <summary>
        /// Copies every field, audit fields included, and is shared by Index, Details, both Delete
        /// actions and ExportExcel, so those screens and the export columns show the same data.
        /// </summary>
        private ReminderUserDetailsViewModel createReminderUserDetailsVM(ReminderUser reminderUser)
        {
            return new ReminderUserDetailsViewModel()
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

        //
        // GET: /ReminderUser/Details
        [Authorize()]
        public ActionResult Details(string id)
        {
            // SingleOrDefault gives null when no user has this ID, which the check below turns
            // into a redirect; more than one match would throw.
            ReminderUser reminderUser = _Domain.ReminderUserRepo.Items.SingleOrDefault(x => x.UserID == id);

            if (reminderUser == null)
            {
                // TempData keeps the message across the redirect to the Error action of Message.
                TempData["ErrorMessage"] = String.Format("Invalid Reminder User ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            ReminderUserDetailsViewModel viewModel = createReminderUserDetailsVM(reminderUser);

            return View(viewModel);
        }

        //
        // GET: /ReminderUser/Create
        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpGet]
        public ActionResult Create()
        {
            CreateReminderUserViewModel viewModel = new CreateReminderUserViewModel();


            return View(viewModel);
        }

        //
        // POST: /ReminderUser/Create
        [HttpPost]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult Create(CreateReminderUserViewModel viewModel)
        {
            if (ModelState.IsValid)
            {
                // UserID is the key every lookup in this controller uses, so an existing ID is
                // reported here before any insert is tried.
                IQueryable<ReminderUser> q = _Domain.ReminderUserRepo.Items.Where(reminderUser => reminderUser.UserID == viewModel.ID);

                if (q.Count() > 0)
                {
                    ReminderUser existing = q.Single();
                    // Clearing ModelState drops earlier entries so that only the duplicate message
                    // shows, added under the empty key as a model-level error.
                    ModelState.Clear();
                    ModelState.AddModelError("", String.Format("Reminder User <{0}> has been created by {1} at {2}.", existing.UserID, existing.CreatedBy, existing.CreatedDate.ToString("dd-MMM-yyyy HH:mm:ss")));
                    return View(viewModel);
                }



                // New users always start active, and the audit fields take the signed-in name and
                // the server's local time; ModifiedBy and ModifiedDate stay unset, so the first
                // edit form carries a null stamp.
                ReminderUser reminderUser = new ReminderUser()
                {
                    UserID = viewModel.ID,
                    UserName = viewModel.Name,
                    PhoneNo = viewModel.PhoneNo,
                    Email = viewModel.Email,
                    IsActive = true,
                    CreatedBy = User.Identity.Name,
                    CreatedDate = DateTime.Now
                };

                _Domain.ReminderUserRepo.Add(reminderUser);
                // Add only stages the record and Save commits it; redirecting after the POST keeps
                // a browser refresh from sending the form again.
                _Domain.Save();

                return RedirectToAction("Index");
            }

            return View(viewModel);

        }

        //
        // GET: /ReminderUser/Edit
        [HttpGet]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        public ActionResult Edit(string id)
        {
            ReminderUser reminderUser = _Domain.ReminderUserRepo.Items.SingleOrDefault(x => x.UserID == id);

            if (reminderUser == null)
            {
                TempData["ErrorMessage"] = String.Format("Invalid Reminder User ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            EditReminderUserViewModel viewModel = new EditReminderUserViewModel()
            {
                ID = reminderUser.UserID,
                Name = reminderUser.UserName,
                Email = reminderUser.Email,
                PhoneNo = reminderUser.PhoneNo,
                IsActive = reminderUser.IsActive
            };
            // The stamp is ModifiedDate to the second as 14 digits, year first; it stays null for
            // a record never edited, and the form returns it on POST for the concurrency check.
            if (reminderUser.ModifiedDate != null)
                viewModel.LastModifiedDate = reminderUser.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

            return View(viewModel);
        }

        //
        // POST: /ReminderUser/Edit
        [HttpPost]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(EditReminderUserViewModel viewModel)
        {
            if (ModelState.IsValid)
            {
                // A user deleted since the form was loaded goes to the error page.
                ReminderUser reminderUser = _Domain.ReminderUserRepo.Items.SingleOrDefault(x => x.UserID == viewModel.ID);
                if (reminderUser == null)
                {
                    TempData["ErrorMessage"] = String.Format("Invalid Reminder User ID : {0}!", viewModel.ID);
                    return RedirectToAction("Error", "Message");
                }
                String lastUpdated = null;
                if (reminderUser.ModifiedDate != null)
                    lastUpdated = reminderUser.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

                // String.Compare treats two nulls as equal, so a never-edited record passes when
                // the form also had no stamp; any difference, such as an edit saved in another
                // session, cancels this update. Because the stamp holds whole seconds only, two
                // saves within the same second produce the same stamp.
                if (String.Compare(lastUpdated, viewModel.LastModifiedDate) != 0)
                {
                    // Clearing ModelState makes the view show the reloaded database values set
                    // below instead of the posted values, which the HTML helpers would otherwise
                    // prefer.
                    ModelState.Clear();
                    ModelState.AddModelError("", String.Format("The data has been updated by {0} at {1} after your last query. So, your update is cancelled and the latest data is currently shown as below. You can proceed to do the modification again or back to the list.", reminderUser.ModifiedBy, reminderUser.ModifiedDate.Value.ToString("dd-MMM-yyyy HH:mm:ss")));
                    viewModel.Name = reminderUser.UserName;
                    viewModel.Email = reminderUser.Email;
                    viewModel.PhoneNo = reminderUser.PhoneNo;
                    viewModel.IsActive = reminderUser.IsActive;
                    // The form gets the current stamp, so submitting again after review passes the
                    // check unless yet another change is saved first.
                    viewModel.LastModifiedDate = lastUpdated;
                    return View(viewModel);
                }
                reminderUser.UserName = viewModel.Name;
                reminderUser.Email = viewModel.Email;
                reminderUser.PhoneNo = viewModel.PhoneNo;
                reminderUser.IsActive = viewModel.IsActive;
                reminderUser.ModifiedBy = User.Identity.Name;
                // This new ModifiedDate becomes the stamp the next edit form must match.
                reminderUser.ModifiedDate = DateTime.Now;

                // The record was loaded from the repository, so setting its properties and calling
                // Save is enough; no separate update call is made.
                _Domain.Save();

                return RedirectToAction("Index");
            }

            return View(viewModel);

        }

        //
        // GET: /ReminderUser/Delete
        [HttpGet()]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        public ActionResult Delete(String id)
        {
            ReminderUser reminderUser = _Domain.ReminderUserRepo.Items.SingleOrDefault(x => x.UserID == id);

            if (reminderUser == null)
            {
                TempData["ErrorMessage"] = String.Format("Invalid Reminder User ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            ReminderUserDetailsViewModel viewModel = createReminderUserDetailsVM(reminderUser);


            return View(viewModel);
        }

        //
        // POST: /ReminderUser/Delete
        [HttpPost]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(ReminderUserDetailsViewModel viewModel)
        {
            // Single expects exactly one user with the posted UserID; no other posted field is
            // used to find the record.
            ReminderUser reminderUser = _Domain.ReminderUserRepo.Items.Single(x => x.UserID == viewModel.UserID);

            // A user that any EquipmentMaintenanceReminders entry refers to cannot be deleted.
            if (reminderUser.EquipmentMaintenanceReminders.Count() > 0)
            {
                ModelState.Clear();
                ModelState.AddModelError("", String.Format("Reminder User <{0}> is in used! Delete not allowed.", reminderUser.UserName));
                // The view model is rebuilt from the stored record, so the page shows database
                // values, not the posted ones.
                viewModel = createReminderUserDetailsVM(reminderUser);
                return View(viewModel);
            }

            _Domain.ReminderUserRepo.Delete(reminderUser);
            _Domain.Save();

            return RedirectToAction("Index");
        }

        //
        // POST: /ReminderUser/BatchDelete
        [HttpPost]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult BatchDelete(String[] selectedRows)
        {
            // selectedRows is null when no row was ticked, and then nothing is done.
            if (selectedRows == null)
                return RedirectToAction("Index");

            List<ReminderUser> deletedReminderUsers = new List<ReminderUser>();
            ReminderUser reminderUser;

            //before programmer really do the delete, mark-and-sweep the status
            foreach (String selectedRow in selectedRows)
            {
                reminderUser = _Domain.ReminderUserRepo.Items.Single(x => x.UserID == selectedRow);
                if (reminderUser.EquipmentMaintenanceReminders.Count() > 0)
                {
                    // The first in-use user stops the whole batch before anything is deleted.
                    // TempData carries the message because Index is reached through a redirect.
                    TempData["ErrorMessage"] = String.Format("Reminder User <{0}> is in used! Delete not allowed.", reminderUser.UserName);
                    return RedirectToAction("Index");
                }
                deletedReminderUsers.Add(reminderUser);
            }

            //The selected records are ready to delete, one-by-one
            foreach (var deletedReminderUser in deletedReminderUsers)
            {
                _Domain.ReminderUserRepo.Delete(deletedReminderUser);
            }
            // One Save commits all the staged deletes together after every selected user has
            // passed the check.
            _Domain.Save();

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        public ActionResult ExportExcel(String id = "", String name = "", bool? isactive = null)
        {
            // The export applies the same three filters as Index but uses Like for id and name,
            // and applies no sort or paging, so every matching row is written.
            IQueryable<ReminderUser> q = _Domain.ReminderUserRepo.Items.Select(reminderUser => reminderUser);

            if (!String.IsNullOrEmpty(id))
                q = q.Like("UserID", id);

            if (!String.IsNullOrEmpty(name))
                q = q.Like("UserName", name);

            if (isactive != null)
                q = q.Where(reminderUser => reminderUser.IsActive == isactive.Value);

            IEnumerable<ReminderUserDetailsViewModel> recs = q.ToList()
                                                              .Select(x => createReminderUserDetailsVM(x));
            using (ExcelPackage xlsPackage = new ExcelPackage())
            {
                // add a new worksheet to the empty workbook
                var worksheet = xlsPackage.Workbook.Worksheets.Add("Reminder Users");

                // EppHelper lays out the header row and the data rows from
                // ReminderUserDetailsViewModel.
                EppHelper.PrintHeaders<ReminderUserDetailsViewModel>(worksheet.Cells);
                EppHelper.PrintData<ReminderUserDetailsViewModel>(worksheet.Cells, recs);

                worksheet.Cells.AutoFitColumns();



                // GetAsByteArray runs inside the using block, so the workbook is read out before
                // the package is disposed.
                return File(xlsPackage.GetAsByteArray(), "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "Reminder Users.xlsx");
            }
        }
    }
}
