/*
 * Shows, records and checks the movement of equipment between locations and stations. Index looks
 * up one item, sorts its location history (sending the Location column through its name path),
 * pages it and hands a grid model to the view. The Transfer pair shows a form prefilled with the
 * item's current place. On a valid post it refuses disposed items, inactive items and, when
 * BlockTransactionIfOverdue is set, maintenance-overdue items; otherwise it moves the item,
 * appends a history row and saves. GetEquipmentCurrentLocation returns the same place and overdue
 * data as JSON, sharing isMaintenanceOverdue with the post.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DORDANOR.Domain;
using DORDANOR.WebClient.Models.TransferHistoryVM;
using DORDANOR.WebClient.Util;
using DORDANOR.WebClient.Models;

namespace DORDANOR.WebClient.Controllers
{
    public class TransferHistoryController : ControllerBase
    {
        //
        // GET: /TransferHistory/

        private readonly IDictionary<string, string> _specialMappings = new Dictionary<string, string>()
        	{
        		{ "Location", "Location.LocationName" }
        	};

        [Authorize]
        public ActionResult Index(string equipmentid, int page = 1, string sort = "TransferredDate", string sortDir = "DESC")
        {
            // SingleOrDefault gives null when no item has this ID, and throws if more than one
            // does.
            Equipment equipment = _Domain.EquipmentRepo.Items.SingleOrDefault(x => x.EquipmentID == equipmentid);

            if (equipment == null)
            {
                // TempData carries the message across the redirect to the Message controller's
                // Error action.
                TempData["ErrorMessage"] = string.Format("Invalid Equipment ID : {0}!", equipmentid);
                return RedirectToAction("Error", "Message");
            }

            // Pages are numbered from 1: page 3 with a PageSize of 10 skips 20 rows and takes rows
            // 21 to 30.
            int offset = page - 1;
            IOrderedQueryable<EquipmentLocationHistory> sortedItems = equipment.EquipmentLocationHistories.AsQueryable().SortBy(_specialMappings.ContainsKey(sort) ? _specialMappings[sort] : sort, sortDir);
            // ToList fixes the page before mapping; the Select stays lazy, so each view model is
            // built when the view enumerates Records.
            IEnumerable<TransferHistoryDetailsViewModel> paginatedItems = sortedItems.Skip(offset * PageSize).Take(PageSize).ToList().Select(x => createTransferHistoryDetailsVM(x));

            // TotalRecords counts the whole sorted history, not just this page, so the grid can
            // work out how many pages exist.
            GridViewModel<TransferHistoryDetailsViewModel> viewModel = new GridViewModel<TransferHistoryDetailsViewModel>()
            {
                PageNumber = page,
                PageSize = PageSize,
                TotalRecords = sortedItems.Count(),
                Records = paginatedItems
            };

            ViewBag.EquipmentID = equipmentid;
            return View(viewModel);
        }

        private TransferHistoryDetailsViewModel createTransferHistoryDetailsVM(EquipmentLocationHistory locationHistory)
        {
        	// Station is left empty when the history row has no StationID, while Location is read
        	// without a null check.
        	return new TransferHistoryDetailsViewModel()
            {
            	EquipmentID = locationHistory.EquipmentID,
            	Location = locationHistory.Location.LocationName,
            	Station = locationHistory.StationID.HasValue ? locationHistory.Station.StationName : string.Empty,
            	TransferredBy = locationHistory.TransferredBy,
            	TransferredDate = locationHistory.TransferredDate,
            };
        }

        [Authorize(Roles="Admin, TransferEquipments")]
        [HttpGet]
        public ActionResult Transfer(string equipmentid = "")
        {
            prepareForTransferEquipment();
            Equipment equipment = _Domain.EquipmentRepo.Items.SingleOrDefault(x => x.EquipmentID == equipmentid);
            
            // With the default empty ID or an unknown one, the form still shows, with a blank
            // current location and station.
            TransferEquipmentViewModel viewModel = new TransferEquipmentViewModel()
            {
            	EquipmentID = equipmentid,
            	CurrentLocation = equipment == null ? string.Empty : equipment.Location.LocationName,
            	CurrentStation = equipment != null && equipment.StationID.HasValue ? equipment.Station.StationName : string.Empty,
            };
            return View(viewModel);
        }

        /// <summary>
        /// ViewBag lasts for one request only, so every path that returns the transfer form
        /// rebuilds these three dropdown lists first.
        /// </summary>
        private void prepareForTransferEquipment()
        {
            ViewBag.Equipments = new SelectList(_Domain.EquipmentRepo.Items, "EquipmentID", "EquipmentID");
            ViewBag.Locations = new SelectList(_Domain.LocationRepo.Items, "LocationID", "LocationName");
            ViewBag.Stations = new SelectList(_Domain.StationRepo.Items, "StationID", "StationName");
        }

        [Authorize(Roles = "Admin, TransferEquipments")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Transfer(TransferEquipmentViewModel viewModel)
        {
            if (ModelState.IsValid)
            {
                // Single throws when no equipment has the posted ID.
                Equipment equipment = _Domain.EquipmentRepo.Items.Single(x => x.EquipmentID == viewModel.EquipmentID);
                
                // The checks run in the order disposed, inactive, overdue; the first one that
                // holds blocks the transfer and redisplays the form.
                if (equipment.IsDisposed)
                {
            		// Clearing ModelState makes the form render from viewModel and drops field
            		// errors, leaving only the model-level message under the empty key.
            		ModelState.Clear();
            		ModelState.AddModelError("", "Equipment <" + viewModel.EquipmentID + "> is already disposed, transfer is not allowed!");
            		prepareForTransferEquipment();
                    return View(viewModel);
                }
                else if (!equipment.IsActive)
                {
            		ModelState.Clear();
            		ModelState.AddModelError("", "Equipment <" + viewModel.EquipmentID + "> is inactive, transfer is not allowed!");
            		prepareForTransferEquipment();
                    return View(viewModel);
                }
                else if (BlockTransactionIfOverdue && isMaintenanceOverdue(equipment))
                {
            		ModelState.Clear();
            		ModelState.AddModelError("", "Maintenance for equipment <" + viewModel.EquipmentID + "> is overdue, transfer is not allowed!");
            		prepareForTransferEquipment();
                    return View(viewModel);
                }
                else
                {
            		// The equipment's current place and the new history row get the same location,
            		// station and user, and _Domain.Save at the end writes both.
            		equipment.LocationID = viewModel.ToLocationID;
            		equipment.StationID = viewModel.ToStationID;
            		equipment.TransferredBy = User.Identity.Name;
            		equipment.TransferredDate = DateTime.Now;
            		
            		equipment.EquipmentLocationHistories.Add(new EquipmentLocationHistory()
            		                                         {
            		                                         	EquipmentID = viewModel.EquipmentID,
            		                                         	LocationID = viewModel.ToLocationID,
            		                                         	StationID = viewModel.ToStationID,
            		                                         	TransferredBy = User.Identity.Name,
            		                                         	TransferredDate = DateTime.Now,
            		                                         });
            		
            		_Domain.Save();
            		// Redirecting to Index after saving shows the updated history and keeps a
            		// browser refresh from posting the transfer again.
            		return RedirectToAction("Index", new {equipmentid = equipment.EquipmentID});
                }
            }

            // An invalid model falls through to here and redisplays the form with its validation
            // errors.
            prepareForTransferEquipment();
            return View(viewModel);
        }

        [HttpGet]
        public ActionResult GetEquipmentCurrentLocation(string id)
        {
            Equipment equipment = _Domain.EquipmentRepo.Items.SingleOrDefault(x => x.EquipmentID == id);
            // An unknown ID returns the same JSON shape with empty values, so the caller needs no
            // separate missing-item case.
            if (equipment == null)
                return Json(new { location = string.Empty, station = string.Empty, pendingMaintenance = false }, JsonRequestBehavior.AllowGet);
            bool isOverdue = isMaintenanceOverdue(equipment);
            // JsonRequestBehavior.AllowGet is required because MVC otherwise refuses JSON results
            // for GET requests.
            return Json(new
                        {
                        	location = equipment.Location.LocationName,
                        	station = equipment.Station == null ? string.Empty : equipment.Station.StationName,
                        	pendingMaintenance = isOverdue,
                        }, JsonRequestBehavior.AllowGet);
        }

        private static bool isMaintenanceOverdue(Equipment equipment)
        {
        	// With no maintenance rows, the method returns false without filtering.
        	int maintenances = equipment.EquipmentMaintenances.Count();
        	if (maintenances > 0)
        	{
	        	// An active maintenance is overdue when NextMaintainDate is a whole day or more
	        	// before today's midnight. TimeSpan.Days truncates toward zero, so yesterday at
	        	// 00:00 gives -1 and counts, while yesterday at 23:00 gives 0 and does not.
	        	var equipmentMaintenances = equipment.EquipmentMaintenances.Where(x => x.IsActive && (x.NextMaintainDate - DateTime.Now.Date).Days < 0);
	            return equipmentMaintenances.Count() > 0;
        	}
        	else return false;
        }
    }
}
