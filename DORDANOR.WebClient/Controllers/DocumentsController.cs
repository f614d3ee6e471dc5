/*
 * Lists, uploads, batch-deletes and downloads documents attached to equipment models or to single
 * equipment items, using two parallel sets of actions that differ only in the parent entity and
 * its link collection. Each action first looks up the parent by the ID in the request and sends
 * the user to Message/Error with a TempData message if it is absent. Uploads build a Document with
 * its byte content, link it through a join entity and persist everything with one _Domain.Save
 * call. Downloads reassemble the stored name and extension into the file name the browser
 * receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DORDANOR.Domain;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Util;
using DORDANOR.WebClient.Models.DocumentVM;
using System.IO;

namespace DORDANOR.WebClient.Controllers {
    public class DocumentsController : ControllerBase {
        [Authorize]
        public ActionResult Index() {
            // Both lists feed dropdowns on the search page; the equipment list uses EquipmentID as
            // both the posted value and the shown text, since equipment has no separate display
            // name here.
            ViewBag.EquipmentModels = new SelectList(_Domain.EquipmentModelRepo.Items, "ModelNo", "ModelName");
            ViewBag.Equipments = new SelectList(_Domain.EquipmentRepo.Items, "EquipmentID", "EquipmentID");
            return View();
        }

        [Authorize]
        public ActionResult ByModel(string modelno, int page = 1, string sort = "DocID", string sortDir = "ASC") {
            // SingleOrDefault gives null when no model matches, which the check below turns into
            // an error redirect, but it throws if two models share the number.
            var eqModel = _Domain.EquipmentModelRepo.Items.SingleOrDefault(x => x.ModelNo == modelno);
            if (eqModel == null) {
                TempData["ErrorMessage"] = string.Format("Invalid Model No. : {0}!", modelno);
                return RedirectToAction("Error", "Message");
            }

            var offset = page - 1;

            // Documents come through the model's join rows rather than the document repository, so
            // only documents linked to this model appear.
            var documents = eqModel.EquipmentModelDocuments.Select(eqModelDocument => eqModelDocument.Document);
            // AsQueryable wraps the in-memory sequence so the IQueryable SortBy extension can
            // apply the column name and direction taken from the query string.
            documents = documents.AsQueryable().SortBy(sort, sortDir);

            // The offset is zero-based: page 3 with a PageSize of 10 gives offset 2, skipping 20
            // rows and taking rows 21 to 30. ToList fixes the page before each row is mapped to a
            // view model.
            var documentVMs = documents.Skip(offset * PageSize)
                .Take(PageSize)
                .ToList()
                .Select(x => createDocumentDetailsVM(x));

            var documentGridVM = new GridViewModel<DocumentDetailsViewModel> {
                PageNumber = page,
                PageSize = PageSize,
                TotalRecords = documents.Count(),
                Records = documentVMs
            };

            // The view needs the model number again to build its paging, sorting and upload links.
            ViewBag.ModelNo = modelno;

            return View(documentGridVM);
        }

        [Authorize]
        public ActionResult ByEquipment(string equipmentid, bool showCreateMaintenance = false, int page = 1, string sort = "DocID", string sortDir = "ASC") {
            var equipment = _Domain.EquipmentRepo.Items.SingleOrDefault(x => x.EquipmentID == equipmentid);
            if (equipment == null) {
                TempData["ErrorMessage"] = string.Format("Invalid Equipment ID : {0}!", equipmentid);
                return RedirectToAction("Error", "Message");
            }

            var offset = page - 1;

            var documents = equipment.EquipmentDocuments.Select(eqDocument => eqDocument.Document);
            documents = documents.AsQueryable().SortBy(sort, sortDir);

            var documentVMs = documents.Skip(offset * PageSize)
                .Take(PageSize)
                .ToList()
                .Select(x => createDocumentDetailsVM(x));

            var documentGridVM = new GridViewModel<DocumentDetailsViewModel> {
                PageNumber = page,
                PageSize = PageSize,
                TotalRecords = documents.Count(),
                Records = documentVMs
            };

            ViewBag.EquipmentID = equipmentid;
            // Passed through unchanged for the view to decide whether to offer a
            // maintenance-creation link.
            ViewBag.ShowCreateMaintenance = showCreateMaintenance;

            return View(documentGridVM);
        }

        /// <summary>
        /// Copies only the listing fields; the file bytes in DocumentContent are left out so the
        /// grid never carries file content.
        /// </summary>
        private DocumentDetailsViewModel createDocumentDetailsVM(Document document) {
            return new DocumentDetailsViewModel {                
                DocID = document.DocID,
                DocName = document.DocName,
                FileName = document.FileName,
                FileExtension = document.FileExtension,
                Remarks = document.Remarks,
                CreatedBy = document.CreatedBy,
                CreatedDate = document.CreatedDate
            };                
        }

        [HttpGet]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        public ActionResult AddDocumentByModel(string modelno) {
            // Checking the model before showing the form stops an upload page from opening for a
            // model number that does not exist.
            var eqModel = _Domain.EquipmentModelRepo.Items.SingleOrDefault(x => x.ModelNo == modelno);
            if (eqModel == null) {
                TempData["ErrorMessage"] = string.Format("Invalid Model No. : {0}!", modelno);
                return RedirectToAction("Error", "Message");
            }

            var viewModel = new AddDocByModelViewModel() {
                ModelNo = modelno
            };

            return View(viewModel);
        }

        [HttpPost]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult AddDocumentByModel(AddDocByModelViewModel viewModel) {
            // The parent is checked before ModelState, so an unknown model number redirects to the
            // error page even when the form has validation errors.
            var eqModel = _Domain.EquipmentModelRepo.Items.SingleOrDefault(x => x.ModelNo == viewModel.ModelNo);
            if (eqModel == null) {
                TempData["ErrorMessage"] = string.Format("Invalid Model No. : {0}!", viewModel.ModelNo);
                return RedirectToAction("Error", "Message");
            }

            // An invalid form is shown again with the user's values; nothing has been read from
            // the upload or saved at this point.
            if (!ModelState.IsValid) return View(viewModel);

            //Convert document file to a byte array
            byte[] fileContent = new BinaryReader(viewModel.File.InputStream).ReadBytes(viewModel.File.ContentLength);

            //Create Document            
            var document = new Document() {
                DocName = viewModel.DocName,
                FileName = Path.GetFileNameWithoutExtension(viewModel.File.FileName),
                FileExtension = Path.GetExtension(viewModel.File.FileName),
                Remarks = viewModel.Remarks,
                DocumentContent = new DocumentContent() {
                    FileContent = fileContent
                },
                CreatedBy = User.Identity.Name,
                CreatedDate = DateTime.Now
            };

            //Create EquipmentModelDocument and EquipmentModel is an Object Associate
            eqModel.EquipmentModelDocuments.Add(new EquipmentModelDocument() {
                Document = document,
                EquipmentModel = eqModel,
                CreatedBy = User.Identity.Name,
                CreatedDate = DateTime.Now
            });

            // Adding a document also stamps the parent model as modified by the current user.
            eqModel.ModifiedBy = User.Identity.Name;
            eqModel.ModifiedDate = DateTime.Now;
            // A single Save persists the new Document, its content and the join row together,
            // because all three were attached through the model's collection.
            _Domain.Save();

            // Redirecting after the post means refreshing the list page does not resubmit the
            // upload.
            return RedirectToAction("ByModel", new { modelno = viewModel.ModelNo });
        }

        [HttpGet]
        [Authorize(Roles = "Admin, CreateEquipments")]
        public ActionResult AddDocumentByEquipment(string equipmentid) {
            var equipment = _Domain.EquipmentRepo.Items.SingleOrDefault(x => x.EquipmentID == equipmentid);
            if (equipment == null) {
                TempData["ErrorMessage"] = string.Format("Invalid Equipment ID : {0}!", equipmentid);
                return RedirectToAction("Error", "Message");
            }

            var viewModel = new AddDocByEqViewModel() {
                EquipmentID = equipmentid
            };

            return View(viewModel);
        }

        [HttpPost]
        [Authorize(Roles = "Admin, CreateEquipments")]
        [ValidateAntiForgeryToken]
        public ActionResult AddDocumentByEquipment(AddDocByEqViewModel viewModel) {
            // Equipment uploads mirror the model version but need the CreateEquipments role
            // instead of ConfigureSettings; Admin can use both.
            var equipment = _Domain.EquipmentRepo.Items.SingleOrDefault(x => x.EquipmentID == viewModel.EquipmentID);
            if (equipment == null) {
                TempData["ErrorMessage"] = string.Format("Invalid Equipment ID : {0}!", viewModel.EquipmentID);
                return RedirectToAction("Error", "Message");
            }

            if (!ModelState.IsValid) return View(viewModel);

            //Convert document file to a byte array
            byte[] fileContent = new BinaryReader(viewModel.File.InputStream).ReadBytes(viewModel.File.ContentLength);

            //Create Document            
            var document = new Document() {
                DocName = viewModel.DocName,
                FileName = Path.GetFileNameWithoutExtension(viewModel.File.FileName),
                FileExtension = Path.GetExtension(viewModel.File.FileName),
                Remarks = viewModel.Remarks,
                DocumentContent = new DocumentContent() {
                    FileContent = fileContent
                },
                CreatedBy = User.Identity.Name,
                CreatedDate = DateTime.Now
            };

            //Create EquipmentDocument and Equipment is an Object Associate
            equipment.EquipmentDocuments.Add(new EquipmentDocument() {
                Document = document,
                Equipment = equipment,
                CreatedBy = User.Identity.Name,
                CreatedDate = DateTime.Now
            });

            equipment.ModifiedBy = User.Identity.Name;
            equipment.ModifiedDate = DateTime.Now;
            // Persists the document, its content and the equipment link in one call, as in the
            // model upload.
            _Domain.Save();

            return RedirectToAction("ByEquipment", new { equipmentid = viewModel.EquipmentID });
        }

        [HttpPost]
        [Authorize(Roles = "Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult BatchDeleteByModel(string modelno, int[] selectedRows) {
            var eqModel = _Domain.EquipmentModelRepo.Items.SingleOrDefault(x => x.ModelNo == modelno);
            if (eqModel == null) {
                TempData["ErrorMessage"] = string.Format("Invalid Model No. : {0}!", modelno);
                return RedirectToAction("Error", "Message");
            }

            // A form posted with no rows checked binds selectedRows as null, so the user goes back
            // to the list with nothing changed.
            if (selectedRows == null) return RedirectToAction("ByModel", new { modelno = modelno });

            foreach (var selectedRow in selectedRows) {
                // Single throws if a posted ID is not linked to this model or has already been
                // removed earlier in the loop. That exception happens before Save, so none of the
                // batch is persisted.
                var entityRelation = eqModel.EquipmentModelDocuments.Single(x => x.DocID == selectedRow);
                eqModel.EquipmentModelDocuments.Remove(entityRelation);

                // Deletes the document itself as well as its link, so it disappears everywhere,
                // not only from this model's list.
                var doc = _Domain.DocumentRepo.Items.Single(x => x.DocID == selectedRow);
                _Domain.DocumentRepo.Delete(doc);
            }

            // Nothing is written until every selected row has been processed, so the whole batch
            // is saved at once.
            _Domain.Save();

            return RedirectToAction("ByModel", new { modelno = modelno });
        }

        [HttpPost]
        [Authorize(Roles = "Admin, CreateEquipments")]
        [ValidateAntiForgeryToken]
        public ActionResult BatchDeleteByEquipment(string equipmentid, int[] selectedRows) {
            var equipment = _Domain.EquipmentRepo.Items.SingleOrDefault(x => x.EquipmentID == equipmentid);
            if (equipment == null) {
                TempData["ErrorMessage"] = string.Format("Invalid Equipment ID : {0}!", equipmentid);
                return RedirectToAction("Error", "Message");
            }

            if (selectedRows == null) return RedirectToAction("ByEquipment", new { equipmentid = equipmentid });

            foreach (var selectedRow in selectedRows) {
                // The same rules as the model batch delete apply: an ID not linked to this
                // equipment, or posted twice, makes Single throw before anything is saved.
                var entityRelation = equipment.EquipmentDocuments.Single(x => x.DocID == selectedRow);
                equipment.EquipmentDocuments.Remove(entityRelation);

                var doc = _Domain.DocumentRepo.Items.Single(x => x.DocID == selectedRow);
                _Domain.DocumentRepo.Delete(doc);
            }

            _Domain.Save();

            return RedirectToAction("ByEquipment", new { equipmentid = equipmentid });
        }

        [Authorize]
        public ActionResult Download(int docid) {
            // Any signed-in user can download by ID; the document is looked up directly in the
            // repository, not through a model or equipment link.
            Document doc = _Domain.DocumentRepo.Items.SingleOrDefault(x => x.DocID == docid);
            if (doc == null) {
                TempData["ErrorMessage"] = string.Format("Invalid Document ID : {0}!", docid);
                return RedirectToAction("Error", "Message");
            }
            // The octet-stream type together with a file name makes the browser save the file. The
            // name and extension split at upload are joined again, so "manual" and ".pdf" give
            // "manual.pdf".
            return File(doc.DocumentContent.FileContent,
                "application/octet-stream",
                string.Format("{0}{1}", doc.FileName, doc.FileExtension));
        }
    }
}
