/*
 * Lists, shows, creates, edits and deletes Category records through _Domain.CategoryRepo,
 * persisting changes only when _Domain.Save is called. Create and Edit reject a name or prefix
 * that already exists, compared case-insensitively, before writing anything. Edit round-trips the
 * record's ModifiedDate, formatted as yyyyMMddHHmmss, through the form as a version token, and
 * refuses the update if the stored value has changed since the form was loaded. Deletes are
 * refused while a category still has Equipments. A missing ID sends the user to the Message
 * controller's Error action, with the text carried in TempData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DORDANOR.WebClient.Models;
using DORDANOR.Domain;
using DORDANOR.WebClient.Util;
using DORDANOR.WebClient.Models.CategoryVM;

namespace DORDANOR.WebClient.Controllers
{
    public class CategoryController : ControllerBase
    {
        [Authorize]
        public ActionResult Index(int? id = null, string name = "", int page = 1, string sort = "CategoryName", string sortDir = "ASC")
        {
            // Echoes the filter inputs back so the view can refill its search fields.
            ViewBag.ID = id;
            ViewBag.Name = name;
            // Zero-based page index: with a PageSize of 10, page 1 skips 0 rows and page 3 skips
            // 20.
            var skipCount = page - 1;
           
            // The query is built lazily, and each filter below is added only when its input was
            // supplied.
            IQueryable<Category> query = _Domain.CategoryRepo.Items.Select(category => category);
            if (id.HasValue)
                query = query.Where(category => category.CategoryID == id.Value);
            
            // Applied only for a non-empty name, with the property given by name as a string.
            if (!String.IsNullOrEmpty(name))
                query = query.Like("CategoryName", name);
           
            //Sorting
            query = query.SortBy(sort, sortDir);
            // Sorting comes before Skip/Take so that each page is a stable slice. ToList runs the
            // query for just this page, so the mapping through createCategoryDetailsVM happens in
            // memory on those rows only.
            var records = (from category in query.Skip(skipCount * PageSize).Take(PageSize).ToList()
                                       select createCategoryDetailsVM(category)).AsEnumerable();
            var viewModel = new GridViewModel<CategoryDetailsViewModel>
            {
                PageNumber = page,
                PageSize = PageSize,
                TotalRecords = query.Count(),
                Records = records,
            };
            return View(viewModel);
        }

        /// <summary>
        /// Shared by Index, Details and both Delete actions so that every read-only view gets the
        /// same full set of fields.
        /// </summary>
        private CategoryDetailsViewModel createCategoryDetailsVM(Category category)
        {
            return new CategoryDetailsViewModel
            {
                CategoryID = category.CategoryID,
                CategoryName = category.CategoryName,
                Description = category.Description,
                Remarks = category.Remarks,
                PrefixChar = category.PrefixChar,
                NextSerialNo = category.NextSerialNo,
                CreatedBy = category.CreatedBy,
                CreatedDate = category.CreatedDate,
                ModifiedBy = category.ModifiedBy,
                ModifiedDate = category.ModifiedDate
            };
        }

        [Authorize]
        public ActionResult Details(int id)
        {
            // Yields null when no category has this ID, which the next check turns into an error
            // redirect.
            var dbCategory = _Domain.CategoryRepo.Items.SingleOrDefault(x => x.CategoryID == id);
            if (dbCategory == null)
            {
                // TempData survives the redirect, so the Error page can display this message.
                TempData["ErrorMessage"] = String.Format("Invalid Category ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }  
            
            CategoryDetailsViewModel viewModel = createCategoryDetailsVM(dbCategory);
            return View(viewModel);
        }

        [Authorize(Roles="Admin, ConfigureSettings")]
        [HttpGet]
        public ActionResult Create()
        {
            var viewModel = new CreateCategoryViewModel();
            // Pre-fills the form's serial counter so a new category starts numbering at 1 unless
            // the user changes it.
            viewModel.NextSerialNo = 1; // default value
            return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(CreateCategoryViewModel viewModel)
        {
            // When validation fails, the form is shown again with the posted values and their
            // errors.
            if (ModelState.IsValid)
            {
                // The true argument makes the name comparison ignore case, so "Tools" and "tools"
                // count as duplicates.
                var categories = _Domain.CategoryRepo.Items.Where(category => String.Compare(category.CategoryName, viewModel.Name, true) == 0);
                if (categories.Count() > 0)
                {
                    // Clearing ModelState drops the posted values and field errors, so the view
                    // redraws from viewModel and shows only this message.
                    ModelState.Clear();
                    ModelState.AddModelError("", "Category Name <" + viewModel.Name + "> already exist in the system!");
                    return View(viewModel);
                }

                // The prefix is checked only after the name passes, so at most one duplicate error
                // is reported per post.
                categories = _Domain.CategoryRepo.Items.Where(category => String.Compare(category.PrefixChar, viewModel.PrefixChar, true) == 0);
                if (categories.Count() > 0)
                {
                    ModelState.Clear();
                    ModelState.AddModelError("", "Prefix Characters <" + viewModel.PrefixChar + "> already exist in the system!");
                    return View(viewModel);
                }

                // ModifiedBy and ModifiedDate are left unset, so a new category's version token in
                // Edit starts out null.
                var dbCategory = new Category
                {
                    CategoryName = viewModel.Name,
                    Description = viewModel.Description,
                    Remarks = viewModel.Remarks,
                    PrefixChar = viewModel.PrefixChar,
                    NextSerialNo = viewModel.NextSerialNo,
                    CreatedBy = User.Identity.Name,
                    CreatedDate = DateTime.Now
                };

                // Add only queues the insert; nothing reaches the database until Save.
                _Domain.CategoryRepo.Add(dbCategory);
                _Domain.Save();
                
                return RedirectToAction("Index");
            }
            else
                return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpGet]
        public ActionResult Edit(int id)
        {
            var dbCategory = _Domain.CategoryRepo.Items.SingleOrDefault(x => x.CategoryID == id);
            if (dbCategory == null)
            {
                TempData["ErrorMessage"] = String.Format("Invalid Category ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }
            else
            {
                EditCategoryViewModel viewModel = new EditCategoryViewModel
                {
                    ID = dbCategory.CategoryID,
                    Name = dbCategory.CategoryName,
                    Description = dbCategory.Description,
                    Remarks = dbCategory.Remarks,
                    PrefixChar = dbCategory.PrefixChar,
                    NextSerialNo = dbCategory.NextSerialNo,
                };
                // The second-resolution timestamp string is the version token sent with the form;
                // it stays null for a record that has never been modified.
                if (dbCategory.ModifiedDate.HasValue)
                    viewModel.LastModifiedDate = dbCategory.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

                return View(viewModel);
            }
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(EditCategoryViewModel viewModel)
        {
            if (ModelState.IsValid)
            {
                // Excluding the category's own ID lets it keep its name, or change only its
                // casing, without clashing with itself.
                var categories = _Domain.CategoryRepo.Items.Where(category => String.Compare(category.CategoryName, viewModel.Name, true) == 0 && category.CategoryID != viewModel.ID);
                if (categories.Count() > 0)
                {
                    ModelState.Clear();
                    ModelState.AddModelError("", "Category Name <" + viewModel.Name + "> already exist in the system!");
                    return View(viewModel);
                }

                categories = _Domain.CategoryRepo.Items.Where(category => String.Compare(category.PrefixChar, viewModel.PrefixChar, true) == 0 && category.CategoryID != viewModel.ID);
                if (categories.Count() > 0)
                {
                    ModelState.Clear();
                    ModelState.AddModelError("", "Prefix Characters <" + viewModel.PrefixChar + "> already exist in the system!");
                    return View(viewModel);
                }

                 // The row is re-read after the uniqueness checks so the version comparison sees
                 // its current stored state.
                 var dbCategory = _Domain.CategoryRepo.Items.SingleOrDefault(x => x.CategoryID == viewModel.ID);
                 if (dbCategory == null)
                 {
                     TempData["ErrorMessage"] = String.Format("Invalid Category ID : {0}!", viewModel.ID);
                     return RedirectToAction("Error", "Message");
                 }
                 // Recomputes the token in the same format the GET used, so the two strings can be
                 // compared directly.
                 string lastModifiedDate = null;
                 if (dbCategory.ModifiedDate.HasValue)
                     lastModifiedDate = dbCategory.ModifiedDate.Value.ToString("yyyyMMddHHmmss");
                 
                 // Two null tokens compare equal, so a record that was never modified passes. Any
                 // save made by someone else after the GET changes ModifiedDate, and the tokens
                 // then differ.
                 if (String.Compare(lastModifiedDate, viewModel.LastModifiedDate) != 0)
                 {
                     ModelState.Clear();
                     ModelState.AddModelError("", String.Format("The data has been updated by {0} at {1} after your last query. " +
                                "So, your update is cancelled and the latest data is currently shown as below. You can proceed to do the modification again or back to the list.",
                                dbCategory.ModifiedBy, dbCategory.ModifiedDate.Value.ToString("dd-MMM-yyyy HH:mm:ss")));

                     // Replaces the user's edits with the stored values and the new token, so
                     // resubmitting this form is compared against the latest version.
                     viewModel.Name = dbCategory.CategoryName;
                     viewModel.Description = dbCategory.Description;
                     viewModel.Remarks = dbCategory.Remarks;
                     viewModel.PrefixChar = dbCategory.PrefixChar;
                     viewModel.NextSerialNo = dbCategory.NextSerialNo;
                     viewModel.LastModifiedDate = lastModifiedDate;
                     return View(viewModel);
                 }

                // Setting ModifiedDate to now also produces the new version token that later edit
                // forms must present.
                dbCategory.CategoryName = viewModel.Name;
                dbCategory.Description = viewModel.Description;
                dbCategory.Remarks = viewModel.Remarks;
                dbCategory.PrefixChar = viewModel.PrefixChar;
                dbCategory.NextSerialNo = viewModel.NextSerialNo;
                dbCategory.ModifiedBy = User.Identity.Name;
                dbCategory.ModifiedDate = DateTime.Now;
                _Domain.Save();
                
                return RedirectToAction("Index");
            }
            else
                return View(viewModel);
        }

        [Authorize(Roles = "Admin, ConfigureSettings")]
        [HttpGet]
        public ActionResult Delete(int id)
        {
            // Same lookup as Details; the confirmation page shows the record before the POST
            // deletes it.
            var dbCategory = _Domain.CategoryRepo.Items.SingleOrDefault(x => x.CategoryID == id);
            if (dbCategory == null)
            {
                TempData["ErrorMessage"] = String.Format("Invalid Category ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            CategoryDetailsViewModel viewModel = createCategoryDetailsVM(dbCategory);
            return View(viewModel);
        }

        [HttpPost]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(CategoryDetailsViewModel viewModel)
        {
            // Single throws if the posted ID no longer matches exactly one category.
            var dbCategory = _Domain.CategoryRepo.Items.Single(x => x.CategoryID == viewModel.CategoryID);
            // Any linked equipment blocks the delete.
            if (dbCategory.Equipments.Count() > 0)
            {
                ModelState.Clear();
                ModelState.AddModelError("", String.Format("Category <{0}> is in used! Delete not allowed.", dbCategory.CategoryName));
                // The view model is rebuilt from the database because the posted model may carry
                // little more than the ID.
                viewModel = createCategoryDetailsVM(dbCategory);
                return View(viewModel);
            }

            _Domain.CategoryRepo.Delete(dbCategory);
            _Domain.Save();
            return RedirectToAction("Index");
        }

        [HttpPost]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult BatchDelete(int[] selectedRows)
        {
            // Null when the form posted no selected rows; nothing is deleted.
            if (selectedRows == null)
                return RedirectToAction("Index");

            List<Category> dbCategory = new List<Category>();

            // Every selected category is checked before any deletion, so a single category in use
            // aborts the whole batch with nothing removed.
            foreach (int selectedRow in selectedRows)
            {
                var category = _Domain.CategoryRepo.Items.Single(x => x.CategoryID == selectedRow);
                if (category.Equipments.Count() > 0)
                {
                    TempData["ErrorMessage"] = String.Format("Category <{0}> is in used! Delete not allowed.", category.CategoryName);
                    return RedirectToAction("Index");
                }

                dbCategory.Add(category);
            }
          
            // The deletes are only queued here, and the single Save below commits them together.
            foreach (var category in dbCategory)
            {
                _Domain.CategoryRepo.Delete(category);
            }

            _Domain.Save();

            return RedirectToAction("Index");
        }
    }
}
