/*
 * Serves the list, detail, create, edit and delete pages for stations, reading and writing through
 * the _Domain repositories inherited from ControllerBase. Index filters, sorts and pages the
 * station query, then maps each row with createStationDetailsVM, which Details and both Delete
 * actions also use. Each GET action fills its form, and the matching POST checks for name clashes
 * or usage, changes the entity and calls _Domain.Save before redirecting to Index. Edit sends the
 * record's last-modified time through the form, so a save made by another user in between is
 * detected and rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.Mvc;
using DORDANOR.WebClient.Util;
using DORDANOR.WebClient.Models;
using DORDANOR.WebClient.Models.StationVM;
using DORDANOR.Domain;


namespace DORDANOR.WebClient.Controllers
{
    /// <summary>
    /// Every action reaches data through _Domain, and Index pages with PageSize; both come from
    /// ControllerBase.
    /// </summary>
    public class StationController : ControllerBase
    {
        /// <summary>
        /// Maps the grid's "Location" sort column to the navigation path Location.LocationName, so
        /// sorting by that column orders by the related location's name.
        /// </summary>
        private readonly IDictionary<string, string> _specialMapping =
                new Dictionary<string, string> 
                    {{"Location","Location.LocationName"},};

        /// <summary>
        /// All filters are optional and combine with AND; page is 1-based, and an empty sort falls
        /// back to the default order below.
        /// </summary>
        [Authorize]
        public ActionResult Index(int? id = null,
                                 string name = "",
                                 int? locationid = null,
                                 int page = 1,
                                 string sort = "",
                                 string sortDir = "ASC")
        {
            ViewBag.ID = id;
            ViewBag.Name = name;
            // Source for the location filter dropdown, ordered by name, with LocationID as the
            // value and LocationName as the text.
            ViewBag.Locations = new SelectList(_Domain.LocationRepo.Items.OrderBy(location => location.LocationName), "LocationID", "LocationName");

            // Skip needs a 0-based index, so page 1 becomes 0.
            int pageIndex = page - 1;

            // Starts from the whole station query; each filter below narrows it, and nothing runs
            // until ToList or Count.
            IQueryable<Station> stations = _Domain.StationRepo.Items.Select( station => station);

            if (id != null)
                stations = stations.Where(station => station.StationID == id.Value);

            // Substring match on the name; an empty name applies no filter.
            if (!string.IsNullOrEmpty(name))
                stations = stations.Where(station => station.StationName.Contains(name));

            if (locationid != null)
                stations = stations.Where(station => station.LocationID == locationid.Value);

            if (string.IsNullOrEmpty(sort))
            {
                // By default stations are grouped by location name, then ordered by station name
                // within each location.
                stations = stations
                    .OrderBy(station => station.Location.LocationName)
                    .ThenBy(station => station.StationName);
            }
            else
            {
                // Any sort key not in the mapping is passed to SortBy unchanged as a property
                // name, together with the direction.
                stations = _specialMapping.ContainsKey(sort)
                        ? stations.SortBy<Station>(_specialMapping[sort], sortDir)
                        : stations.SortBy<Station>(sort, sortDir);
            }

            // With PageSize 10 and page 3, this skips 20 rows and takes rows 21 to 30. ToList
            // loads that page first, so createStationDetailsVM runs in memory on the loaded
            // entities and not inside the query.
            var result = stations.Skip(pageIndex * PageSize).Take(PageSize)
                                 .ToList()
                                 .Select(x => createStationDetailsVM(x));
                                    
            // TotalRecords counts the filtered query without Skip and Take, so the grid can work
            // out the page count; this runs a second query.
            return View(new GridViewModel<StationDetailsViewModel> 
                                {   PageNumber = page, 
                                    PageSize = PageSize, 
                                    TotalRecords = stations.Count(), 
                                    Records = result });
        }

        /// <summary>
        /// Flattens a station for display; Location becomes the related location's name, so
        /// station.Location must not be null.
        /// </summary>
        private StationDetailsViewModel createStationDetailsVM(Station station)
        {
            return  new StationDetailsViewModel
            {
                StationID = station.StationID,
                StationName = station.StationName,
                Remarks = station.Remarks,
                Location = station.Location.LocationName,
                CreatedBy = station.CreatedBy,
                CreatedDate = station.CreatedDate,
                ModifiedBy = station.ModifiedBy,
                ModifiedDate = station.ModifiedDate
            };
        }

        [Authorize]
        public ActionResult Details(int id)
        {
            // SingleOrDefault gives null for an unknown id. The message goes in TempData because
            // it has to survive the redirect to the shared error page.
            var station = _Domain.StationRepo.Items.SingleOrDefault(x => x.StationID == id);

            if (station == null)
            {
                TempData["ErrorMessage"] = string.Format("Invalid Station ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            var viewModel = createStationDetailsVM(station);

            return View(viewModel);
        }

        [HttpGet]
        [Authorize(Roles="Admin, ConfigureSettings")]
        public ActionResult Create()
        {
            // The form's location dropdown reads this list.
            ViewBag.Locations = new SelectList(_Domain.LocationRepo.Items.OrderBy(location => location.LocationName), "LocationID", "LocationName");
            var viewModel = new CreateStationViewModel();
            return View(viewModel);
        }

        [HttpPost]
        [Authorize(Roles="Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult Create(CreateStationViewModel viewModel)
        {
            // ViewBag does not carry over between requests, so every path that shows the form
            // again rebuilds the location list.
            if (ModelState.IsValid)
            {
                // whether the title already exist, ignore case
                var station = _Domain.StationRepo.Items
                                    .Where(x => string.Compare(x.StationName, viewModel.Name, true) == 0);
                // Any match blocks the insert. ModelState.Clear drops the field errors and
                // attempted values, so only the duplicate message is shown.
                if (station.Count() > 0)
                {
                    ModelState.Clear();
                    ModelState.AddModelError("", "Station Name <" + viewModel.Name + "> already exist in the system!");
                    ViewBag.Locations = new SelectList(_Domain.LocationRepo.Items.OrderBy(location => location.LocationName), "LocationID", "LocationName");
                    return View(viewModel);
                }
                else
                {
                    // Records the creator and the server's local time. ModifiedBy and ModifiedDate
                    // stay unset, so Edit sends a null LastModifiedDate until the first edit.
                    var addStation = new Station
                        {
                            StationName = viewModel.Name,
                            LocationID = viewModel.LocationID,
                            Remarks = viewModel.Remarks,
                            CreatedBy = User.Identity.Name,
                            CreatedDate = DateTime.Now
                        };
                    _Domain.StationRepo.Add(addStation);
                    // The insert is committed here, and the redirect keeps a page refresh from
                    // posting the form again.
                    _Domain.Save();
                    return RedirectToAction("Index");
                }
            }
            else 
            {
                ViewBag.Locations = new SelectList(_Domain.LocationRepo.Items.OrderBy(location => location.LocationName), "LocationID", "LocationName");
                return View(viewModel);
            }
        }

        [Authorize(Roles="Admin, ConfigureSettings")]
        [HttpGet]
        public ActionResult Edit(int id)
        {
            var editStation = _Domain.StationRepo.Items.SingleOrDefault(x => x.StationID == id);

            if (editStation == null)
            {
                TempData["ErrorMessage"] = string.Format("Invalid Station ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            ViewBag.Locations = new SelectList(_Domain.LocationRepo.Items.OrderBy(location => location.LocationName), "LocationID", "LocationName");
            // LastModifiedDate stays null when the station has never been modified.
            var viewModel = new EditStationViewModel
                    {
                        ID = editStation.StationID,
                        Name = editStation.StationName,
                        Remarks = editStation.Remarks,
                        LocationID = editStation.LocationID,

                    };
            // The timestamp becomes a 14-digit string down to the second and goes back and forth
            // through the form as the concurrency token checked in POST Edit.
            if (editStation.ModifiedDate != null)
                viewModel.LastModifiedDate = editStation.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

            return View(viewModel);
        }

        [HttpPost]
        [Authorize(Roles="Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(EditStationViewModel viewModel)
        {
            if (ModelState.IsValid)
            {
                // whether the title already exist, ignore case
                var station = _Domain.StationRepo.Items
                                    .Where(x => string.Compare(x.StationName, viewModel.Name, true) == 0 && 
                                                x.StationID != viewModel.ID );
                // The station's own id is excluded, so saving without changing the name is not a
                // clash.
                if (station.Count() > 0)
                {
                    ModelState.Clear();
                    ModelState.AddModelError("", "Station Name <" + viewModel.Name + "> already exist in the system!");
                    ViewBag.Locations = new SelectList(_Domain.LocationRepo.Items.OrderBy(location => location.LocationName), "LocationID", "LocationName");
                    return View(viewModel);
                }

                // Reloaded after the name check, since the station may have been deleted after the
                // form was opened.
                var updateStation = _Domain.StationRepo.Items.SingleOrDefault(x => x.StationID == viewModel.ID);
                if (updateStation == null)
                {
                    TempData["ErrorMessage"] = string.Format("Invalid Station ID : {0}!", viewModel.ID);
                    return RedirectToAction("Error", "Message");
                }

                // data integrity check
                string lastModifiedDate = null;
                // Uses the same format as GET Edit, so an untouched record gives an identical
                // string. When the record has never been modified both sides are null, and
                // string.Compare(null, null) is 0.
                if (updateStation.ModifiedDate != null)
                    lastModifiedDate = updateStation.ModifiedDate.Value.ToString("yyyyMMddHHmmss");

                // Any difference means someone saved after this form was loaded. For example, the
                // form holds the value it was loaded with, another user saves and ModifiedDate
                // moves on, the strings differ, and this update is refused.
                if (string.Compare(lastModifiedDate, viewModel.LastModifiedDate) != 0)
                {
                    ModelState.Clear();
                    ModelState.AddModelError("", string.Format(
                            "The data has been updated by {0} at {1} after your last query. " +
                            "So, your update is cancelled and the latest data is currently shown as below. " +
                            "You can proceed to do the modification again or back to the list.", 
                            updateStation.ModifiedBy, 
                            updateStation.ModifiedDate.Value.ToString("dd-MMM-yyyy HH:mm:ss")));
                    ViewBag.Locations = new SelectList(_Domain.LocationRepo.Items.OrderBy(location => location.LocationName), "LocationID", "LocationName");

                    // Replaces the posted values with the stored ones. Because ModelState was
                    // cleared above, the view shows these values, and the refreshed
                    // LastModifiedDate lets a second submit pass the check.
                    viewModel.Name = updateStation.StationName;
                    viewModel.Remarks = updateStation.Remarks;
                    viewModel.LocationID = updateStation.LocationID;
                    viewModel.LastModifiedDate = lastModifiedDate;
                    return View(viewModel);
                }
                else
                {
                    // do update
                    updateStation.StationName = viewModel.Name;
                    updateStation.Remarks = viewModel.Remarks;
                    updateStation.LocationID = viewModel.LocationID;

                    // Changing ModifiedDate changes the token, so any other form still open on
                    // this station fails on its next save.
                    updateStation.ModifiedBy = User.Identity.Name;
                    updateStation.ModifiedDate = DateTime.Now;

                    _Domain.Save();

                    return RedirectToAction("Index");
                }
            }
            else
            {
                ViewBag.Locations = new SelectList(_Domain.LocationRepo.Items.OrderBy(location => location.LocationName), "LocationID", "LocationName");
                return View(viewModel);
            }
        }


        //
        // Delete a station
        //
        [HttpGet]
        [Authorize(Roles="Admin, ConfigureSettings")]
        public ActionResult Delete(int id)
        {
            var deleteStation = _Domain.StationRepo.Items.SingleOrDefault(x => x.StationID == id);
            if (deleteStation == null)
            {
                TempData["ErrorMessage"] = string.Format("Invalid Station ID : {0}!", id);
                return RedirectToAction("Error", "Message");
            }

            // The confirmation page shows the same flattened view as Details.
            var viewModel = createStationDetailsVM(deleteStation);

            return View(viewModel);
        }
        [HttpPost]
        [Authorize(Roles="Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(StationDetailsViewModel viewModel)
        {
            // Only the posted StationID is used. The station is reloaded and the other posted
            // fields are rebuilt from it.
            var deleteStation = _Domain.StationRepo.Items.Single(x => x.StationID == viewModel.StationID);

            // A station with equipment or location history entries cannot be deleted; the page is
            // shown again from stored data with the error.
            if (deleteStation.Equipments.Count() > 0 ||
                deleteStation.EquipmentLocationHistories.Count() > 0)
            {
                ModelState.Clear();
                ModelState.AddModelError("", string.Format("Station <{0}> is in used! Delete not allowed.", deleteStation.StationName));
                viewModel = createStationDetailsVM(deleteStation);
                return View(viewModel);
            }

            _Domain.StationRepo.Delete(deleteStation);
            _Domain.Save();

            return RedirectToAction("Index");

        }

        //
        // Delete selected stations
        //
        [HttpPost]
        [Authorize(Roles="Admin, ConfigureSettings")]
        [ValidateAntiForgeryToken]
        public ActionResult BatchDelete(int[] selectedRows)
        {
            // When no rows are checked, the posted array is null, so the action just returns to
            // the list.
            if (selectedRows == null) return RedirectToAction("Index");

            var deleteList = new List<Station>();

            // Every selected station is checked before any delete. The first one in use stops the
            // whole batch, for example with {3, 7} where 7 is in use, neither is deleted.
            foreach (var selectedRow in selectedRows)
            {
                var deleteStation = _Domain.StationRepo.Items.Single(x => x.StationID == selectedRow);

                if (deleteStation.Equipments.Count() > 0 ||
                    deleteStation.EquipmentLocationHistories.Count() > 0)
                {
                    TempData["ErrorMessage"] = string.Format("Station <{0}> is in used! Delete not allowed.", deleteStation.StationName);
                    return RedirectToAction("Index");
                }

                deleteList.Add(deleteStation);
            }

            // Deletes are only staged in this loop and are committed together by the single Save
            // that follows.
            foreach (var deleteStation in deleteList)
            {
                _Domain.StationRepo.Delete(deleteStation);
            }
            _Domain.Save();

            return RedirectToAction("Index");

        }

    }
}
